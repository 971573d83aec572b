using System.Drawing;
using MyProject;
using Xunit;

namespace KnowledgeContest.Tests
{
    public class SettingsTests : Fixture
    {
        [Fact]
        public void WriteIniThenEveryReadOverloadGivesTheValueOrItsDefault()
        {
            Class_Function.WriteIni("题目环节一", "width", "300");
            Class_Function.WriteIni("备用", "height", "40");
            Assert.Equal("300", Class_Function.ReadIniStr("题目环节一", "width"));
            Assert.Equal("缺省", Class_Function.ReadIniStr("题目环节一", "none", "缺省"));
            Assert.Equal(300, Class_Function.ReadIniInt("题目环节一", "width", "5"));
            Assert.Equal(40, Class_Function.ReadIniInt("题目环节一", "height", "备用", 7));
            Assert.Equal(7, Class_Function.ReadIniInt("题目环节一", "left", "备用", 7));
        }
    }
}
