/*
 * Builds Control_Time panels from team row 3, runs their private timer tick by reflection, and
 * checks the name, the mm:ss time and where the panel places itself. A panel built after the 计时器
 * settings are written takes them, while one built earlier keeps its default place. Font and
 * colour menu items are answered through Dialogs, and a panel built afterwards must start with
 * what was saved.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using MyProject;
using Xunit;
using static MyProject.Class_Function;

namespace KnowledgeContest.Tests
{
    public class ControlTimeTests : Fixture
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        private Control_Time Team(int xuhao)
        {
            // Always team row 3; xuhao sets the panel's position number.
            return new Control_Time(Mc.getDataRow("select * from 代表队信息 where id=3", "代表队信息"), xuhao);
        }

        [Fact]
        public void ControlTimeShowsTheTeamPlacesItselfAndCountsMinutesAndSeconds()
        {
            Sql("insert into 代表队信息 (id, 名称) values (3, '三队')");
            Control_Time beside = Team(2);
            // Written after beside is built, so only placed reads these settings.
            WriteIni("计时器", "left1", "2000");
            WriteIni("计时器", "top1", "-4");
            WriteIni("计时器", "width", "1500");
            WriteIni("计时器", "height", "50");
            Control_Time placed = Team(1);
            MethodInfo tick = typeof(Control_Time).GetMethod("timer1_Tick", Private);

            // Each tick adds one second: 60 ticks give "01:00", checked before the 61st, which
            // gives "01:01".
            for (int i = 0; i < 61; i++)
            {
                if (i == 60) Assert.Equal("01:00", placed.tb_score.Text);
                tick.Invoke(placed, new object[] { placed.timer1, EventArgs.Empty });
            }

            Assert.Equal("三队", placed.Lb_Name.Text);
            Assert.Equal(3, placed.ID);
            Assert.Equal("00:00", beside.tb_score.Text);
            // Without saved settings, panel 2 sits at x = 2 * its width, y = 0.
            Assert.Equal(new Point(beside.Width * 2, 0), beside.Location);
            // Saved left 2000, top -4 and width 1500 come out as (342, 0, 1024, 50): top is raised
            // to 0, width is cut to 1024, and the panel ends at x = 342 + 1024 = 1366.
            Assert.Equal(new Rectangle(342, 0, 1024, 50), placed.Bounds);
            Assert.Equal("01:01", placed.tb_score.Text);
        }

        [Fact]
        public void ControlTimeMenuItemsSaveTheFontAndColourItStartsWith()
        {
            Sql("insert into 代表队信息 (id, 名称) values (3, '三队')");
            Control_Time timer = Team(0);
            var nameFont = new Font("DejaVu Serif", 20, FontStyle.Italic);
            var timeFont = new Font("DejaVu Sans", 16, FontStyle.Bold);
            // Clicks the named menu item and answers the dialog it opens with font f or colour c.
            Action<string, Font, Color?> click = (item, f, c) => Dialogs.Answer(
                () => ((ToolStripMenuItem)typeof(Control_Time).GetField(item, Private).GetValue(timer)).PerformClick(), font: f, color: c);

            click("设置姓名字体ToolStripMenuItem", nameFont, null);
            click("设置姓名颜色ToolStripMenuItem", null, Color.Red);
            click("设置时间字体ToolStripMenuItem", timeFont, null);
            click("设置时间颜色ToolStripMenuItem", null, Color.Blue);
            // A fresh panel must start with the chosen fonts and colours, so the menu items must
            // have saved them.
            Control_Time next = Team(0);

            Assert.Equal(nameFont, next.Lb_Name.Font);
            Assert.Equal(Color.Red, next.Lb_Name.ForeColor);
            Assert.Equal(timeFont, next.tb_score.Font);
            Assert.Equal(Color.Blue, next.tb_score.ForeColor);
        }
    }
}
