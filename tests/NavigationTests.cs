/*
 * Drives the contest windows from the main form: the team list and round tree, the database made
 * when none exists, the path from the home screen through rounds, rules and sub-rounds to draw and
 * question screens and back, the answer card, number drawing, exit, starting with a given file,
 * Escape, and the rotating highlight.
 */
using System;
using System.IO;
using System.Linq;
using MyProject;
using MyWinForm;
using MyWinformControl;
using Xunit;

namespace KnowledgeContest.Tests
{
    public class NavigationTests : Contest
    {
        [Fact]
        public void MainWindowShowsTheShownTeamsAndTheRoundTree()
        {
            Open();
            // The team list holds only the teams that are shown, in this order.
            Assert.Equal(new[] { "第一队", "第二队", "第三队" }, Main.EditTeam.dt.Rows.Cast<System.Data.DataRow>().Select(r => r["名称"].ToString()));
            Assert.Equal(new[] { "必答题", "抢答题", "风险题" }, Main.tree.Nodes.Cast<System.Windows.Forms.TreeNode>().Select(n => n.Text));
            // Only the third round, 风险题, has sub-rounds.
            Assert.Equal(new[] { "10分题", "20分题" }, Main.tree.Nodes[2].Nodes.Cast<System.Windows.Forms.TreeNode>().Select(n => n.Text));
        }

        [Fact]
        public void WithoutADatabaseOneIsMadeFromTheSchema()
        {
            // The file does not exist yet, so opening the main window has to create it.
            MyModule.DataFile = Path.Combine(Dir, "new.db");
            try
            {
                Open();
                Assert.True(File.Exists(MyModule.DataFile));
                // The new database holds the 20 background rows but no rounds, so the tree stays
                // empty.
                Assert.Equal("20", Mc.getsqldata("select count(*) from 背景图片"));
                Assert.Empty(Main.tree.Nodes);
            }
            finally
            {
                // Clean does not know this file, so it is deleted here.
                File.Delete(Path.Combine(Dir, "new.db"));
            }
        }

        [Fact]
        public void HomeRoundsRulesSubRoundsDrawQuestionAndBack()
        {
            Open();
            Frm_Home home = Start();
            // Starting the contest sets bool_start and hides the main window.
            Assert.True(MyModule.bool_start);
            Assert.False(Main.Visible);
            home.Frm_Home_MouseClick(home, null);
            BaseForm rounds = Current;
            Assert.IsType<Frm_Choose>(rounds);
            Assert.Equal(new[] { "必答题", "抢答题", "风险题" }, Buttons(rounds).Select(b => b.Str_name));
            // The main window's tip label shows the current screen's OperationTips.
            Assert.Equal(Main.labeltip.Text, rounds.OperationTips);

            Frm_Guize rules = Assert.IsType<Frm_Guize>(Click(rounds, "风险题"));
            Assert.Equal("风险题", rules.PartName);
            // Clicking the rules screen moves on to the sub-round buttons of that round.
            rules.Frm_Guize_MouseClick(rules, null);
            BaseForm sub = Current;
            Assert.Equal(FormType.ButtonForm, sub.Formtype);
            Assert.Equal(new[] { "10分题", "20分题" }, Buttons(sub).Select(b => b.Str_name));

            Frm_TitleChou draw = Assert.IsType<Frm_TitleChou>(Click(sub, "10分题"));
            Assert.Equal("10分题", draw.ChildPartName);
            // Leaving the draw screen hides it and makes the sub-round screen current again.
            EnterAndOutForm.OutForm(draw.Formtype, draw.PartName, draw.ChildPartName);
            Assert.Same(sub, Current);
            Assert.False(draw.Visible);

            Frm_Title title = Assert.IsType<Frm_Title>(Click(sub, "20分题"));
            // While a question screen is open it is EnterAndOutForm.TitleForm and the score box is
            // disabled; going back enables it again.
            Assert.Same(title, EnterAndOutForm.TitleForm);
            Assert.False(Main.EditTeam.txt_score.Enabled);
            title.bt_back_Click(null, EventArgs.Empty);
            Assert.Same(sub, Current);
            Assert.True(Main.EditTeam.txt_score.Enabled);

            // Opening a sub-round a second time returns the same form object instead of a new one.
            Assert.Same(draw, Click(sub, "10分题"));
        }

