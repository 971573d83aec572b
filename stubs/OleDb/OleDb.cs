// Stand-in for the Jet OLE DB provider: Mono's System.Data.OleDb throws "OleDb is not implemented",
// so these few System.Data.OleDb classes wrap Mono.Data.Sqlite and read the database from the SQLite
// file named by "Data Source=" in the connection string. Only the members the project uses exist.
// "?" parameters bind by position. Once per process, the Access functions Rnd(x), timer() and len(s)
// are registered as SQLite functions, and columns declared REAL are read as Double (Access's type),
// not as Mono.Data.Sqlite's Single. Build with -r:/usr/lib/mono/4.5/Mono.Data.Sqlite.dll.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Reflection;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        internal readonly SqliteConnection Inner;

        public OleDbConnection(string connectionString)
        {
            SqliteSetup.Once();
            var keys = new DbConnectionStringBuilder { ConnectionString = connectionString };
            object path;
            if (!keys.TryGetValue("Data Source", out path) || string.IsNullOrEmpty(path as string))
                throw new ArgumentException("The connection string has no Data Source.", "connectionString");
            // Jet does not create a missing database, so neither does this.
            var sqlite = new SqliteConnectionStringBuilder { DataSource = (string)path, FailIfMissing = true };
            Inner = new SqliteConnection(sqlite.ConnectionString);
        }

        public ConnectionState State { get { return Inner.State; } }

        public void Open()
        {
            Inner.Open();
            try
            {
                // SQLite reads the file lazily; touch it now so a file that is not a database fails at Open().
                using (var check = new SqliteCommand("select count(*) from sqlite_master", Inner))
                    check.ExecuteScalar();
            }
            catch
            {
                Inner.Close();
                throw;
            }
        }

        public void Close() { Inner.Close(); }

        public void Dispose() { Inner.Dispose(); }
    }

    public class OleDbParameterCollection
    {
        internal readonly List<object> Values = new List<object>();

        // Jet binds "?" placeholders by position; the name is ignored.
        public void AddWithValue(string name, object value) { Values.Add(value ?? DBNull.Value); }
    }

    public class OleDbCommand : IDisposable
    {
        private readonly string sql;
        private readonly OleDbConnection connection;

        public OleDbCommand(string sql, OleDbConnection connection)
        {
            this.sql = sql;
            this.connection = connection;
            Parameters = new OleDbParameterCollection();
        }

        public OleDbParameterCollection Parameters { get; private set; }

        // A fresh SqliteCommand per call, disposed at once, so no statement outlives the call.
        internal SqliteCommand CreateInner()
        {
            var cmd = new SqliteCommand(sql, connection.Inner);
            foreach (object value in Parameters.Values)
            {
                var p = new SqliteParameter();   // unnamed: bound to the next "?"
                p.Value = value;
                cmd.Parameters.Add(p);
            }
            return cmd;
        }

        public int ExecuteNonQuery()
        {
            using (var cmd = CreateInner()) return cmd.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            using (var cmd = CreateInner()) return cmd.ExecuteScalar();
        }

        public void Dispose() { }
    }

    public class OleDbDataAdapter : IDisposable
    {
        private readonly OleDbCommand command;

        public OleDbDataAdapter(string sql, OleDbConnection connection) : this(new OleDbCommand(sql, connection)) { }

        public OleDbDataAdapter(OleDbCommand command) { this.command = command; }

        public int Fill(DataTable table)
        {
            using (var cmd = command.CreateInner())
            using (var adapter = new SqliteDataAdapter(cmd))
                return adapter.Fill(table);   // opens and closes the connection itself if it is closed
        }

        public int Fill(DataSet dataSet)
        {
            using (var cmd = command.CreateInner())
            using (var adapter = new SqliteDataAdapter(cmd))
                return adapter.Fill(dataSet);   // one table, named "Table"
        }

        public void Dispose() { }
    }

    internal static class SqliteSetup
    {
        private static readonly object Gate = new object();
        private static bool done;
        internal static readonly Random Random = new Random();

        internal static void Once()
        {
            lock (Gate)
            {
                if (done) return;
                done = true;
                // The Access (VBA) functions used in the project's SQL.
                SqliteFunction.RegisterFunction(typeof(RndFunction));
                SqliteFunction.RegisterFunction(typeof(TimerFunction));
                SqliteFunction.RegisterFunction(typeof(LenFunction));
                ReadRealAsDouble();
            }
        }

        // Mono.Data.Sqlite maps the declared type REAL to DbType.Single, so a filled column would be
        // System.Single and lose digits. Its private table of declared type names says so; change that
        // entry to DbType.Double. If the table is not found, REAL columns stay Single.
        private static void ReadRealAsDouble()
        {
            const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
            Type convert = typeof(SqliteConnection).Assembly.GetType("Mono.Data.Sqlite.SqliteConvert");
            FieldInfo table = convert == null ? null : convert.GetField("_typeNames", Any);
            Array names = table == null ? null : table.GetValue(null) as Array;
            if (names == null) return;
            for (int i = 0; i < names.Length; i++)
            {
                object entry = names.GetValue(i);   // a boxed SQLiteTypeNames { typeName, dataType }
                FieldInfo name = entry.GetType().GetField("typeName", Any);
                FieldInfo type = entry.GetType().GetField("dataType", Any);
                if (name == null || type == null || (string)name.GetValue(entry) != "REAL") continue;
                type.SetValue(entry, DbType.Double);
                names.SetValue(entry, i);
            }
        }
    }

    // Rnd(x): a new random double in [0,1) on every call (the argument is ignored).
    [SqliteFunction(Name = "Rnd", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal sealed class RndFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            lock (SqliteSetup.Random) return SqliteSetup.Random.NextDouble();
        }
    }

    // timer(): seconds since midnight, as a double.
    [SqliteFunction(Name = "timer", Arguments = 0, FuncType = FunctionType.Scalar)]
    internal sealed class TimerFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            return DateTime.Now.TimeOfDay.TotalSeconds;
        }
    }

    // len(s): the length of s in characters; NULL gives NULL.
    [SqliteFunction(Name = "len", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal sealed class LenFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            object s = args[0];
            if (s == null || s is DBNull) return DBNull.Value;
            byte[] bytes = s as byte[];
            if (bytes != null) return bytes.Length;
            return Convert.ToString(s, CultureInfo.InvariantCulture).Length;
        }
    }
}
