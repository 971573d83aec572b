/*
 * Starts the application. It picks a product entry by index from an INI setting, lets only one
 * instance run through a named mutex, and runs MainForm with an optional file path from the
 * command line. The product is chosen before the instance check, so it is set even in an instance
 * that then exits.
 */
using MyProject;
using System;
using System.Windows.Forms;
using DataClass;
using QuizshowRegClass;
using System.Linq;
using System.Threading;
using System.IO;
using Paway.Windows.Forms;


namespace KnowledgeContest
{
    static class Program
    {
        private static Mutex mutex;


        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);


            //锁住进程
            mutex = new Mutex(true, @"OnlyRun");

            //检查组件产品是否可以用，否则用第0个产品
            AgentInfo.ProductInfo proinfo = new AgentInfo.ProductInfo("知识竞赛软件");
            int abc = 0;
            string str = Class_Function.ReadIniStr("系统设置", "版本信息", "0");
            if (!string.IsNullOrEmpty(str))
            {
                int.TryParse(str, out abc);
            }
            // An index past the last product falls back to the first. For example, "5" with three
            // products gives 5 > 2, so the index becomes 0. A setting that does not parse also
            // leaves 0.
            if (abc > proinfo.productlist.Count - 1)
            {
                abc = 0;
            }
            QuizshowRegClass.PublicRegVar.proinfo = proinfo.productlist[abc];


            // WaitOne(0) returns at once. It succeeds in the instance that created and owns the
            // mutex and fails in any later one.
            if (mutex.WaitOne(0, false))//确认唯一运行
            {

                //检查是否启动为可读取文件
                string strFile = "";
                if (args.Length > 0)
                {
                    // Arguments are joined with spaces so that a path split across several
                    // arguments is rebuilt. A path that is not an existing file leaves strFile
                    // empty.
                    FileInfo file = new FileInfo(string.Join(" ", args.ToArray()));
                    if (file.Exists)
                    {
                        strFile = file.FullName;
                    }
                }
               
                PublicVar.Frm_main= new MainForm(strFile);
                //判断主窗口是否要退出
                if (PublicVar.exit)
                {
                    return;
                }
 
                Application.Run(PublicVar.Frm_main);
            }
            else
            {
                Frm_msg.show("提示！","程序已经在运行！",1);
                System.Windows.Forms.Application.Exit();
            }
        }







    }
}
