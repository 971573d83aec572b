/*
 * Checks how Class_Function.GetLocSizeImg builds a label's location, size, font, colours,
 * alignment and picture. Each value is taken from the first config.ini section, then from the
 * second section, then from the defaults passed in; the label is kept on the screen given by the
 * 分辨率 section; and the picture comes from the database only until the contest starts.
 */
using System.Drawing;
using MyProject;
using MyWinformControl;
using Xunit;
using static MyProject.Class_Function;

namespace KnowledgeContest.Tests
{
    public class LayoutTests : Fixture
    {
        private static LocSizeImg Layout(string section, string second, string imgid, bool showimg = true)
        {
            // Default size 155×56 and location (0, 7) fill anything that neither section sets.
            return GetLocSizeImg(section, second, imgid, new Size(155, 56), new Point(0, 7),
                ContentAlignment.MiddleCenter, new Font("DejaVu Sans", 15), Color.White, Color.Transparent, showimg, "t1");
        }

        [Fact]
        public void GetLocSizeImgReadsTheFirstSectionThenTheSecondThenTheDefaults()
        {
            WriteIni("题目", "width", "300");
            WriteIni("题目", "颜色", "Red");
            WriteIni("题目", "对齐方式", "上左");
            WriteIni("默认", "width", "999");
            WriteIni("默认", "height", "40");
            WriteIni("默认", "left", "10");
            WriteIni("默认", "字体", "DejaVu Serif, 9pt");
            WriteIni("默认", "背景颜色", "Blue");

            LocSizeImg l = Layout("题目", "默认", "8");

            // left 10 comes from 默认, top 7 from the default point, width 300 from 题目 (ahead of
            // 默认's 999) and height 40 from 默认.
            Assert.Equal(new Rectangle(10, 7, 300, 40), new Rectangle(l.loc, l.size));
            Assert.Equal(Color.Red, l.fontcolor);
            // The INI value 上左 is read as ContentAlignment.TopLeft.
            Assert.Equal(ContentAlignment.TopLeft, l.align);
            Assert.Equal("DejaVu Serif", l.font.Name);
            Assert.Equal(9, l.font.Size);
            Assert.Equal(Color.Blue, l.backcolor);
            Assert.Null(l.img);

            // With showimg false, location and size come back empty and the back colour is
            // Color.Empty, yet the text colour is still read.
            LocSizeImg textOnly = Layout("题目", "默认", "8", false);
            Assert.Equal(new Rectangle(), new Rectangle(textOnly.loc, textOnly.size));
            Assert.Equal(Color.Empty, textOnly.backcolor);
            Assert.Equal(Color.Red, textOnly.fontcolor);
        }

        [Fact]
        public void GetLocSizeImgKeepsTheLabelOnTheScreenOfTheResolutionSection()
        {
            WriteIni("大", "width", "2000");
            WriteIni("大", "height", "900");
            WriteIni("大", "left", "1400");
            WriteIni("大", "top", "900");
            WriteIni("负", "left", "-5");
            WriteIni("负", "top", "-5");

            // These two calls run before any 分辨率 section exists, so the screen of the test host is
            // used.
            LocSizeImg big = GetLocSizeImg("大", "1");
            LocSizeImg negative = GetLocSizeImg("负", "1");
            WriteIni("分辨率", "x", "800");
            WriteIni("分辨率", "y", "600");
            LocSizeImg small = GetLocSizeImg("大", "1");

            // Size is held to three quarters of the screen in each direction and left and top are
            // moved back so the label ends at the right and bottom edges: 800×600 gives 600×450 at
            // (800-600, 600-450) = (200, 150), and 1024×576 at (342, 192) is the same rule on a
            // 1366×768 screen.
            Assert.Equal(new Rectangle(342, 192, 1024, 576), new Rectangle(big.loc, big.size));
            // Negative left and top become 0.
            Assert.Equal(new Rectangle(0, 0, 155, 56), new Rectangle(negative.loc, negative.size));
            Assert.Equal(new Rectangle(200, 150, 600, 450), new Rectangle(small.loc, small.size));
        }

        [Fact]
        public void GetLocSizeImgTakesThePictureFromTheDatabaseUntilTheContestStarts()
        {
            Sql("update 背景图片 set 照片=? where id=?", Png(3, 2), 6);
            Sql("update 背景图片 set 照片=? where id=?", Png(3, 2), 2);
            WriteIni("题目", "背景颜色", "Blue");

            // Before the start the picture is read from row 6, and the back colour becomes
            // Transparent even though 题目 sets Blue.
            LocSizeImg fromDb = GetLocSizeImg("题目", "6");
            MyModule.bool_start = true;
            MyModule.Img_timu = new Bitmap(7, 7);
            // Once bool_start is true, id 6 returns the cached Img_timu object itself.
            LocSizeImg cached = GetLocSizeImg("题目", "6");
            // Row 2 also holds a picture, but after the start it is not read, so there is no image
            // and 背景颜色 Blue applies.
            LocSizeImg notCached = GetLocSizeImg("题目", "2");

            Assert.Equal(new Size(3, 2), fromDb.img.Size);
            Assert.Equal(Color.Transparent, fromDb.backcolor);
            Assert.Same(MyModule.Img_timu, cached.img);
            Assert.Null(notCached.img);
            Assert.Equal(Color.Blue, notCached.backcolor);
        }

        public override void Dispose()
        {
            // Puts back the static state that these tests change.
            MyModule.bool_start = false;
            MyModule.Img_timu = null;
            base.Dispose();
        }
    }
}
