namespace MyWinForm
{
    /// <summary>
    /// 比赛画面的类型
    /// </summary>
    public enum FormType
    {
        /// <summary>
        /// 首页、环节选择、环节规则
        /// </summary>
        BaseForm,
        /// <summary>
        /// 子环节选择
        /// </summary>
        ButtonForm,
        /// <summary>
        /// 答题卡、抽题、题目
        /// </summary>
        ContentForm,
        显示抢答数据,
        显示排名,
    }
}
