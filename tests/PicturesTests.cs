/*
 * Checks the Class_Function helpers that move pictures and sounds between database BLOB columns
 * and the screen: showing and clearing a row's picture on a panel, logging a picture that cannot
 * be read to error.ini, storing a file chosen in the file dialog (answered by Dialogs.Answer),
 * refusing pictures over 3 MB, storing and playing a WAV, and caching background pictures in
 * MyModule's static images.
 */
using System.Drawing;
using System.Windows.Forms;
using MyProject;
using Xunit;
using static MyProject.Class_Function;

namespace KnowledgeContest.Tests
{
    public class PicturesTests : Fixture
    {
        private object Stored(string table, string column, int id)
        {
            // Returns the raw column value, DBNull.Value for a NULL column.
            return Mc.getDataTable("select " + column + " from " + table + " where id=" + id).Rows[0][0];
        }

        [Fact]
        public void SetPhotoShowsARowsPictureAndSetNullImageTakesItAway()
        {
            Sql("update 背景图片 set 照片=? where id=?", Png(3, 2), 6);
            var panel = new Panel { BackgroundImage = new Bitmap(1, 1) };

            Assert.True(SetPhoto(panel, "6", "背景图片"));
            Assert.Equal(new Size(3, 2), panel.BackgroundImage.Size);
            Assert.Equal(new Size(3, 2), ReadPhoto("6", "背景图片").Size);

            // With true the stored picture is cleared while the panel keeps its image; the next
            // SetPhoto then finds nothing, returns false and clears the panel.
            SetNullImage(panel, "6", "背景图片", true);
            Assert.NotNull(panel.BackgroundImage);
            Assert.Null(ReadPhoto("6", "背景图片"));
            Assert.False(SetPhoto(panel, "6", "背景图片"));
            Assert.Null(panel.BackgroundImage);

            panel.BackgroundImage = new Bitmap(1, 1);
            // With false the panel's image is removed.
            SetNullImage(panel, "6", "背景图片", false);
            Assert.Null(panel.BackgroundImage);
            panel.BackgroundImage = new Bitmap(1, 1);
            // A row that does not exist gives false and also clears the panel.
            Assert.False(SetPhoto(panel, "99", "背景图片"));
            Assert.Null(panel.BackgroundImage);
            Assert.Null(ReadPhoto("99", "背景图片"));
        }

        [Fact]
        public void APictureThatCannotBeReadIsLoggedToErrorIni()
        {
            // Three bytes that are no image.
            Sql("update 背景图片 set 照片=? where id=?", new byte[] { 1, 2, 3 }, 3);
            var panel = new Panel();

            Assert.False(SetPhoto(panel, "3", "背景图片"));
            Assert.Null(ReadPhoto("3", "背景图片"));

            // Reading the bad picture writes entries in the 系统错误 section of error.ini, one
            // carrying the time.
            Assert.NotEqual("", ReadIni("error.ini", "系统错误", "答题卡按钮"));
            Assert.Contains(" 时间：", ReadIni("error.ini", "系统错误", "背景图片答题卡按钮"));
        }

        [Fact]
        public void ChangePhotoStoresTheChosenPictureAndRefusesOneOver3MB()
        {
            byte[] png = Png(4, 3);
            string file = FileIn("选择.png", png);
            // 3670016 bytes is 3.5 × 1048576, above the 3 × 1048576 limit, which is why the
            // message says 3.5M.
            string big = FileIn("大图.png", new byte[3670016]);
            var panel = new Panel();
            bool changed = false, refused = true;

            // The file dialog gets the file name typed in and is accepted.
            Dialogs.Answer(() => changed = ChangePhoto(panel, "5", "背景图片"), file: file);
            var messages = Dialogs.Answer(() => refused = ChangePhoto(panel, "7", "背景图片"), file: big);

            Assert.True(changed);
            // The stored bytes equal the file's bytes exactly.
            Assert.Equal(png, (byte[])Stored("背景图片", "照片", 5));
            Assert.Equal(new Size(4, 3), panel.BackgroundImage.Size);
            Assert.False(refused);
            Assert.Equal(new[] { "图片大小不能超过3M,目前图片大小3.5M" }, messages);
            // The refused picture leaves row 7's picture NULL.
            Assert.Equal(System.DBNull.Value, Stored("背景图片", "照片", 7));
        }

        [Fact]
        public void ChangeAudioStoresTheChosenWavAndPlayAudioPlaysIt()
        {
            // The schema has no 音效 table, so one is made here with two rows whose 音频 starts out
            // NULL.
            Sql("create table 音效 (id INTEGER PRIMARY KEY, 音频 BLOB)");
            Sql("insert into 音效 (id) values (1), (2)");
            byte[] wav = Wav();
            string file = FileIn("提示.wav", wav);
            bool changed = false, played = false, silent = true;

            var messages = Dialogs.Answer(() =>
            {
                changed = ChangeAudio("1", "音效");
                played = PlayAudio("1", "音效");
                // Row 2 holds no sound, so playing it returns false.
                silent = PlayAudio("2", "音效");
            }, file: file);

            // No message box appeared while storing and playing.
            Assert.Empty(messages);
            Assert.True(changed);
            Assert.Equal(wav, (byte[])Stored("音效", "音频", 1));
            Assert.True(played);
            Assert.False(silent);
        }

        [Fact]
        public void SetImageCachesTheBackgroundPicturesByPosition()
        {
            // Rows 2, 6 and 20 fill Img_img, Img_timu and Img_score, as the sizes show.
            Sql("update 背景图片 set 照片=? where id=?", Png(2, 2), 2);
            Sql("update 背景图片 set 照片=? where id=?", Png(6, 6), 6);
            Sql("update 背景图片 set 照片=? where id=?", Png(20, 1), 20);
            Image kept = new Bitmap(1, 1);
            MyModule.Img_choose = kept;

            SetImage();

            Assert.Equal(new Size(2, 2), MyModule.Img_img.Size);
            Assert.Equal(new Size(6, 6), MyModule.Img_timu.Size);
            Assert.Equal(new Size(20, 1), MyModule.Img_score.Size);
            // Img_choose still holds the object set beforehand.
            Assert.Same(kept, MyModule.Img_choose);
        }

        public override void Dispose()
        {
            // Clears the static images these tests fill before the base cleanup.
            MyModule.Img_img = MyModule.Img_choose = MyModule.Img_timu = MyModule.Img_score = null;
            base.Dispose();
        }
    }
}
