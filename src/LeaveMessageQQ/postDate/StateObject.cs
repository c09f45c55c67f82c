namespace LeaveMessageQQ.postDate
{
    /// <summary>
    /// 请求的状态对象
    /// </summary>
    public class StateObject
    {
    }
}