        [Fact]
        public void AnswerCardOpensTheChosenQuestionAndMarksTheButton()
        {
            // Section names join round, sub-round and a suffix; 样式2 and button style 2 make the
            // sub-round show an answer card with one button per question.
            Class_Function.WriteIni("必答题必答题选题显示模式", "样式", "样式2");
            Class_Function.WriteIni("必答题必答题选题模式", "按钮样式", "2");
            Open();
            Start().Frm_Home_MouseClick(null, null);
            BaseForm rules = Click(Current, "必答题");
            ((Frm_Guize)rules).Frm_Guize_MouseClick(null, null);
            BaseForm card = Current;
            Assert.Equal(FormType.ContentForm, card.Formtype);
            Assert.Equal(new[] { "答题第1", "答题第2", "答题第3", "答题第4" }, Buttons(card).Select(b => b.Str_name));

            Control_Biaoqian third = Buttons(card)[2];
            Frm_Title title = Assert.IsType<Frm_Title>(Click(card, third.Str_name));
            // xuhao counts from 0 while the number shown counts from 1, so the third button gives
            // xuhao 2 and number 3.
            Assert.Equal(2, title.xuhao);
            Assert.Equal("3", title.ct_tihao.Str_name);
            Assert.StartsWith("您目前使用的是试用版软件", title.ct_timu.Str_name);
            // The question text and its hint are joined by CRLF.
            Assert.Contains("必答题第3题\r\n提示一", title.ct_timu.Str_name);
            // The opened question's button hides its lab, marking it as used.
            Assert.False(third.lab.Visible);
            Assert.Contains("必答题 必答题  共4题", Main.txt_timu.Text);
        }

        [Fact]
        public void DrawnNumberOpensItsQuestionAndLeavesThePool()
        {
            Open();
            Start().Frm_Home_MouseClick(null, null);
            ((Frm_Guize)Click(Current, "风险题")).Frm_Guize_MouseClick(null, null);
            Frm_TitleChou draw = (Frm_TitleChou)Click(Current, "10分题");
            // Space starts the draw, a tick moves the number, and a second space stops it on the
            // number shown in the label.
            draw.BaseForm_KeyPress(draw, new System.Windows.Forms.KeyPressEventArgs(' '));
            Invoke(draw, "timer1_Tick");
            draw.BaseForm_KeyPress(draw, new System.Windows.Forms.KeyPressEventArgs(' '));
            var label = Field<Control_Biaoqian>(draw, "control_Biaoqian1");
            int drawn = int.Parse(label.Str_name);
            draw.BaseForm_KeyPress(draw, new System.Windows.Forms.KeyPressEventArgs('\r'));
            Frm_Title title = Assert.IsType<Frm_Title>(Current);
            // The drawn number counts from 1, so drawing 3 opens xuhao 2.
            Assert.Equal(drawn - 1, title.xuhao);
            var pool = Field<System.Data.DataTable>(draw, "dt");
            // The drawn number leaves the pool, leaving two rows.
            Assert.Equal(2, pool.Rows.Count);
            Assert.DoesNotContain(drawn.ToString(), pool.Rows.Cast<System.Data.DataRow>().Select(r => r["序号"].ToString()));
        }

