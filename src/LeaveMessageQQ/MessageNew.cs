namespace LeaveMessageQQ
{
    /// <summary>
    /// 【提示】说说动态
    /// </summary>
    public class MessageNew
    {
    }
}
