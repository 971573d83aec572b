/*
 * Runs SQL against SQL Server through one shared My_con field, which each call replaces with a
 * newly opened connection. Most methods open through getcon, run their command, and close in a
 * finally block. getcom returns a reader on a connection it leaves open, so the caller must finish
 * reading and then call con_close. getnumsql connects through boolConnect instead, so a failed
 * connection yields false rather than an exception.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace MyProject
{
    public class MyClass
    {
        public static string M_str_sqlcon = "Data Source=203.0.113.10,1433;Database=Examsystem;User id=sa;PWD=<DB_PASSWORD>";
        public SqlConnection My_con;
        /// <summary>
        /// 连接数据库
        /// </summary>
        public bool boolConnect()
        {
            try
            {
                // Any error while opening is swallowed and reported as false.
                My_con = new SqlConnection(M_str_sqlcon);
                My_con.Open();
                return My_con.State == ConnectionState.Open ? true : false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 返回连接
        /// </summary>
        public SqlConnection getcon()
        {
            My_con = new SqlConnection(M_str_sqlcon);
            My_con.Open();
            return My_con;
        }

        /// <summary>
        /// 关闭数据库连接 
        /// </summary>
        public void con_close()
        {
            // My_con must already have been assigned by an earlier connect call. Otherwise this
            // dereference throws. A connection that is not open is left alone.
            if (My_con.State == ConnectionState.Open)
            {
                My_con.Close();
                My_con.Dispose();
            }
        }

        /// <summary>
        /// 取 SqlDataReader返回参数sql语句
        /// </summary>
        public SqlDataReader getcom(string SQLstr)
        {
            // The connection stays open after this method returns, because the reader needs it.
            getcon();
            SqlCommand My_com = My_con.CreateCommand();
            My_com.CommandText = SQLstr;
            SqlDataReader SQLreader = My_com.ExecuteReader();
            return SQLreader;
        }

        /// <summary>
        /// 执行sql语句
        /// </summary>
        public void getsqlcom(string SQLstr)
        {
            getcon();
            SqlCommand myCmd = new SqlCommand(SQLstr, My_con);
            try
            {
                myCmd.ExecuteNonQuery();
            }
            finally
            {
                myCmd.Dispose();
                // The connection is closed even when the statement throws, and the exception still
                // propagates.
                My_con.Close();
            }
        }

        /// <summary>
        /// 取值填充DataSet
        /// </summary>
        public DataSet getDataSet(string SQLstr, string tableName)
        {
            getcon();
            SqlDataAdapter Myda = new SqlDataAdapter(SQLstr, My_con);
            DataSet MyDS = new DataSet();
            try
            {
                Myda.Fill(MyDS, tableName);
            }
            finally
            {
                con_close();
            }
            return MyDS;
        }

        /// <summary>
        /// 取值填充DataTable
        /// </summary>
        public DataTable getDataTable(string SQLstr)
        {
            getcon();
            SqlDataAdapter Myda = new SqlDataAdapter(SQLstr, My_con);
            DataSet MyDS = new DataSet();
            try
            {
                Myda.Fill(MyDS);
            }
            finally
            {
                con_close();
            }
            // Returns the first result set. A query that matches nothing still gives a table with
            // zero rows.
            return MyDS.Tables[0];
        }

        /// <summary>
        /// 执行sql，返回值
        /// </summary>
        /// <returns>令返回值</returns>
        public string getsqldata(string SQLstr)
        {
            getcon();
            string sreturn="";
            SqlCommand My_com = My_con.CreateCommand();
            My_com.CommandText = SQLstr;
            try
            {
                using (SqlDataReader my_reader = My_com.ExecuteReader())
                {
                    // With no rows the method returns "". A DBNull in the first column also
                    // becomes "" through ToString.
                    if (my_reader.HasRows)
                    {
                        my_reader.Read();
                        sreturn = my_reader[0].ToString();
                    }
                }
            }
            finally
            {
                con_close();
            }
            return sreturn;
        }

        /// <summary>
        /// 执行sql，返回第一行第一列的整数值
        /// </summary>
        public bool getnumsql(string SQLstr, out int num)
        {
            num = 0;
            if (!boolConnect())
            {
                return false;
            }
            SqlCommand My_com = new SqlCommand(SQLstr, My_con);
            try
            {
                // ExecuteScalar returns null when there are no rows, and Convert.ToInt32(null)
                // gives 0. Query errors propagate after the connection is closed, so false only
                // means the connection failed.
                num = Convert.ToInt32(My_com.ExecuteScalar());
            }
            finally
            {
                con_close();
            }
            return true;
        }
    }

   
}
