/*
 * Drives the 抢答题 (buzzer) round screen through its handlers, called directly or by reflection as
 * keys, clicks and menu items would reach them. It then checks what the screen shows, the rows
 * written to 抢答数据 and the scores in 代表队信息. Every test starts from the Contest database: three
 * visible teams, a hidden fourth, and team two holding 10 points. The buzzer round is worth 20
 * points. Lowercase 'a' to 'c' pick teams one to three.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using MyProject;
using MyWinForm;
using MyWinformControl;
using RespondDll;
using Xunit;

namespace KnowledgeContest.Tests
{
    public class BuzzTests : Contest
    {
        /// <summary>
        /// 统分 is set to True before the main window opens. The helper then goes from 开始比赛 through
        /// the rules screen to the buzzer round's screen.
        /// </summary>
        private Frm_Title Buzzing()
        {
            Class_Function.WriteIni("系统设置", "统分", "True");
            Open();
            return (Frm_Title)Enter("抢答题");
        }

        /// <summary>
        /// Calls the form's KeyPress handler directly, with the form itself as sender, as if the
        /// key had reached the form.
        /// </summary>
        private static void Press(Frm_Title title, char key)
        {
            title.BaseForm_KeyPress(title, new KeyPressEventArgs(key));
        }

        /// <summary>
        /// Rows come back in insertion order (by id), so tests can compare them by position.
        /// </summary>
        private DataTable Buzzes()
        {
            return Mc.getDataTable("select userid,respondid,SpanTime,State from 抢答数据 order by id");
        }

        [Fact]
        public void FirstKeyAfterTheStartWinsAndStartsTheAnswerCountdown()
        {
            Frm_Title title = Buzzing();
            Assert.False(Field<Paway.Windows.Forms.QQButton>(title, "btn_start").Visible);
            // Starting the buzz is expected to log a line containing 开始抢答 as the last entry of the
            // main window's device list.
            title.btn_respond_Click(null, EventArgs.Empty);
            Assert.Contains("开始抢答", Main.EditTeam.list_Device.Items.Cast<string>().Last());
            // 'b' after the start wins for team two. The later 'A' must change nothing, which the
            // single row asserted below confirms.
            Press(title, 'b');
            Press(title, 'A');
            Control_Biaoqian ts = Field<Control_Biaoqian>(title, "ct_ts");
            Assert.Equal("第二队抢答成功", ts.Str_name);
            // After a win, timer1 is expected to be running; this is the answer countdown.
            Assert.True(title.timer1.Enabled);
            DataTable rows = Buzzes();
            Assert.Single(rows.Rows);
            // SQLite integer columns come back as Int64, hence 2L rather than 2.
            Assert.Equal(2L, rows.Rows[0]["userid"]);
            Assert.Equal("抢答成功", rows.Rows[0]["State"]);
            Assert.InRange((double)rows.Rows[0]["SpanTime"], 0, 5);
        }

        [Fact]
        public void KeysBeforeTheStartAreFoulsAndKeysOutOfRangeAreIgnored()
        {
            Frm_Title title = Buzzing();
            // Two 'c' presses before the start are a foul for team three, yet only one foul row
            // and one line of text are expected. 'Z' is outside the teams and is ignored.
            Press(title, 'c');
            Press(title, 'c');
            Press(title, 'Z');
            Control_Biaoqian ts = Field<Control_Biaoqian>(title, "ct_ts");
            Assert.Equal("第三队抢答犯规" + Environment.NewLine, ts.Str_name);
            title.btn_respond_Click(null, EventArgs.Empty);
            // After the start, team three's 'c' adds no row and team one's 'a' wins, so the team
            // that fouled is shut out of this buzz.
            Press(title, 'c');
            Press(title, 'a');
            DataTable rows = Buzzes();
            Assert.Equal(new[] { "抢答犯规", "抢答成功" }, rows.Rows.Cast<DataRow>().Select(r => r["State"].ToString()));
            Assert.Equal(new[] { 3L, 1L }, rows.Rows.Cast<DataRow>().Select(r => (long)r["userid"]));
            // The foul before the start and the win after it share one respondid, so both belong
            // to the same buzz.
            Assert.Equal(rows.Rows[0]["respondid"], rows.Rows[1]["respondid"]);
        }

        [Fact]
        public void TeamChosenByNumberWinsWhenBuzzingStartsAndSpaceClearsTheNumber()
        {
            Frm_Title title = Buzzing();
            Message msg = new Message();
            // A digit key picks a team by number before the buzz starts. Space then clears it, so
            // '3' is dropped and only '2' stands.
            Press(title, '3');
            Invoke<bool>(title, "ProcessCmdKey", msg, Keys.Space);
            Press(title, '2');
            // Keys.LButton | Keys.ShiftKey is 1 | 16 = 17, the value of Keys.ControlKey. This call
            // is therefore the Ctrl key with the Control modifier, and it must leave team two
            // chosen.
            Invoke<bool>(title, "ProcessCmdKey", msg, Keys.LButton | Keys.ShiftKey | Keys.Control);
            Assert.Equal("第二队", title.respond.InterInfo.Str_Name);
            // With a team already chosen, starting the buzz is expected to make that team the
            // winner at once, with no key press.
            title.btn_respond_Click(null, EventArgs.Empty);
            Assert.Equal("第二队抢答成功", Field<Control_Biaoqian>(title, "ct_ts").Str_name);
        }

        [Fact]
        public void BuzzDataShowsTheFoulsAndTheWinAndAClickReturns()
        {
            Frm_Title title = Buzzing();
            // Team two fouls before the start and team one wins after it, which gives two rows for
            // one respondid.
            Press(title, 'b');
            title.btn_respond_Click(null, EventArgs.Empty);
            Press(title, 'a');
            title.btn_data_Click(null, EventArgs.Empty);
            // The data screen opens on top and takes the current buzz's respondid.
            Frm_Data data = Assert.IsType<Frm_Data>(Current);
            Assert.Equal(title.respond.RespondNum, data.respondid);
            data.Frm_Data_Activated(null, EventArgs.Empty);
            DataGridView grid = Field<DataGridView>(data, "dataGridView1");
            // The grid lists the foul first, in red, and the win second, in green.
            Assert.Equal(new[] { "第二队", "第一队" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Col_name"].Value.ToString()));
            Assert.Equal(System.Drawing.Color.Red, grid.Rows[0].DefaultCellStyle.BackColor);
            Assert.Equal(System.Drawing.Color.Green, grid.Rows[1].DefaultCellStyle.BackColor);
            // A click on the data screen closes it and leaves the round's screen on top again.
            Invoke(data, "Frm_Data_Click");
            Assert.Same(title, Current);

            // With 显示模式 set to 图表, reactivating the screen draws the same two rows as chart points
            // in the same colours.
            Class_Function.WriteIni("系统设置", "显示模式", "图表");
            data.Frm_Data_Activated(null, EventArgs.Empty);
            var chart = Field<System.Windows.Forms.DataVisualization.Charting.Chart>(data, "chart1");
            Assert.Equal(new[] { System.Drawing.Color.Red, System.Drawing.Color.Green }, chart.Series[0].Points.Select(p => p.Color));
        }

        [Fact]
        public void TeamPanelsAddAndTakeOffTheRoundsScoreAndTheRankingShowsTheOrder()
        {
            Frm_Title title = Buzzing();
            // Panels follow team order. Team four has 是否显示=0 and gets no panel.
            Assert.Equal(new[] { "第一队", "第二队", "第三队" }, title.listscore.Select(s => s.Lb_Name.Text));
            // A Fill-docked panel gets only the space that other docked controls leave, so equal
            // sizes mean nothing else on the form takes docked space.
            var fill = new Panel { Dock = DockStyle.Fill };
            title.Controls.Add(fill);
            Assert.Equal(title.ClientSize, fill.Size);
            Control_Score third = title.listscore[2];
            // Each click on a team's name adds the round's 20 points: team three goes 0+20+20=40.
            // A click on a score takes 20 off: team two goes 10-20=-10.
            third.Lb_Name_Click(null, EventArgs.Empty);
            third.Lb_Name_Click(null, EventArgs.Empty);
            title.listscore[1].tb_score_Click(null, EventArgs.Empty);
            Assert.Equal("40", third.tb_score.Text);
            Assert.Equal("-10", title.listscore[1].tb_score.Text);
            // The main window's team table holds the score as a double (40.0), while getsqldata
            // returns text ("40").
            Assert.Equal(40.0, Main.EditTeam.dt.Rows[2]["得分"]);
            Assert.Equal("40", Mc.getsqldata("select 得分 from 代表队信息 where id=3"));

            // A score changed directly in the database appears only after the screen is activated
            // again.
            Sql("update 代表队信息 set 得分=5 where id=1");
            Invoke(title, "Frm_Title_Activated");
            Assert.Equal("5", title.listscore[0].tb_score.Text);

            title.btn_result.PerformClick();
            BaseForm rank = Current;
            Assert.IsType<Frm_Rank>(rank);
            Invoke(rank, "Frm_Rank_Activated");
            DataGridView grid = rank.Controls.OfType<DataGridView>().Single();
            // The ranking orders teams by score, highest first: 40, 5, -10.
            Assert.Equal(new[] { "第三队", "第一队", "第二队" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["名称"].Value.ToString()));
            Invoke(rank, "Frm_Rank_Click");
            Assert.Same(title, Current);
        }

        [Fact]
        public void PanelMenusLineTheTeamsUpAndSaveTheirPlaces()
        {
            Frm_Title title = Buzzing();
            // Horizontal alignment puts each panel its width minus 5 to the right of the one
            // before, so the third panel sits at first.Left + 2*(Width-5). Places are saved under
            // the section shown, with 1-based keys.
            Invoke(title, "分数标签水平对齐ToolStripMenuItem_Click");
            Control_Score first = title.listscore[0];
            Assert.Equal(first.Left + 2 * (first.Width - 5), title.listscore[2].Left);
            Assert.Equal(title.listscore[2].Left.ToString(), Class_Function.ReadIniStr("抢答题抢答题代表队", "left3"));
            Invoke(title, "分数标签垂直对齐ToolStripMenuItem_Click");
            Assert.Equal(first.Left, title.listscore[2].Left);
            // Vertical alignment keeps the left edge and steps each panel its height minus 12
            // further down.
            Assert.Equal(first.Top + 2 * (first.Height - 12), title.listscore[2].Top);
            // Refreshing reads the saved places back, so a hand-written left2 of 600 moves the
            // second panel there.
            Class_Function.WriteIni("抢答题抢答题代表队", "left2", "600");
            Invoke(title, "刷新界面ToolStripMenuItem_Click");
            Assert.Equal(600, title.listscore[1].Left);
        }

        [Fact]
        public void ScoreTypedInTheMainWindowIsSavedAndLockedWhileAQuestionShows()
        {
            Open();
            // Row 1 is team two. Enter ('\r') in the score box writes the typed value to the
            // database and to the grid's table.
            Main.EditTeam.grid.CurrentCell = Main.EditTeam.grid.Rows[1].Cells[1];
            Main.EditTeam.txt_score.Text = "12.5";
            Invoke<object>(Main.EditTeam, "txt_score_KeyPress", null, new KeyPressEventArgs('\r'));
            Assert.Equal("12.5", Mc.getsqldata("select 得分 from 代表队信息 where id=2"));
            Assert.Equal(12.5, Main.EditTeam.dt.Rows[1]["得分"]);
            // A non-numeric key is swallowed (Handled = true), so it never reaches the box.
            var e = new KeyPressEventArgs('x');
            Invoke<object>(Main.EditTeam, "txt_score_KeyPress", null, e);
            Assert.True(e.Handled);
            // The main window's score box stays disabled while a round screen is open, and leaving
            // through bt_back enables it again.
            Frm_Title title = (Frm_Title)Enter("抢答题");
            Assert.False(Main.EditTeam.txt_score.Enabled);
            title.bt_back_Click(null, EventArgs.Empty);
            Assert.True(Main.EditTeam.txt_score.Enabled);
        }

        [Fact]
        public void KeypadsReportTheMissingBaseStationAndAnswersAreMarked()
        {
            // Turns on 是否扣分 and makes the buzzer round (系统设置 id 2) use keypads instead of keys.
            Class_Function.WriteIni("系统设置", "是否扣分", "True");
            Sql("update 系统设置 set 是否答题器=1 where id=2");
            Frm_Title title = Buzzing();
            // No base station is attached here, so opening the round is expected to log a
            // disconnection, and starting is expected to log that the channel failed to open.
            Assert.Contains(Main.EditTeam.list_Device.Items.Cast<string>(), s => s.EndsWith("基站已断开连接\r\n"));
            title.btn_start_Click(null, EventArgs.Empty);
            Assert.Contains(Main.EditTeam.list_Device.Items.Cast<string>(), s => s.EndsWith("答题通道开启失败\r\n"));
            // Both answers arrive on worker threads. Team one's correct 答案1 adds 20 (0+20=20).
            // Keypad "2", team two's 答题器编号, sends "B", which is wrong and takes 20 off
            // (10-20=-10).
            Task right = Task.Run(() => title.kecd(0, 1, "", 0, 0, "答案1"));
            Task wrong = Task.Run(() => title.ProcessDel("2", "B"));
            // Messages are pumped instead of a blocking Wait, so any work the tasks hand to the UI
            // thread can run and the tasks can finish.
            while (!right.IsCompleted || !wrong.IsCompleted)
            {
                Application.DoEvents();
            }
            Assert.Equal("20", title.listscore[0].tb_score.Text);
            Assert.Equal("-10", title.listscore[1].tb_score.Text);
            Assert.Equal(System.Drawing.Color.Red, title.listscore[1].lab_answer.BackColor);
            // Answers are expected hidden until 查看 is clicked; then team one's panel shows 答案1.
            title.btn_chakan_Click(null, EventArgs.Empty);
            Assert.Equal("答案1", title.listscore[0].lab_answer.Text);
            Assert.False(SWHid.OpenDevice());
            Assert.False(SWNet.OpenDevice());
        }
    }
}
