/*
 * Holds the preview's score panels and moves labels back to their saved positions.
 */
using System.Collections.Generic;
using MyProject;

namespace MyWinformControl
{
    /// <summary>
    /// 布局工具（MyModule.toolbar）：记住预览中的分数面板，按保存的位置重新排列标签
    /// </summary>
    public class UserToolBar
    {
        public List<Control_Score> listscore;

        public void ChangeLoc(List<Control_Biaoqian> list)
        {
            foreach (Control_Biaoqian c in list)
            {
                // Reads left or top plus xuhao, e.g. left2, with the current value as the default.
                c.Left = Class_Function.ReadIniInt(c.StrSign, "left" + c.xuhao, c.Left.ToString());
                c.Top = Class_Function.ReadIniInt(c.StrSign, "top" + c.xuhao, c.Top.ToString());
            }
        }
    }
}
