/*
 * Drives the main window's preview mode and checks the forms it leaves open. Each test picks a
 * round and sub-round in Main.tree, clicks btn_preview and pumps messages. Opened then finds a
 * screen among the open forms by type, by bool_yulan and by an optional predicate. Preview screens
 * should be resizable and editable, and the clicks that advance a contest should do nothing in
 * them. Layout and background changes go to the ini settings, and the last test reads them back in
 * a real contest.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MyProject;
using MyWinForm;
using MyWinformControl;
using Paway.Windows.Forms;
using Xunit;

namespace KnowledgeContest.Tests
{
    public class PreviewTests : Contest
    {
        /// <summary>
        /// First throws when no open T has bool_yulan set and satisfies which, so a screen that
        /// preview did not open fails at the lookup. A null which accepts any preview form of that
        /// type.
        /// </summary>
        private static T Opened<T>(Func<T, bool> which = null) where T : BaseForm
        {
            return Application.OpenForms.OfType<T>().First(f => f.bool_yulan && (which == null || which(f)));
        }

        private void Preview(string round, string sub)
        {
            Open();
            // Searches two levels: each top node, then its children. A top node with no children
            // matches when its own text equals both round and sub, because the ?? falls back to
            // the node's text. So ("必答题", "必答题") picks a top node, and ("风险题", "10分题") picks a
            // child under 风险题.
            Main.tree.SelectedNode = Main.tree.Nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(n.Nodes.Cast<TreeNode>())).First(n => n.Text == sub && (n.Parent?.Text ?? n.Text) == round);
            Main.btn_preview.PerformClick();
            // Processes pending window messages so the forms opened by the click have handled them
            // before any assertion runs.
            Application.DoEvents();
        }

        public override void Dispose()
        {
            // ToArray snapshots the forms first, because closing one removes it from
            // Application.OpenForms while the loop is enumerating it.
            foreach (BaseForm f in Application.OpenForms.OfType<BaseForm>().ToArray())
            {
                f.Close();
            }
            base.Dispose();
        }

        [Fact]
        public void PreviewOpensTheRoundsScreensAsWindowsWhereClicksDoNotMoveOn()
        {
            Preview("风险题", "10分题");
            // The whole chain of screens opens at once, in this order. Frm_Choose appears twice,
            // and the tests tell the two apart by Formtype.
            Assert.Equal(new[] { "Frm_Home", "Frm_Choose", "Frm_Guize", "Frm_Choose", "Frm_TitleChou", "Frm_Title", "Frm_Data", "Frm_Rank" },
                Application.OpenForms.OfType<BaseForm>().Select(f => f.GetType().Name));
            Assert.All(Application.OpenForms.OfType<BaseForm>(), f => Assert.Equal(FormBorderStyle.Sizable, f.FormBorderStyle));
            Assert.True(Opened<Frm_Home>().toolStrip1.Visible);
            Frm_Choose subs = Opened<Frm_Choose>(f => f.Formtype == FormType.ButtonForm);
            Assert.All(Buttons(subs), b => Assert.True(b.Bool_Edit));
            // In a contest these two clicks move on, but in preview EnterAndOutForm.baseForms must
            // still be empty after both.
            Click(subs, "20分题");
            Opened<Frm_Home>().Frm_Home_MouseClick(null, null);
            Assert.Empty(EnterAndOutForm.baseForms);
            Frm_TitleChou draw = Opened<Frm_TitleChou>();
            Assert.False(Field<QQButton>(draw, "btn_start").Visible);
            Assert.False(Field<QQButton>(draw, "btn_back").Visible);
            Frm_Data data = Opened<Frm_Data>();
            DataGridView grid = Field<DataGridView>(data, "dataGridView1");
            // After the drag, the grid's Left must already be stored under 排名/left.
            Drag(grid, 10, 10, 30, 20);
            Assert.Equal(grid.Left.ToString(), Class_Function.ReadIniStr("排名", "left"));
            Button close = Field<Button>(data, "btn_close");
            Assert.True(close.Visible);
            close.PerformClick();
            Assert.True(data.IsDisposed);
        }

        [Fact]
        public void QuestionPreviewShowsTheAnswerJumpsAndPlacesLabelsAndPanels()
        {
            // 统分 is switched on before the form is built, and the test then expects
            // title.listscore to be the toolbar's own instance.
            Class_Function.WriteIni("系统设置", "统分", "True");
            Preview("抢答题", "抢答题");
            Frm_Title title = Opened<Frm_Title>();
            Assert.Equal("答案1", Field<Control_Biaoqian>(title, "ct_daan").Str_name);
            Assert.Equal("第一队抢答犯规" + Environment.NewLine + "第二队抢答犯规" + Environment.NewLine + "第三队抢答犯规" + Environment.NewLine,
                Field<Control_Biaoqian>(title, "ct_ts").Str_name);
            ToolStripComboBox jump = Field<ToolStripComboBox>(title, "cmb_timuxuhao");
            Assert.Equal(new[] { "第1题", "第2题", "第3题" }, jump.Items.Cast<string>());
            jump.SelectedIndex = 2;
            Assert.Contains("抢答题第3题", title.ct_timu.Str_name);
            Assert.True(Field<ToolStripMenuItem>(title, "刷新界面ToolStripMenuItem").Available);
            Assert.Same(title.listscore, MyModule.toolbar.listscore);

            Control_Biaoqian time = Field<Control_Biaoqian>(title, "ct_time");
            Assert.True(time.Bool_Edit);
            Point before = time.Location;
            // The drag goes through the inner lab, yet the saved left is the label's own original
            // X plus 40, so the whole Control_Biaoqian moves.
            Drag(time.lab, 5, 5, 40, 30);
            Assert.Equal((before.X + 40).ToString(), Class_Function.ReadIniStr("时间抢答题抢答题", "left"));
            Invoke(title, "倒计时ToolStripMenuItem_Click");
            // Restoring defaults moves the label back and also overwrites the saved left with the
            // original X.
            Invoke(title, "恢复默认位置ToolStripMenuItem_Click");
            Assert.Equal(before, time.Location);
            Assert.Equal(before.X.ToString(), Class_Function.ReadIniStr("时间抢答题抢答题", "left"));

            PictureBox pic = Field<PictureBox>(title, "pic_image");
            // The Tag names the ini section that the picture's drag writes to.
            pic.Tag = "图片抢答题抢答题";
            Drag(pic, 5, 5, 20, 10);
            Assert.Equal(pic.Left.ToString(), Class_Function.ReadIniStr("图片抢答题抢答题", "left"));
        }

        [Fact]
        public void LayoutAndBackgroundMadeInPreviewAreUsedByTheContest()
        {
            Preview("必答题", "必答题");
            Frm_Choose rounds = Opened<Frm_Choose>(f => f.Formtype == FormType.BaseForm);
            int left = Buttons(rounds)[0].Left, top = Buttons(rounds)[0].Top;
            Invoke(rounds, "水平对齐ToolStripMenuItem_Click");
            // Horizontal alignment keeps the first Left and steps 155 px, so a first Left of 100
            // gives 100, 255 and 410. The third value is saved as 标签/left3.
            Assert.Equal(new[] { left, left + 155, left + 310 }, Buttons(rounds).Select(b => b.Left));
            Assert.Equal((left + 310).ToString(), Class_Function.ReadIniStr("标签", "left3"));
            Buttons(rounds)[1].Top = top + 60;
            // The expected tops step by the 60 px gap the test just gave the second button.
            Invoke(rounds, "垂直对齐ToolStripMenuItem_Click");
            Assert.Equal(new[] { top, top + 60, top + 120 }, Buttons(rounds).Select(b => b.Top));
            Buttons(rounds)[1].Location = Point.Empty;
            // Refresh reloads the saved positions, so the second button returns from Point.Empty
            // to (left, top + 60).
            Invoke(rounds, "刷新ToolStripMenuItem_Click");
            Assert.Equal(new Point(left, top + 60), Buttons(rounds)[1].Location);

            Frm_Guize rules = Opened<Frm_Guize>();
            Dialogs.Answer(() => Invoke(rules, "更换背景图片ToolStripMenuItem_Click"), file: FileIn("rules.png", Png(6, 6)));
            Assert.NotNull(Class_Function.ReadPhoto("17", "背景图片"));

            Frm_Home home = Start();
            home.Frm_Home_MouseClick(null, null);
            // The real contest started after preview must show the layout and the 6×6 background
            // saved there.
            Assert.Equal(new[] { top, top + 60, top + 120 }, Buttons(Current).Select(b => b.Top));
            Frm_Guize contestRules = (Frm_Guize)Click(Current, "必答题");
            Assert.Equal(new Size(6, 6), contestRules.BackgroundImage.Size);
        }
    }
}
