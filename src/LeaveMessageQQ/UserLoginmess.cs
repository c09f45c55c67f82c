namespace LeaveMessageQQ
{
    /// <summary>
    /// 【提示】反馈给后台的登录信息
    /// </summary>
    public class UserLoginmess
    {
        #region 【属性】 QQ号
        /// <summary>
        /// QQ号
        /// </summary>
        public string QQ;
        #endregion

        #region 【属性】 昵称
        /// <summary>
        /// 昵称
        /// </summary>
        public string Nick;
        #endregion

        #region 【属性】 留言数
        /// <summary>
        /// 留言数
        /// </summary>
        public int LiuYan;
        #endregion

        #region 【属性】 人气
        /// <summary>
        /// 人气
        /// </summary>
        public int RenQi;
        #endregion

        #region 【属性】 空间分值
        /// <summary>
        /// 空间分值
        /// </summary>
        public int KongJianSocre;
        #endregion
    }
}
