/*
 * Holds program-wide static state (current part names, question number, part settings, cached
 * background images) and a small data layer over a Jet database file. Every query method calls
 * getcon for a freshly opened connection, binds its arguments to ? marks in order through Command,
 * and closes the connection. getDataRow, getsqldata and getListString all read through
 * getDataTable. The first time the file is missing, getcon also creates it and runs schema.sql.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MyWinformControl;

namespace MyProject
{
    /// <summary>
    /// 公共变量与数据库访问
    /// </summary>
    public class MyModule
    {
        #region 公共变量
        /// <summary>
        /// 比赛是否已经开始（开始后图片从缓存读取）
        /// </summary>
        public static bool bool_start = false;
        public static UserToolBar toolbar = new UserToolBar();
        /// <summary>
        /// 比赛画面的尺寸
        /// </summary>
        public static Size size = Screen.PrimaryScreen.Bounds.Size;
        public static string Str_huanjiename;
        public static string Str_childhuanjiename;
        public static string PStr_huanjiename;
        public static string Pstr_childhuanjiename;
        public static int int_tihao;
        public static bool bool_child;
        public static bool boolreg;
        public static AdControl adcontrol;

        //环节设置
        public static bool bool_rand;
        public static bool bool_choose;
        public static bool bool_time;
        public static bool bool_respond;
        public static bool bool_tishi;
        public static bool bool_back;
        public static bool bool_respondtime;
        public static bool bool_chou;
        public static double dou_fz;
        public static int int_respondstyle;
        public static int int_time;
        public static int int_timestyle;
        public static decimal dec_pergeshu;

        //背景图片缓存，按 背景图片 id 2-20 的顺序
        public static Image Img_img;
        public static Image Img_choose;
        public static Image Img_guize;
        public static Image Img_titlechoose;
        public static Image Img_timu;
        public static Image Img_daan;
        public static Image Img_tihao;
        public static Image Img_time;
        public static Image Img_childchoose;
        public static Image Img_tishi;
        public static Image Img_ScoreName;
        public static Image Img_choutiback;
        public static Image Img_choutiformback;
        public static Image Img_xuanzeformback;
        public static Image Img_paiming;
        public static Image Img_guizeform;
        public static Image Img_childformback;
        public static Image Img_Scoreback;
        public static Image Img_score;
        #endregion

        #region 数据库
        /// <summary>
        /// 数据库文件，不存在时由程序目录下的 schema.sql 创建
        /// </summary>
        public static string DataFile = Path.Combine(Application.StartupPath, "data.db");
        private static OleDbConnection My_con;

        /// <summary>
        /// 返回连接
        /// </summary>
        public static OleDbConnection getcon()
        {
            // Checked before the empty file is written, so the schema runs only for a file that
            // did not exist.
            bool create = !File.Exists(DataFile);
            if (create)
            {
                File.WriteAllBytes(DataFile, new byte[0]);
            }
            // Each call opens a new connection and stores it in My_con, so con_close acts only on
            // the most recent one.
            My_con = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + DataFile);
            My_con.Open();
            if (create)
            {
                // The whole schema file runs as one command.
                OleDbCommand cmd = new OleDbCommand(File.ReadAllText(Path.Combine(Application.StartupPath, "schema.sql")), My_con);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            return My_con;
        }

        /// <summary>
        /// 关闭数据库连接
        /// </summary>
        public static void con_close()
        {
            if (My_con != null)
            {
                My_con.Close();
                My_con.Dispose();
            }
        }

        /// <summary>
        /// 执行sql语句，?参数按顺序给出
        /// </summary>
        public void getsqlcom(string SQLstr, params object[] values)
        {
            OleDbConnection con = getcon();
            // Parameters bind in the order given; e.g. Respond.Save passes userid, respondid,
            // SpanTime and State.
            OleDbCommand myCmd = Command(SQLstr, con, values);
            myCmd.ExecuteNonQuery();
            myCmd.Dispose();
            con.Close();
        }

        private static OleDbCommand Command(string SQLstr, OleDbConnection con, object[] values)
        {
            OleDbCommand cmd = new OleDbCommand(SQLstr, con);
            foreach (object value in values)
            {
                // OleDb binds ? marks by position and ignores the name, so every parameter can be
                // called "?".
                cmd.Parameters.AddWithValue("?", value);
            }
            return cmd;
        }

        /// <summary>
        /// 取值填充DataTable
        /// </summary>
        public DataTable getDataTable(string SQLstr, params object[] values)
        {
            OleDbConnection con = getcon();
            try
            {
                OleDbDataAdapter Myda = new OleDbDataAdapter(Command(SQLstr, con, values));
                DataTable table = new DataTable();
                Myda.Fill(table);
                return table;
            }
            finally
            {
                // The connection is closed even when Fill throws, and the filled table stays
                // usable after the close.
                con.Close();
            }
        }

        /// <summary>
        /// 返回第一行，没有数据时为null
        /// </summary>
        public DataRow getDataRow(string SQLstr, string tableName, params object[] values)
        {
            DataTable table = getDataTable(SQLstr, values);
            // TableName is set on the whole table, which stays reachable through the returned row.
            table.TableName = tableName;
            return table.Rows.Count > 0 ? table.Rows[0] : null;
        }

        /// <summary>
        /// 执行sql，返回第一行第一列的值
        /// </summary>
        public string getsqldata(string SQLstr, params object[] values)
        {
            DataTable table = getDataTable(SQLstr, values);
            // Both no rows and a NULL first cell give "", which callers such as Respond.NextNum
            // rely on.
            return table.Rows.Count > 0 ? table.Rows[0][0].ToString() : "";
        }

        /// <summary>
        /// 返回指定列的全部值
        /// </summary>
        public List<T> getListString<T>(string SQLstr, string column)
        {
            List<T> list = new List<T>();
            foreach (DataRow row in getDataTable(SQLstr).Rows)
            {
                // The column is read by name and converted to T; a value that cannot convert
                // throws, and no list is returned.
                list.Add((T)Convert.ChangeType(row[column], typeof(T)));
            }
            return list;
        }
        #endregion
    }
}
