/*
 * Label kinds; Control_Biaoqian stores one in its controlType property.
 */
namespace MyWinformControl
{
    /// <summary>
    /// 标签的类型，作为配置节名称的一部分
    /// </summary>
    public enum ControlType
    {
        Img,
        标签,
        题目,
        答案,
        题号,
        时间,
        提示,
    }
}
