namespace KnowledgeContest
{
    /// <summary>
    /// 发送给答题终端的消息类型
    /// </summary>
    public enum DataType
    {
        unknown,
        subject,
        showanswer,
        start,
        stop,
    }
}
