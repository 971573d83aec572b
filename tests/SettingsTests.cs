/*
 * Tests the ini helpers of Class_Function against the fixture's ini file. WriteIni stores text,
 * and each typed reader parses it. The three-argument readers fall back to a default given as
 * text. The four-argument readers try a second section, then a typed default. SetFont and SetColor
 * take their value from a dialog that Dialogs.Answer answers, apply it and store it for the
 * readers. EraseSection and StrToImg are covered last.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static MyProject.Class_Function;

namespace KnowledgeContest.Tests
{
    public class SettingsTests : Fixture
    {
        [Fact]
        public void EveryReadOverloadGivesTheStoredValueTheSecondSectionOrTheDefault()
        {
            WriteIni("题目", "width", "300");
            WriteIni("题目", "空", "");
            WriteIni("题目", "show", "false");
            WriteIni("题目", "颜色", "Red");
            WriteIni("题目", "字体", "DejaVu Sans, 20pt, style=Italic");
            WriteIni("题目", "对齐方式", "上左");
            WriteIni("默认", "width", "999");
            WriteIni("默认", "height", "40");
            WriteIni("默认", "背景颜色", "Blue");
            WriteIni("默认", "名字体", "DejaVu Serif, 9pt");
            WriteIni("默认", "位置", "下中");
            // given is the last fallback for the font overload, and only its Size is compared.
            Font given = new Font("DejaVu Sans", 7);

            Assert.Equal("300", ReadIniStr("题目", "width"));
            Assert.Equal("", ReadIniStr("题目", "none"));
            // An empty stored value counts as missing, so 空 gives the fallback 缺省.
            Assert.Equal("缺省", ReadIniStr("题目", "空", "缺省"));
            Assert.Equal(300, ReadIniInt("题目", "width", "5"));
            Assert.Equal(5, ReadIniInt("题目", "none", "5"));
            // The stored false wins over the fallback true. A missing key uses the fallback text.
            Assert.False(ReadIniBool("题目", "show", "true"));
            Assert.False(ReadIniBool("题目", "none", "False"));
            Assert.Equal(Color.Red, ReadIniColor("题目", "颜色", "Blue"));
            Assert.Equal(Color.Blue, ReadIniColor("题目", "空", "Blue"));
            Assert.Equal(new Font("DejaVu Sans", 20, FontStyle.Italic), ReadIniFont("题目", "字体", "DejaVu Serif, 9pt"));
            Assert.Equal(9, ReadIniFont("题目", "none", "DejaVu Serif, 9pt").Size);
            // Alignment is stored as two position words: 上左 gives TopLeft, 下右 gives BottomRight
            // and 下中 gives BottomCenter.
            Assert.Equal(ContentAlignment.TopLeft, ReadIniTextAlign("题目", "对齐方式", "下右"));
            Assert.Equal(ContentAlignment.BottomRight, ReadIniTextAlign("题目", "none", "下右"));

            // Lookup order is 题目, then 默认, then the default. width comes from 题目 (300, not 999),
            // height only from 默认 (40), and left from nowhere (7).
            Assert.Equal(new[] { 300, 40, 7 }, new[] { "width", "height", "left" }.Select(k => ReadIniInt("题目", k, "默认", 7)));
            Assert.Equal(new[] { Color.Red, Color.Blue, Color.Green }, new[] { "颜色", "背景颜色", "none" }.Select(k => ReadIniColor("题目", k, "默认", Color.Green)));
            Assert.Equal(new[] { 20f, 9f, 7f }, new[] { "字体", "名字体", "none" }.Select(k => ReadIniFont("题目", k, "默认", given).Size));
            Assert.Equal(new[] { ContentAlignment.TopLeft, ContentAlignment.BottomCenter, ContentAlignment.TopRight },
                new[] { "对齐方式", "位置", "none" }.Select(k => ReadIniTextAlign("题目", k, "默认", ContentAlignment.TopRight)).ToArray());
        }

        [Fact]
        public void UnreadableValuesGiveEachReadersOwnFallback()
        {
            WriteIni("题目", "bad", "abc");
            WriteIni("题目", "字体", "DejaVu Sans, big");
            WriteIni("默认", "bad", "12");

            // Parse failures fall back differently per reader. The text-default int reader gives 0
            // instead of 5. The section overload gives 7 without trying 默认's 12. bool reads abc as
            // true, and color gives Black or the passed Green. An unreadable font becomes 微软雅黑 12
            // bold, and alignment becomes MiddleCenter in both forms.
            Assert.Equal(0, ReadIniInt("题目", "bad", "5"));
            Assert.Equal(7, ReadIniInt("题目", "bad", "默认", 7));
            Assert.True(ReadIniBool("题目", "bad", "false"));
            Assert.Equal(Color.Black, ReadIniColor("题目", "bad", "Blue"));
            Assert.Equal(Color.Green, ReadIniColor("题目", "bad", "默认", Color.Green));
            Assert.Equal(new Font("微软雅黑", 12, FontStyle.Bold), ReadIniFont("题目", "字体", "DejaVu Serif, 9pt"));
            Assert.Equal(ContentAlignment.MiddleCenter, ReadIniTextAlign("题目", "bad", "下右"));
            Assert.Equal(ContentAlignment.MiddleCenter, ReadIniTextAlign("题目", "bad", "默认", ContentAlignment.TopRight));
        }

        [Fact]
        public void SetFontAndSetColorStoreWhatReadIniFontAndReadIniColorReadBack()
        {
            var label = new Label();
            var cell = new DataGridViewCellStyle();
            var picked = new Font("DejaVu Serif", 20, FontStyle.Italic);
            Color orange = Color.FromArgb(255, 128, 0);
            bool colored = false, cellFont = false, cellBack = false;

            // Dialogs.Answer supplies the picked font and the orange colour as the dialogs'
            // answers.
            Dialogs.Answer(() => SetFont("标签", "字体", label), font: picked);
            Dialogs.Answer(() => colored = SetColor("标签", "颜色", label), color: orange);
            Dialogs.Answer(() => cellFont = SetFont("表格", "字体", cell), font: picked);
            Dialogs.Answer(() => cellBack = SetColor("表格", "背景", cell, "1"), color: orange);

            Assert.True(colored && cellFont && cellBack);
            Assert.Equal(picked, label.Font);
            Assert.Equal(picked, ReadIniFont("标签", "字体", "DejaVu Sans, 8pt"));
            Assert.Equal(picked, ReadIniFont("表格", "字体", "DejaVu Sans, 8pt"));
            // Compared through ToArgb, because Color equality also weighs name and kind. A colour
            // rebuilt from text can differ on those while its channels match.
            Assert.Equal(orange.ToArgb(), label.ForeColor.ToArgb());
            Assert.Equal(orange.ToArgb(), cell.BackColor.ToArgb());
            Assert.Equal(orange.ToArgb(), ReadIniColor("标签", "颜色", "Black").ToArgb());
            Assert.Equal(orange.ToArgb(), ReadIniColor("表格", "背景", "Black").ToArgb());
        }

        [Fact]
        public void EraseSectionRemovesTheWholeSectionOnly()
        {
            WriteIni("题目", "width", "300");
            WriteIni("题目", "颜色", "Red");
            WriteIni("答案", "width", "200");

            EraseSection("题目");

            Assert.Equal("", ReadIniStr("题目", "width") + ReadIniStr("题目", "颜色"));
            Assert.Equal("200", ReadIniStr("答案", "width"));
            // The header line itself must be gone from the file, not just the keys emptied.
            Assert.DoesNotContain("[题目]", File.ReadAllText(Ini));
        }

        [Fact]
        public void StrToImgReadsAPictureStoredAsHexAndGivesNullOtherwise()
        {
            string hex = byteToHexStr(Png(3, 2));
            WriteIni("图片", "logo", hex);
            WriteIni("图片", "odd", hex.Substring(1));
            WriteIni("图片", "nothex", "ZZ" + hex);
            WriteIni("图片", "notimage", "00112233");

            Assert.Equal(new Size(3, 2), StrToImg("图片", "logo").Size);
            // A missing key, an odd-length string (first digit dropped), non-hex characters and
            // bytes that are no image each give null rather than throwing.
            Assert.All(new[] { "missing", "odd", "nothex", "notimage" }, k => Assert.Null(StrToImg("图片", k)));
        }
    }
}
