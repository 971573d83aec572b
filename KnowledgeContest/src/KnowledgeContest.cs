/*
 * Holds shared program state and ends a quiz session on the network. TeamAnswer carries one team's
 * answer together with its part, child part and question id. PublicVar keeps static flags and
 * references to the open forms so any form can reach them. OverMqtt.overthisMqtt posts the order
 * id to an HTTP endpoint, publishes an "over" message and empty payloads on the quiz topics over
 * MQTT, then detaches the main form's client and disconnects it once the publishes have finished.
 */
using MyProject;
using System.Data;
using System.Text;

using System.Windows.Forms;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;

using System.Media;


using System.Data.OleDb;
using System.Data.SqlClient;
using System.IO.Ports;
using System.Web;
using System.Web.Script.Serialization;

using DataClass;
using MQTTnet;
using MQTTnet.Core;
using MQTTnet.Core.Client;
using MQTTnet.Core.Protocol;
using Paway.Windows.Forms;
using RespondDll;

namespace KnowledgeContest
{
    public struct TeamAnswer
    {
        public string PartName { get; set; }
        public string ChildPartName { get; set; }
        public string TitleId { get; set; }
        public string Answer { get; set; }
        public string val { get; set; }
    }
    /// <summary>
    /// Every member is static, so the values are shared by the whole program.
    /// </summary>
    class PublicVar
    {
        public static bool bool_isload { get; set; }

        public static bool exit { get; set; }
        public static int uploadnum { get; set; }


        public static MainForm Frm_main;
        public static Frm_Home Frm_home;
        public static System.Collections.Generic.List<Frm_Title> list_title;
        public static System.Collections.Generic.List<Frm_Guize> list_guize;
        public static System.Collections.Generic.List<Frm_Choose> list_childchoose;
        public static Frm_Choose Frm_choose;
        public static System.Windows.Forms.Form Frm_result;
        public static string biaoshi;
        public static Frm_TitleChoose frmtitlechoose;
    }

    public class OverMqtt
    {
        public static void overthisMqtt()
        {


            // Without registration the order id is 0, so the topics become quizshow0 and
            // quizshow0/{team id}.
            int intorderid = QuizshowRegClass.PublicRegVar.boolreg ? int.Parse(QuizshowRegClass.PublicRegVar.orderid) : 0;

            // Reads the server address from the ini section 系统设置; a fixed default is used when it
            // is empty.
            string ipaddress = Class_Function.ReadIniStr("系统设置", "ip地址", "");

            if (string.IsNullOrEmpty(ipaddress))
            {
                ipaddress = "203.0.113.10";
            }

            // The POST runs in the background and is not awaited; its body is JSON such as
            // {"now":12}.
            Task.Run(() =>
            {
                StringBuilder sb = new StringBuilder();
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                serializer.Serialize(new { now = intorderid }, sb);

                DataClass.HttpService.Post(sb.ToString(), "http://" + ipaddress + ":3000/user/deleteQuizUser/");
            });


            // Topic is quizshow plus the order id, for example quizshow12, with QoS exactly once
            // and no retain flag.
            var message = new MqttApplicationMessage("quizshow" + intorderid.ToString(), Encoding.UTF8.GetBytes("{\"type\":\"over\"}"), MqttQualityOfServiceLevel.ExactlyOnce, false);
            var published = new System.Collections.Generic.List<Task>();

            // When mqttClient is null the list gets a null entry, but Task.WhenAll is then never
            // reached because client is null too.
            published.Add(PublicVar.Frm_main.EditTeam.mqttClient?.PublishAsync(message));

            message = new MqttApplicationMessage("quizshow" + intorderid.ToString(), new byte[0], MqttQualityOfServiceLevel.AtMostOnce, false);

            published.Add(PublicVar.Frm_main.EditTeam.mqttClient?.PublishAsync(message));
            // Each team id read from 代表队信息 gets its own topic, such as quizshow12/3, with an empty
            // payload.
            var teamids = new MyModule().getListString<int>("select id from 代表队信息", "id");


            foreach (var l in teamids)
            {
                message = new MqttApplicationMessage("quizshow" + intorderid.ToString() + "/" + l.ToString(), new byte[0], MqttQualityOfServiceLevel.ExactlyOnce, false);
                published.Add(PublicVar.Frm_main.EditTeam.mqttClient?.PublishAsync(message));
            }

            // The reference is dropped at once; the client is disconnected once the publishes are
            // confirmed, and a publish that failed is written to the log.
            MqttClient client = PublicVar.Frm_main.EditTeam.mqttClient;
            PublicVar.Frm_main.EditTeam.mqttClient = null;
            if (client != null)
            {
                Task.WhenAll(published).ContinueWith(t =>
                {
                    // t.Exception is an AggregateException over every publish that faulted; the
                    // client is disconnected whether or not one failed.
                    if (t.Exception != null) DataClass.Utils.LogHelper.AppendLog(t.Exception);
                    client.DisconnectAsync();
                });
            }
        }



    }
}
