using System;
using System.IO;
using System.Windows.Forms;

namespace DataClass.Utils
{
    public class LogHelper
    {
        /// <summary>
        /// 把异常和时间追加到程序目录下的 log.txt
        /// </summary>
        public static void AppendLog(Exception ex)
        {
            File.AppendAllText(Path.Combine(Application.StartupPath, "log.txt"),
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + ex + Environment.NewLine);
        }
    }
}
