namespace LeaveMessageQQ
{
    /// <summary>
    /// 【提示】积分兑换数据
    /// </summary>
    public class QQTask
    {
        #region 【属性】 QQ号
        /// <summary>
        /// QQ号
        /// </summary>
        public string Qq;
        #endregion

        #region 【属性】 兑换的积分
        /// <summary>
        /// 兑换的积分
        /// </summary>
        public int Score;
        #endregion
    }
}
