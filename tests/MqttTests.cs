/*
 * Runs the contest screens in answer mode 2 against a broker and reads what was published through
 * a mosquitto_sub process that prints topic, QoS and payload per line. The tests check the order
 * and payload of the question messages, the messages and HTTP post sent on exit, and that the
 * contest still runs when no broker is reachable.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using MyProject;
using MyWinForm;
using Xunit;

namespace KnowledgeContest.Tests
{
    /// <summary>
    /// Answer mode 2 against the mosquitto broker on 127.0.0.1:1883 (started by .ci/run), with
    /// mosquitto_sub as the participants' side.
    /// </summary>
    public class MqttTests : Contest
    {
        public MqttTests()
        {
            // Mode 2 and 统分 are set in config.ini, and row 2 of 系统设置 turns on 是否答题器, before any
            // test opens the main window.
            Class_Function.WriteIni("系统设置", "答题模式", "2");
            Class_Function.WriteIni("系统设置", "统分", "True");
            Sql("update 系统设置 set 是否答题器=1 where id=2");
            // The answer keeps its surrounding spaces so the test can check it is published
            // unchanged.
            Sql("update 题库 set 答案=' B ' where ID=5");
        }

        private static Process Subscribe(int count)
        {
            // Subscribes with QoS 2 to quizshow0 and everything below it, printing each message as
            // topic|qos|payload, and exits after count messages or 20 seconds.
            Process sub = Process.Start(new ProcessStartInfo("mosquitto_sub",
                "-h 127.0.0.1 -q 2 -v -F \"%t|%q|%p\" -t quizshow0 -t quizshow0/# -C " + count + " -W 20")
            { RedirectStandardOutput = true, UseShellExecute = false });
            // Gives the subscriber time to connect, since messages published before it subscribes
            // would not reach it.
            Thread.Sleep(700);
            return sub;
        }

        private static List<string> Received(Process sub)
        {
            // ReadToEnd returns only when the process ends, after count messages or its timeout.
            string text = sub.StandardOutput.ReadToEnd();
            sub.WaitForExit();
            return text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        [Fact]
        public void EachQuestionStepIsPublishedWithTheQoSTheCodeAsksFor()
        {
            Process sub = Subscribe(5);
            Open();
            Frm_Title title = (Frm_Title)Enter("抢答题");
            Assert.True((bool)GetPublic("bool_isload"));
            // With the broker reachable, bool_isload is true and uploadnum is 3.
            Assert.Equal(3, (int)GetPublic("uploadnum"));
            title.btn_start_Click(null, EventArgs.Empty);
            title.btn_chakan_Click(null, EventArgs.Empty);
            title.btn_tishi_Click(null, EventArgs.Empty);
            // Setting feng and miao to 0 before the tick drives the fifth message, stop.
            title.feng = 0;
            title.miao = 0;
            Invoke(title, "timer1_Tick");
            List<string> got = Received(sub);
            Assert.Equal(5, got.Count);
            Assert.All(got, m => Assert.StartsWith("quizshow0|2|{\"datatype\":\"", m));
            Assert.Equal(new[] { "subject", "start", "showanswer", "subject", "stop" },
                got.Select(m => m.Split('"')[3]));
            Assert.Contains("\"num\":1,\"partname\":\"抢答题\",\"childpartname\":\"抢答题\"", got[0]);
            // The answer keeps its spaces and the question id is sent as a string.
            Assert.Contains("\"answer\":\" B \",\"id\":\"5\",\"type\":0,\"image\":\"\"", got[0]);
            Assert.Contains("抢答题第1题", got[0]);
        }

        [Fact]
        public void ExitSendsTheOverNoticeAndEmptiesEveryTopicAndTellsTheWebService()
        {
            HttpListener web = new HttpListener();
            // The program posts to this address when it exits.
            web.Prefixes.Add("http://127.0.0.1:3000/user/deleteQuizUser/");
            web.Start();
            // The request is awaited before the exit so that it cannot arrive while nothing is
            // listening.
            var posted = web.GetContextAsync();
            Process sub = Subscribe(6);
            Open();
            BaseForm rounds = Enter("必答题");
            // The two OutForm calls lead back to the round choice, whose exit button ends the
            // contest.
            EnterAndOutForm.OutForm(rounds.Formtype, rounds.PartName, rounds.ChildPartName);
            EnterAndOutForm.OutForm(FormType.BaseForm, "必答题", "必答题");
            ((Frm_Choose)Current).btn_exit.PerformClick();
            List<string> got = Received(sub);
            // The sort makes the comparison independent of arrival order: messages on quizshow0
            // come first, the over notice ahead of the empty one, then the empty messages on
            // quizshow0/1 to /4, all with QoS 2 except the empty message on quizshow0, which has
            // QoS 0.
            Assert.Equal(new[] { "quizshow0|2|{\"type\":\"over\"}", "quizshow0|0|", "quizshow0/1|2|", "quizshow0/2|2|", "quizshow0/3|2|", "quizshow0/4|2|" },
                got.OrderBy(m => m.StartsWith("quizshow0/")).ThenBy(m => m.Contains("over") ? 0 : 1).ThenBy(m => m));
            Assert.Null(Main.EditTeam.mqttClient);
            Assert.True(posted.Wait(20000));
            // The body posted on exit is {"now":0}.
            Assert.Equal("{\"now\":0}", new StreamReader(posted.Result.Request.InputStream).ReadToEnd());
            // Closing the response lets the program's request complete before the listener stops.
            posted.Result.Response.Close();
            web.Stop();
        }

        [Fact]
        public void WithoutABrokerTheContestRunsAndNothingIsSent()
        {
            Class_Function.WriteIni("系统设置", "ip地址", "127.0.0.2");
            Open();
            Frm_Title title = (Frm_Title)Enter("抢答题");
            Assert.False((bool)GetPublic("bool_isload"));
            Assert.Equal(DataType.subject, title.dataType);
            // Moving to the next question still works and sets xuhao to 1.
            title.btn_next_Click(null, EventArgs.Empty);
            Assert.Equal(1, title.xuhao);
        }
    }
}
