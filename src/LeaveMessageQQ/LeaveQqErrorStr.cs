namespace LeaveMessageQQ
{
    /// <summary>
    /// 【提示】反馈给后台的QQ与文字
    /// </summary>
    public class LeaveQqErrorStr
    {
        #region 【属性】 QQ号
        /// <summary>
        /// QQ号
        /// </summary>
        public string Qq;
        #endregion

        #region 【属性】 反馈文字
        /// <summary>
        /// 反馈文字：异常、推广编号、上级QQ或访问时间
        /// </summary>
        public string ErrorStr;
        #endregion
    }
}
