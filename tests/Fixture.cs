using System;
using System.IO;
using System.Windows.Forms;
using MyProject;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace KnowledgeContest.Tests
{
    /// <summary>
    /// Each test gets a fresh config.ini and database beside the test host (Application.StartupPath),
    /// made from the shipped schema.sql, and removed again afterwards.
    /// </summary>
    public abstract class Fixture : IDisposable
    {
        protected static readonly string Dir = Application.StartupPath;
        protected static readonly string Ini = Path.Combine(Dir, "config.ini");
        protected readonly string Db = Path.Combine(Dir, "test.db");

        protected Fixture()
        {
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql"), Path.Combine(Dir, "schema.sql"), true);
            Clean();
            File.WriteAllText(Ini, "[系统设置]\nip地址=127.0.0.1\n");
            MyModule.DataFile = Db;
            MyModule.bool_start = false;
        }

        protected static MyModule Mc = new MyModule();

        protected void Sql(string sql, params object[] values)
        {
            Mc.getsqlcom(sql, values);
        }

        private void Clean()
        {
            foreach (string f in new[] { Ini, Db, Path.Combine(Dir, "error.ini"), Path.Combine(Dir, "log.txt") })
            {
                if (File.Exists(f)) File.Delete(f);
            }
        }

        public virtual void Dispose()
        {
            Clean();
        }
    }
}
