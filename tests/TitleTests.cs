/*
 * Tests the question screen Frm_Title in a running contest. After Open, each test reaches the
 * screen by entering a round or clicking a card. It calls public handlers directly, invokes
 * private handlers and ProcessCmdKey by name, and reads private controls with Get. Covered are
 * numbering, text with hints, media buttons, the copy in the main window, and moving through
 * xuhao. Also covered are the answer label, the countdown in timer1, feng and miao, layout and
 * background menu items, and an empty round.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MyProject;
using MyWinForm;
using MyWinformControl;
using Paway.Windows.Forms;
using Xunit;

namespace KnowledgeContest.Tests
{
    public class TitleTests : Contest
    {
        private static T Get<T>(Frm_Title title, string name)
        {
            return Field<T>(title, name);
        }

        /// <summary>
        /// Sends the key through ProcessCmdKey with an empty Message, as a key press would reach
        /// it, and returns whether it was handled.
        /// </summary>
        private static bool Key(Frm_Title title, Keys key)
        {
            Message msg = new Message();
            return Invoke<bool>(title, "ProcessCmdKey", msg, key);
        }

        [Fact]
        public void QuestionShowsNumberTextPictureAndMediaButtonsAndIsMirroredInTheMainWindow()
        {
            // With 题目序号 set to 1 and every 序号 multiplied by 10, the labels 20 and 10 show that the
            // number comes from 序号, not from the position.
            Class_Function.WriteIni("系统设置", "题目序号", "1");
            Sql("update 题库 set 序号=序号*10");
            // Only question 2 has a picture and audio, so the picture and btn_play show for it and
            // hide again on question 1.
            Sql("update 题库 set 照片=?, 音频='a.mp3' where ID=2", Png(20, 10));
            Class_Function.WriteIni("图片必答题必答题2", "left", "40");
            Class_Function.WriteIni("图片必答题必答题2", "width", "300");
            Open();
            BaseForm card = Enter("必答题");
            Frm_Title title = (Frm_Title)Click(card, "2");
            Assert.Equal("20", title.ct_tihao.Str_name);
            // The hint lines follow the question text, and the trial notice follows them.
            Assert.EndsWith("必答题第2题\r\n提示一\r\n提示二您目前使用的是试用版软件", title.ct_timu.Str_name);
            Assert.Equal("", Get<Control_Biaoqian>(title, "ct_daan").Str_name);
            PictureBox pic = Get<PictureBox>(title, "pic_image");
            Assert.True(pic.Visible);
            Assert.Equal(new Rectangle(40, 0, 300, 174), pic.Bounds);
            Assert.True(Get<QQButton>(title, "btn_play").Visible);
            Assert.False(Get<QQButton>(title, "btn_shiping").Visible);
            Assert.False(Get<QQButton>(title, "btn_next").Visible);
            // The main window copies the answer into txt_daan, and the text, prefixed with 2.,
            // into txt_timu.
            Assert.Equal("答案2", Main.txt_daan.Text);
            Assert.Contains("2." + title.ct_timu.Str_name, Main.txt_timu.Text);

            // Assigning xuhao redraws the screen without any click.
            title.xuhao = 0;
            Assert.Equal("10", title.ct_tihao.Str_name);
            Assert.False(pic.Visible);
            Assert.False(Get<QQButton>(title, "btn_play").Visible);
        }

        [Fact]
        public void RandomOrderLoadsEveryQuestionOfTheRound()
        {
            Sql("update 系统设置 set 是否随机=1 where id=2");
            Open();
            Frm_Title title = (Frm_Title)Enter("抢答题");
            // Sorting makes the check ignore order, so all three of the round's questions, 5 to 7,
            // must be loaded.
            Assert.Equal(new[] { "5", "6", "7" }, title.dt.Rows.Cast<System.Data.DataRow>().Select(r => r["ID"].ToString()).OrderBy(x => x));
        }

        [Fact]
        public void NextAndPreviousStayWithinTheRoundAndFollowTheArrowKeys()
        {
            Open();
            Frm_Title title = (Frm_Title)Enter("抢答题");
            Assert.True(Get<QQButton>(title, "btn_next").Visible);
            Assert.True(Get<QQButton>(title, "btn_up").Visible);
            // The Right arrow acts as next. With three questions, two nexts from index 1 stop at
            // 2, negative xuhao clamps to 0, and previous at 0 stays at 0.
            Key(title, Keys.Right);
            Assert.Equal(1, title.xuhao);
            title.btn_next_Click(null, EventArgs.Empty);
            title.btn_next_Click(null, EventArgs.Empty);
            Assert.Equal(2, title.xuhao);
            Assert.Contains("抢答题第3题", title.ct_timu.Str_name);
            title.btn_up_Click(null, EventArgs.Empty);
            Assert.Equal(1, title.xuhao);
            title.xuhao = -4;
            Assert.Equal(0, title.xuhao);
            title.btn_up_Click(null, EventArgs.Empty);
            Assert.Equal(0, title.xuhao);
        }

        [Fact]
        public void AnswerShowsOnceStopsTheCountdownAndCanBeShownCharacterByCharacter()
        {
            Sql("update 题库 set 答案='ABCD' where ID=5");
            Open();
            Frm_Title title = (Frm_Title)Enter("抢答题");
            Control_Biaoqian daan = Get<Control_Biaoqian>(title, "ct_daan");
            // Two presses of btn_section show AB, and two more show ABC.
            Invoke(title, "btn_section_Click");
            Invoke(title, "btn_section_Click");
            Assert.Equal("AB", daan.Str_name);
            Invoke(title, "btn_section_Click");
            Invoke(title, "btn_section_Click");
            Assert.Equal("ABC", daan.Str_name);

            daan.Str_name = "";
            // The label is cleared first so the check has meaning. 查看 fills it and stops timer1,
            // and a second press leaves the edited X alone.
            title.btn_start_Click(null, EventArgs.Empty);
            Assert.True(title.timer1.Enabled);
            title.btn_chakan_Click(null, EventArgs.Empty);
            Assert.Equal("ABCD", daan.Str_name);
            Assert.False(title.timer1.Enabled);
            daan.Str_name = "X";
            title.btn_chakan_Click(null, EventArgs.Empty);
            Assert.Equal("X", daan.Str_name);
        }

        [Fact]
        public void HintsShowTheFirstLineThenOneMoreLinePerPress()
        {
            Open();
            Frm_Title title = (Frm_Title)Enter("风险题", "20分题");
            // In this sub-round the question appears only after btn_kaishi. One hint press shows
            // 提示一 and three show both hints, each without the trial notice. The comparison
            // normalises newlines.
            title.btn_kaishi_Click(null, EventArgs.Empty);
            Assert.True(Get<QQButton>(title, "btn_tishi").Visible);
            Assert.EndsWith("20分题第1题您目前使用的是试用版软件", title.ct_timu.Str_name);
            title.btn_tishi_Click(null, EventArgs.Empty);
            Assert.Equal("20分题第1题\r\n提示一\r\n", title.ct_timu.Str_name.Replace(Environment.NewLine, "\r\n"));
            title.btn_tishi_Click(null, EventArgs.Empty);
            title.btn_tishi_Click(null, EventArgs.Empty);
            Assert.Equal("20分题第1题\r\n提示一\r\n提示二\r\n", title.ct_timu.Str_name.Replace(Environment.NewLine, "\r\n"));
        }

        [Fact]
        public void CountdownStartsAsItsModeSaysPausesAndStopsAtZero()
        {
            Open();
            Frm_Title title = (Frm_Title)Click(Enter("必答题"), "1");
            Control_Biaoqian time = Get<Control_Biaoqian>(title, "ct_time");
            // The clock waits for btn_start. From feng 0 and miao 1, one tick shows 00:00 and the
            // next disables timer1.
            Assert.Equal("30:00", time.Str_name);
            Assert.False(title.timer1.Enabled);
            title.btn_start_Click(null, EventArgs.Empty);
            Assert.True(title.timer1.Enabled);
            Invoke(title, "timer1_Tick");
            Assert.Equal("29:09", time.Str_name);
            // btn_zt toggles the pause.
            title.btn_zt_Click(null, EventArgs.Empty);
            Assert.False(title.timer1.Enabled);
            title.btn_zt_Click(null, EventArgs.Empty);
            Assert.True(title.timer1.Enabled);
            title.feng = 0;
            title.miao = 1;
            Invoke(title, "timer1_Tick");
            Assert.Equal("00:00", time.Str_name);
            Invoke(title, "timer1_Tick");
            Assert.False(title.timer1.Enabled);
            title.bt_back_Click(null, EventArgs.Empty);
        }

        [Fact]
        public void CountdownModesOneAndTwoStartWithTheQuestionOrOnceForTheRound()
        {
            Open();
            BaseForm sub = Enter("风险题");
            Frm_TitleChou draw = (Frm_TitleChou)Click(sub, "10分题");
            Field<Control_Biaoqian>(draw, "control_Biaoqian1").Str_name = "2";
            // In 10分题, starting the draw opens the question with timer1 already running.
            draw.btn_start_Click(null, EventArgs.Empty);
            Frm_Title title = (Frm_Title)Current;
            Assert.True(title.timer1.Enabled);
            title.bt_back_Click(null, EventArgs.Empty);
            Invoke(draw, "btn_back_Click_1");

            Frm_Title whole = (Frm_Title)Click(Current, "20分题");
            QQButton kaishi = Get<QQButton>(whole, "btn_kaishi");
            // 20分题 times the whole round: btn_kaishi replaces btn_start and the text stays empty
            // until it is pressed. next keeps the clock at 59:09, and pressing 重新答题 returns to
            // question 0 at 60:00.
            Assert.True(kaishi.Visible);
            Assert.False(Get<QQButton>(whole, "btn_start").Visible);
            Assert.Equal("", whole.ct_timu.Str_name);
            whole.btn_kaishi_Click(null, EventArgs.Empty);
            Assert.Equal("重新答题", kaishi.Text);
            Assert.True(whole.timer1.Enabled);
            Invoke(whole, "timer1_Tick");
            whole.btn_next_Click(null, EventArgs.Empty);
            Assert.Equal("59:09", Get<Control_Biaoqian>(whole, "ct_time").Str_name);
            whole.btn_kaishi_Click(null, EventArgs.Empty);
            Assert.Equal(0, whole.xuhao);
            Assert.Equal("60:00", Get<Control_Biaoqian>(whole, "ct_time").Str_name);
        }

        [Fact]
        public void AudioAndVideoPlayFilesFromTheirFoldersAndMissingFilesAreReported()
        {
            // An empty v.mp4 is enough for video, while none.mp3 does not exist, so audio reports
            // it and keeps its 播放音频 text. finally removes the folder even when an assertion fails.
            Directory.CreateDirectory(Path.Combine(Dir, "视频"));
            File.WriteAllText(Path.Combine(Dir, "视频", "v.mp4"), "");
            Sql("update 题库 set 音频='none.mp3', 视频='v.mp4' where ID=5");
            try
            {
                Open();
                Frm_Title title = (Frm_Title)Enter("抢答题");
                Assert.Equal(new[] { "您选择的文件不存在！" }, Dialogs.Answer(() => title.btn_play_Click(null, EventArgs.Empty)));
                Assert.Equal("播放音频", Get<QQButton>(title, "btn_play").Text);
                title.btn_shiping_Click(null, EventArgs.Empty);
                Assert.Equal("停止视频", Get<QQButton>(title, "btn_shiping").Text);
                Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is FormVideo && f.Visible);
                title.btn_shiping_Click(null, EventArgs.Empty);
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is FormVideo);
            }
            finally
            {
                Directory.Delete(Path.Combine(Dir, "视频"), true);
            }
        }

        [Fact]
        public void MenuFindsTheLongestQuestionRestoresPositionsAndChangesTheBackground()
        {
            // Question 6 gets the longest text, so the menu item must pick it rather than the
            // current question.
            Sql("update 题库 set 题目=? where ID=6", B64("这是抢答题里字数最多的一道题目"));
            Open();
            Frm_Title title = (Frm_Title)Enter("抢答题");
            Invoke(title, "题目字最多的题目ToolStripMenuItem_Click");
            Assert.Contains("字数最多", title.ct_timu.Str_name);

            title.ct_timu.Location = new Point(5, 6);
            Get<PictureBox>(title, "pic_image").Location = new Point(9, 9);
            // Restoring puts the text back at point_timu and saves its X under 题目抢答题抢答题, and it
            // puts the picture at Point.Empty.
            Invoke(title, "恢复默认位置ToolStripMenuItem_Click");
            Invoke(title, "恢复图片位置ToolStripMenuItem_Click");
            Point point1 = title.point_timu;
            Assert.Equal(point1, title.ct_timu.Location);
            Assert.Equal(point1.X.ToString(), Class_Function.ReadIniStr("题目抢答题抢答题", "left"));
            Assert.Equal(Point.Empty, Get<PictureBox>(title, "pic_image").Location);

            string png = FileIn("bg.png", Png(8, 8));
            Dialogs.Answer(() => Invoke(title, "更换背景图片ToolStripMenuItem_Click"), file: png);
            Assert.NotNull(title.BackgroundImage);
            Assert.NotNull(Class_Function.ReadPhoto("2", "背景图片"));
            // Reset clears both the form's image and the stored photo 2.
            Invoke(title, "重置背景图片ToolStripMenuItem_Click");
            Assert.Null(title.BackgroundImage);
            Assert.Null(Class_Function.ReadPhoto("2", "背景图片"));
        }

        [Fact]
        public void RoundWithoutQuestionsSaysSoAndLeavesOnlyBack()
        {
            Sql("delete from 题库 where 题目类型='抢答题'");
            Open();
            Frm_Title title = (Frm_Title)Enter("抢答题");
            Assert.StartsWith("当前选择的题目数量为0", title.ct_timu.Str_name);
            // With the round's questions deleted, btn_back is the only enabled control left in
            // panel_button.
            Assert.Equal(new[] { "btn_back" }, title.panel_button.Controls.Cast<Control>().Where(c => c.Enabled).Select(c => c.Name));
        }
    }
}