        [Fact]
        public void ExitClosesEveryScreenAndShowsTheMainWindowAgain()
        {
            Open();
            Start().Frm_Home_MouseClick(null, null);
            Frm_Choose rounds = (Frm_Choose)Current;
            // Changed directly in the database, so the value can only show up if the main window
            // reloads the teams on exit.
            Sql("update 代表队信息 set 得分=50 where id=1");
            rounds.btn_exit.PerformClick();
            Assert.Empty(EnterAndOutForm.baseForms);
            Assert.True(rounds.IsDisposed);
            Assert.False(MyModule.bool_start);
            Assert.True(Main.Visible);
            // After exit the team table is read again and shows 50 as a double.
            Assert.Equal(50.0, Main.EditTeam.dt.Rows[0]["得分"]);
        }

        [Fact]
        public void StartWithAFileUsesItAndADatabaseThatCannotBeOpenedEndsTheProgram()
        {
            // The copy keeps the three teams, and the teams are then deleted from test.db, so
            // three rows prove the main window used the file it was given.
            string other = FileIn("other.db", File.ReadAllBytes(Db));
            Sql("delete from 代表队信息");
            Main = new MainForm(other);
            Assert.Equal(other, MyModule.DataFile);
            Assert.Equal(3, Main.EditTeam.dt.Rows.Count);
            Main.Dispose();

            string bad = FileIn("bad.db", System.Text.Encoding.UTF8.GetBytes("not a database"));
            // Dialogs.Answer closes the error message box and returns its text.
            var said = Dialogs.Answer(() => Main = new MainForm(bad));
            Assert.StartsWith("无法打开数据库 " + bad, said.Single());
            // A database that cannot be opened sets the exit flag, which is set back to false
            // afterwards.
            Assert.True((bool)GetPublic("exit"));
            SetPublic("exit", false);
        }

        [Fact]
        public void EscapeGoesBackToTheScreenBefore()
        {
            Open();
            BaseForm title = Enter("抢答题");
            ((System.Windows.Forms.Button)title.CancelButton).PerformClick();
            BaseForm rules = Current;
            Assert.IsType<Frm_Guize>(rules);
            ((System.Windows.Forms.Button)rules.CancelButton).PerformClick();
            Assert.IsType<Frm_Choose>(Current);
        }

        [Fact]
        public void RotatingHighlightOpensTheHighlightedQuestionWhichThenLeavesTheCycle()
        {
            // 按钮转动 True makes the answer card cycle a highlight over its buttons and shows the
            // start and stop panel.
            Class_Function.WriteIni("必答题必答题选题模式", "按钮转动", "True");
            Open();
            Frm_Choose card = (Frm_Choose)Enter("必答题");
            Assert.True(card.panel_button.Visible);
            card.btn_start_Click(null, EventArgs.Empty);
            Assert.True(card.timer1.Enabled);
            Invoke(card, "timer1_Tick");
            Invoke(card, "timer1_Tick");
            card.btn_stop_Click(null, EventArgs.Empty);
            Assert.False(card.timer1.Enabled);
            card.btn_dati_Click(null, EventArgs.Empty);
            Frm_Title title = Assert.IsType<Frm_Title>(Current);
            // After two ticks the highlighted question is the one with xuhao 1, and it leaves
            // listint, leaving 0, 2 and 3.
            Assert.Equal(1, title.xuhao);
            Assert.Equal(new[] { 0, 2, 3 }, Field<System.Collections.Generic.List<int>>(card, "listint"));

            title.bt_back_Click(null, EventArgs.Empty);
            // With no new start and stop, the answer button opens nothing and the card stays
            // current.
            card.btn_dati_Click(null, EventArgs.Empty);
            Assert.Same(card, Current);
            card.btn_start_Click(null, EventArgs.Empty);
            Invoke(card, "timer1_Tick");
            card.btn_stop_Click(null, EventArgs.Empty);
            // Opening question 3 by clicking its button also removes it from the cycle, leaving 0
            // and 2.
            Assert.Equal(3, Assert.IsType<Frm_Title>(Click(card, Buttons(card)[3].Str_name)).xuhao);
            Assert.Equal(new[] { 0, 2 }, Field<System.Collections.Generic.List<int>>(card, "listint"));
        }
    }
}
