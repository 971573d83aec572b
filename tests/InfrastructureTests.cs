/*
 * Checks the MyModule query helpers against the freshly made database and against a file that is
 * not a database, checks that MyClass.boolConnect answers false when no server listens, and checks
 * that DestroyTimer on a MyTimer that never started leaves ID at 0.
 */
using System.IO;
using MyProject;
using Xunit;

namespace KnowledgeContest.Tests
{
    public class InfrastructureTests : Fixture
    {
        [Fact]
        public void MyModuleQueriesTheDatabaseMadeFromTheSchemaAndFailsOnAFileThatIsNotOne()
        {
            // The database made from the schema holds 20 rows in 背景图片.
            Assert.Equal(20, Mc.getDataTable("select * from 背景图片").Rows.Count);
            Assert.Equal("题目", Mc.getsqldata("select 备注 from 背景图片 where id=6"));
            // getsqldata gives "" when no row matches, while getDataRow gives null in the same
            // case.
            Assert.Equal("", Mc.getsqldata("select 备注 from 背景图片 where id=99"));
            var row = Mc.getDataRow("select * from 背景图片 where id=2", "背景图片");
            Assert.Equal("默认背景", row["备注"]);
            Assert.Equal("背景图片", row.Table.TableName);
            Assert.Null(Mc.getDataRow("select * from 背景图片 where id=99", "背景图片"));
            Assert.Equal(new[] { 1, 2, 3 }, Mc.getListString<int>("select id from 背景图片 where id<4 order by id", "id"));

            // Overwriting the database file makes the next query fail with SQLite's "not a
            // database" error.
            File.WriteAllText(Db, "this file holds plain text and no SQLite database at all, not even a header");
            Assert.Contains("not a database", Assert.ThrowsAny<System.Exception>(() => Mc.getsqldata("select 1")).Message);
        }

        [Fact]
        public void BoolConnectIsFalseWhenNoServerListens()
        {
            string fixedAddress = MyClass.M_str_sqlcon;
            // Port 9 on the loopback address has no server in the test setup, and Connect
            // Timeout=1 keeps the failing attempt short.
            MyClass.M_str_sqlcon = "Data Source=127.0.0.1,9;Database=Examsystem;User id=sa;PWD=x;Connect Timeout=1";
            try
            {
                Assert.False(new MyClass().boolConnect());
            }
            finally
            {
                // The static connection string is put back even if the assertion fails, so later
                // tests see the original value.
                MyClass.M_str_sqlcon = fixedAddress;
            }
        }

        [Fact]
        public void DestroyTimerWithoutATimerDoesNothing()
        {
            var timer = new MyTimer(10);

            timer.DestroyTimer();

            Assert.Equal(0, timer.ID);
        }
    }
}
