/*
 * Tests static helpers of Class_Function against the fixture's database and plain WinForms
 * controls. CreateTree builds the round tree from 系统设置 rows, guided by the 子环节 flag in 环节设置.
 * SetPublicData copies one round row into MyModule's statics. Bool_Dec filters key presses, and
 * byteToHexStr and strToHexByte convert between bytes and hex text.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MyProject;
using Xunit;
using static MyProject.Class_Function;

namespace KnowledgeContest.Tests
{
    public class RoundsTests : Fixture
    {
        /// <summary>
        /// Renders each node as Text#Tag, recursing into children inside parentheses. For example,
        /// 抢答题 tagged 2 with two children gives 抢答题#2(抢答A#2 抢答B#4).
        /// </summary>
        private static string Shape(TreeNodeCollection nodes)
        {
            return string.Join(" ", nodes.Cast<TreeNode>().Select(n =>
                n.Text + "#" + n.Tag + (n.Nodes.Count > 0 ? "(" + Shape(n.Nodes) + ")" : "")));
        }

        [Fact]
        public void CreateTreeMakesParentsOfRoundsWithSubRoundsAndLeavesOfTheRest()
        {
            Sql("insert into 环节设置 (名称, 子环节) values ('必答题', 0), ('抢答题', 1)");
            Sql("insert into 系统设置 (id, 环节名称, 名称) values (1, '必答题', '必答题'), (2, '抢答题', '抢答A'), " +
                "(3, '', '空'), (4, '抢答题', '抢答B'), (5, '风险题', '风险题')");
            var tree = new TreeView();

            CreateTree(Mc.getDataTable("select * from 系统设置 order by id"), tree);

            // 抢答题 has 子环节 = 1, so its rows become children of one parent tagged with the first
            // child's id, 2. 必答题 and 风险题 stay leaves, and row 3, with an empty 环节名称, is left out.
            Assert.Equal("必答题#1 抢答题#2(抢答A#2 抢答B#4) 风险题#5", Shape(tree.Nodes));

            Sql("insert into 系统设置 (id, 环节名称, 名称) values (6, '必答题', '又一个'), (7, '加时题', '加时题')");
            var again = new TreeView();
            var messages = Dialogs.Answer(() =>
                CreateTree(Mc.getDataTable("select * from 系统设置 order by id"), again));
            // A second row for the leaf round 必答题 plus a new 加时题 row produce exactly one message,
            // and neither new row enters the tree.
            Assert.Single(messages);
            Assert.Equal("必答题#1 抢答题#2(抢答A#2 抢答B#4) 风险题#5", Shape(again.Nodes));
        }

        [Fact]
        public void SetPublicDataCopiesARoundRowAndFillsEmptyCellsWithDefaults()
        {
            Sql("insert into 系统设置 (id, 名称, 是否随机, 是否显示答题卡, 是否倒计时, 抢答, 分值, 是否提示, 是否透明, 抢答模式, " +
                "是否立即倒计时, 抽题, 每行个数, 时间, 计时模式) values (1, '抢答A', 1, 0, 1, 1, 12.5, 1, 0, NULL, 1, 1, NULL, NULL, NULL)");
            Sql("insert into 系统设置 (id, 名称, 是否倒计时, 抢答, 抢答模式, 每行个数, 时间, 计时模式) values (2, '必答', 0, 0, 2, 4, 45, 2)");

            SetPublicData(Mc.getDataRow("select * from 系统设置 where id=1", "系统设置"));

            Assert.Equal("抢答A", MyModule.Str_childhuanjiename);
            // The expected flags follow the row's 1/0 columns in order, so 是否透明 = 0 gives
            // bool_back false.
            Assert.Equal(new[] { true, false, true, true, true, false, true, true },
                new[] { MyModule.bool_rand, MyModule.bool_choose, MyModule.bool_time, MyModule.bool_respond,
                        MyModule.bool_tishi, MyModule.bool_back, MyModule.bool_respondtime, MyModule.bool_chou });
            Assert.Equal(12.5, MyModule.dou_fz);
            // Row 1 leaves 抢答模式, 每行个数, 时间 and 计时模式 NULL, which come out as 3, 5, 30 and 1.
            Assert.Equal(3, MyModule.int_respondstyle);
            Assert.Equal(5m, MyModule.dec_pergeshu);
            Assert.Equal(30, MyModule.int_time);
            Assert.Equal(1, MyModule.int_timestyle);

            SetPublicData(Mc.getDataRow("select * from 系统设置 where id=2", "系统设置"));

            // Row 2 has its own 2, 4, 45 and 2, yet only 每行个数 is expected to change. The others
            // keep 3, 30 and 1.
            Assert.Equal(4m, MyModule.dec_pergeshu);
            Assert.Equal(3, MyModule.int_respondstyle);
            Assert.Equal(30, MyModule.int_time);
            Assert.Equal(1, MyModule.int_timestyle);
        }

        [Fact]
        public void BoolDecLetsOnlyDigitsBackspaceAndOneDotIntoAScoreBox()
        {
            // Returns e.Handled, which is true when Bool_Dec drops the key.
            Func<string, char, bool> refused = (text, key) =>
            {
                var e = new KeyPressEventArgs(key);
                Bool_Dec(new TextBox { Text = text }, e);
                return e.Handled;
            };

            Assert.False(refused("", '7'));
            Assert.False(refused("12", '\b'));
            Assert.True(refused("12", 'a'));
            Assert.True(refused("12", '-'));
            // A dot is refused in an empty box and in one that already has a dot: '3' accepts it,
            // '3.5' does not.
            Assert.True(refused("", '.'));
            Assert.False(refused("3", '.'));
            Assert.True(refused("3.5", '.'));
        }

        [Fact]
        public void HexTextAndBytesConvertBothWays()
        {
            byte[] png = Png(2, 2);

            // Each byte becomes two uppercase digits, and null becomes "". Parsing skips spaces
            // and accepts lowercase, and an odd digit count such as ABC throws FormatException.
            Assert.Equal("0AFF", byteToHexStr(new byte[] { 10, 255 }));
            Assert.Equal("", byteToHexStr(null));
            Assert.Equal(new byte[] { 10, 255 }, strToHexByte("0A ff"));
            Assert.Equal(png, strToHexByte(byteToHexStr(png)));
            Assert.Throws<FormatException>(() => strToHexByte("ABC"));
        }
    }
}
