/*
 * Tests the project's reusable controls on their own forms. Control_Biaoqian takes a LocSizeImg
 * format, reports clicks and is dragged in edit mode. Control_Score shows a team row, reports +
 * and − clicks and shows answers. Class_Move moves or resizes any control it is hooked to. Drags
 * go through Fixture's Drag, and saved places are read back with ReadIniStr under the section each
 * control uses.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MyProject;
using MyWinformControl;
using Xunit;
using static MyProject.Class_Function;

namespace KnowledgeContest.Tests
{
    public class ControlsTests : Fixture
    {
        /// <summary>
        /// Every format is at y = 6 and 70 wide; the tests vary x, height, colour and alignment.
        /// </summary>
        private static LocSizeImg Look(bool showimg, int x, int height, Color fontcolor, ContentAlignment align)
        {
            return new LocSizeImg
            {
                Directory = "题目", ShowImg = showimg, loc = new Point(x, 6), size = new Size(70, height), img = new Bitmap(2, 2),
                backcolor = Color.Blue, fontcolor = fontcolor, font = new Font("DejaVu Serif", 9), align = align,
            };
        }

        [Fact]
        public void BiaoqianTakesItsFormatAndReportsClicksOnItselfAndItsLabel()
        {
            var label = new Control_Biaoqian();
            var senders = new List<object>();
            label.UserControlBtnClicked += (s, e) => senders.Add(s);
            LocSizeImg look = Look(true, 5, 30, Color.Red, ContentAlignment.TopLeft);

            // Format sets bounds, image and back colour. A later Myformat is expected to change
            // the label's colour and alignment while keeping the bounds from the first format.
            label.Format(look);
            label.Myformat = Look(false, 50, 60, Color.Green, ContentAlignment.BottomRight);
            // Clicks on the control and on its inner label are both reported with the control as
            // sender.
            Raise(label, "OnClick", EventArgs.Empty);
            Raise(label.lab, "OnClick", EventArgs.Empty);

            Assert.Equal("题目", label.StrSign);
            Assert.Equal(new Rectangle(5, 6, 70, 30), label.Bounds);
            Assert.Same(look.img, label.BackgroundImage);
            Assert.Equal(Color.Blue, label.BackColor);
            Assert.Equal(Color.Green, label.lab.ForeColor);
            Assert.Equal(ContentAlignment.BottomRight, label.lab.TextAlign);
            Assert.Equal("DejaVu Serif", label.lab.Font.Name);
            Assert.Equal(new object[] { label, label }, senders);
        }

        [Fact]
        public void BiaoqianIsDraggedOnlyInEditModeAndSavesItsPlaceInItsSection()
        {
            var form = new Form { ClientSize = new Size(800, 600) };
            var button = new Control_Biaoqian { StrSign = "按钮", xuhao = 2, Bounds = new Rectangle(10, 10, 100, 40) };
            form.Controls.Add(button);

            // Outside edit mode a drag neither moves the control nor saves anything; an absent key
            // reads as "".
            Drag(button.lab, 5, 5, 30, 50);
            Assert.Equal(new Point(10, 10), button.Location);
            Assert.Equal("", ReadIniStr("按钮", "left2"));

            button.Bool_Edit = true;
            // The last two Drag arguments act as the offset: 10+30=40 and 10+50=60 are saved as
            // left2/top2. With xuhao 0 the next drag saves 41/62 under plain left/top, along with
            // width and height.
            Drag(button.lab, 5, 5, 30, 50);
            button.xuhao = 0;
            Drag(button.lab, 5, 5, 1, 2);

            Assert.Equal(new[] { "40", "60", "41", "62", "100", "40" }, new[] { "left2", "top2", "left", "top", "width", "height" }
                .Select(k => ReadIniStr("按钮", k)));
        }

        [Fact]
        public void ScoreComesFromATeamRowReportsPlusAndMinusAndShowsAnswersAndFormats()
        {
            Sql("insert into 代表队信息 (id, 名称, 得分, 答题器编号) values (4, '四队', 15, 'A1')");
            var score = new Control_Score(Mc.getDataRow("select * from 代表队信息 where id=4", "代表队信息"), 1);
            var signs = new List<string>();
            score.UserControlBtnClicked += (c, sign) => signs.Add(sign);

            // A click on the name reports "+" and a click on the score reports "−".
            Raise(score.Lb_Name, "OnClick", EventArgs.Empty);
            Raise(score.tb_score, "OnClick", EventArgs.Empty);
            // The answer shows only while ShowAnswer is true. Turning it off clears the text and
            // nulls Str_Answer.
            score.Str_Answer = "B";
            score.ShowAnswer = true;
            string shown = score.lab_answer.Text;
            score.ShowAnswer = false;

            Assert.Equal(new[] { "四队", "15", "A1" }, new[] { score.Lb_Name.Text, score.tb_score.Text, score.str_biaoshi });
            Assert.Equal(4, score.ID);
            Assert.Equal(new[] { "+", "-" }, signs);
            Assert.Equal("B", shown);
            Assert.Equal("", score.lab_answer.Text);
            Assert.Null(score.Str_Answer);

            LocSizeImg team = Look(true, 5, 30, Color.Red, ContentAlignment.TopLeft);
            LocSizeImg answer = Look(true, 0, 22, Color.Yellow, ContentAlignment.BottomLeft);
            // The formats are for the team, name, score and answer: bounds and image come from the
            // first, name height 25 from the second, and answer height 22 from the last.
            score.FormatFont(team, Look(true, 0, 25, Color.Green, ContentAlignment.TopRight),
                Look(true, 0, 0, Color.White, ContentAlignment.BottomCenter), answer);

            Assert.Equal(new Rectangle(5, 6, 70, 30), score.Bounds);
            Assert.Same(team.img, score.BackgroundImage);
            Assert.Same(answer.img, score.lab_answer.BackgroundImage);
            Assert.Equal(new[] { Color.Green, Color.White, Color.Yellow }, new[] { score.Lb_Name.ForeColor, score.tb_score.ForeColor, score.lab_answer.ForeColor });
            Assert.Equal(new[] { ContentAlignment.TopRight, ContentAlignment.BottomCenter }, new[] { score.Lb_Name.TextAlign, score.tb_score.TextAlign });
            Assert.Equal(new[] { 25, 22 }, new[] { score.Lb_Name.Height, score.pl_answer.Height });
        }

        [Fact]
        public void ClassMoveKeepsTheControlInsideTheFormResizesAtTheCornerAndSavesItsTagSection()
        {
            var form = new Form { ClientSize = new Size(300, 200) };
            var box = new Panel { Bounds = new Rectangle(10, 10, 50, 30), Tag = "面板" };
            form.Controls.Add(box);
            var move = new Class_Move(form);
            box.MouseDown += move.MyMouseDown;
            box.MouseMove += move.MyMouseMove;
            box.MouseLeave += move.MyMouseLeave;

            // The move is clamped so the box stays inside the form: 300−50=250 and 200−30=170. The
            // place is saved under the section named by the Tag.
            Drag(box, 5, 5, 500, 370);
            Assert.Equal(new Point(250, 170), box.Location);
            Assert.Equal("250 170", ReadIniStr("面板", "left") + " " + ReadIniStr("面板", "top"));

            // Pressing at (48,28) in a 50×30 box, near its corner, resizes instead of moving:
            // 50+20=70 and 30+15=45.
            Drag(box, 48, 28, 20, 15);
            Assert.Equal(new Rectangle(250, 170, 70, 45), box.Bounds);
            Assert.Equal("70 45", ReadIniStr("面板", "width") + " " + ReadIniStr("面板", "height"));
        }
    }
}
