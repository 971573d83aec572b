/*
 * Gives each test a contest database and the main window, plus helpers that move through screens
 * as a user would. The constructor fills the rounds, their settings, the questions and the teams
 * through Fixture's Sql. Open() builds the main window and stores it in the program's PublicVar.
 * Start, Enter and Click then go from screen to screen, and each reads the screen on top from
 * EnterAndOutForm's private stack by reflection. Dispose closes every screen before the main
 * window is disposed and the stored reference is cleared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using MyWinForm;
using MyWinformControl;

namespace KnowledgeContest.Tests
{
    /// <summary>
    /// A contest database (rounds, settings, questions, teams) and the main window, as the program
    /// builds them; helpers to reach the screens the way a user does.
    /// </summary>
    public abstract class Contest : Fixture
    {
        protected MainForm Main;

        /// <summary>
        /// Question text is stored as Base64 of its UTF-8 bytes.
        /// </summary>
        protected static string B64(string s)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(s));
        }

        /// <summary>
        /// 必答题: answer card, 4 questions; 抢答题: buzzers, 3 questions, countdown mode 0;
        /// 风险题 with sub-rounds 10分题 (draw, 3 questions) and 20分题 (hints, 2 questions).
        /// </summary>
        protected Contest()
        {
            // 子环节=1 marks 风险题 as having sub-rounds, which 系统设置 rows 3 and 4 name as 10分题 and 20分题.
            Sql("insert into 环节设置 (id,名称,序号,子环节) values (1,'必答题',1,0),(2,'抢答题',2,0),(3,'风险题',3,1)");
            Sql("insert into 系统设置 (id,环节名称,名称,抢答,是否提示,是否显示答题卡,抽题,是否倒计时,是否立即倒计时,分值,时间,计时模式) values " +
                "(1,'必答题','必答题',0,0,1,0,1,0,10,30,0),(2,'抢答题','抢答题',1,0,0,0,1,1,20,20,0)," +
                "(3,'风险题','10分题',0,0,0,1,1,0,10,30,1),(4,'风险题','20分题',0,1,0,0,1,0,20,60,2)");
            // Question ids run on across rounds: 必答题 1–4, 抢答题 5–7, 10分题 8–10, 20分题 11–12.
            int id = 1;
            foreach (var r in new[] { Tuple.Create("必答题", "必答题", 4), Tuple.Create("抢答题", "抢答题", 3), Tuple.Create("风险题", "10分题", 3), Tuple.Create("风险题", "20分题", 2) })
            {
                for (int i = 1; i <= r.Item3; i++, id++)
                {
                    // Each question holds its title and two hint lines separated by \r\n; its
                    // answer is 答案 plus its number within the round.
                    Sql("insert into 题库 (ID,序号,题目,答案,题目类型,分类) values (?,?,?,?,?,?)", id, i,
                        B64(r.Item2 + "第" + i + "题\r\n提示一\r\n提示二"), "答案" + i, r.Item1, r.Item2);
                }
            }
            // Team four has 是否显示=0, so it is hidden from the screens.
            Sql("insert into 代表队信息 (id,名称,得分,是否显示,答题器编号) values (1,'第一队',0,1,'1'),(2,'第二队',10,1,'2'),(3,'第三队',0,1,'3'),(4,'隐藏队',0,0,'4')");
        }

        protected void Open()
        {
            // Product info is set before the main window is built.
            QuizshowRegClass.PublicRegVar.proinfo = new AgentInfo.ProductInfo("知识竞赛软件").productlist[0];
            Main = new MainForm("");
            SetPublic("Frm_main", Main);
            Main.Show();
        }

        /// <summary>
        /// Sets either a public static property or a field of that name. The ?. skips whichever
        /// kind does not exist, and does nothing if neither does.
        /// </summary>
        protected static void SetPublic(string name, object value)
        {
            typeof(MainForm).Assembly.GetType("KnowledgeContest.PublicVar")
                .GetProperty(name, BindingFlags.Public | BindingFlags.Static)?.SetValue(null, value);
            typeof(MainForm).Assembly.GetType("KnowledgeContest.PublicVar")
                .GetField(name, BindingFlags.Public | BindingFlags.Static)?.SetValue(null, value);
        }

        /// <summary>
        /// Reads only a property; a name that is a field or missing makes the chained call throw.
        /// </summary>
        protected static object GetPublic(string name)
        {
            return typeof(MainForm).Assembly.GetType("KnowledgeContest.PublicVar")
                .GetProperty(name, BindingFlags.Public | BindingFlags.Static).GetValue(null);
        }

        /// <summary>
        /// 开始比赛 in the main window
        /// </summary>
        protected Frm_Home Start()
        {
            // DoEvents lets the click's queued work run before the top screen is read.
            Main.btn_start.PerformClick();
            Application.DoEvents();
            return (Frm_Home)Current;
        }

        /// <summary>
        /// From 开始比赛 to the screen after the round's rules (and its sub-round button, when given)
        /// </summary>
        protected BaseForm Enter(string round, string sub = null)
        {
            // A click on the home screen leads to the round list. The round's button opens its
            // rules screen, and a click there moves on.
            Start().Frm_Home_MouseClick(null, null);
            ((Frm_Guize)Click(Current, round)).Frm_Guize_MouseClick(null, null);
            return sub == null ? Current : Click(Current, sub);
        }

        /// <summary>
        /// The screen on top
        /// </summary>
        protected static BaseForm Current
        {
            get
            {
                // The private static list holds the open screens, with the last one on top.
                // LastOrDefault gives null when none is open.
                var stack = (List<BaseForm>)typeof(EnterAndOutForm).GetField("stack", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                return stack.LastOrDefault();
            }
        }

        protected static List<Control_Biaoqian> Buttons(Form form)
        {
            return form.Controls.OfType<Control_Biaoqian>().OrderBy(b => b.xuhao).ToList();
        }

        /// <summary>
        /// A click on the button with that text
        /// </summary>
        protected static BaseForm Click(Form form, string text)
        {
            // First throws if no button on the form has that text.
            Control_Biaoqian b = Buttons(form).First(s => s.Str_name == text);
            b.Control_Biaoqian_Click(b, EventArgs.Empty);
            Application.DoEvents();
            return Current;
        }

        protected static T Invoke<T>(object target, string method, params object[] args)
        {
            // GetMethod looks up by name alone, so an overloaded name throws
            // AmbiguousMatchException; only instance methods are found.
            return (T)target.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        protected static void Invoke(object target, string method)
        {
            // Calls the method in event-handler form, with a null sender and EventArgs.Empty.
            Invoke<object>(target, method, null, EventArgs.Empty);
            Application.DoEvents();
        }

        protected static T Field<T>(object target, string name)
        {
            // GetField does not return private fields declared on base classes, so the loop climbs
            // base types until one declares the name. A missing name ends in a null type and
            // throws.
            Type t = target.GetType();
            while (t.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance) == null) t = t.BaseType;
            return (T)t.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        public override void Dispose()
        {
            // Screens are closed before the main window is disposed.
            EnterAndOutForm.OverAllBaseForms();
            Main?.Dispose();
            SetPublic("Frm_main", null);
            base.Dispose();
        }
    }
}
