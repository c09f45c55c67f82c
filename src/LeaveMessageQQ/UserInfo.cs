namespace LeaveMessageQQ
{
    /// <summary>
    /// 获取的用户资料
    /// </summary>
    public class UserInfo
    {
        #region 【动态用户属性-截取-信息完整性】 人气
        /// <summary>
        /// 人气
        /// </summary>
        public int StartRenqi;
        /// <summary>
        /// 人气
        /// </summary>
        public int EndRenqi;
        #endregion
        #region 【动态用户属性-截取-信息完整性】 主页点赞数目
        /// <summary>
        /// 主页点赞数目
        /// </summary>
        public int StartZhuyeZan;
        /// <summary>
        /// 主页点赞数目
        /// </summary>
        public int EndZhuyeZan;
        #endregion
        #region 【动态用户属性-截取-信息完整性】 留言数
        /// <summary>
        /// 留言数
        /// </summary>
        public int StartLiuYan;
        /// <summary>
        /// 留言数
        /// </summary>
        public int EndLiuYan;
        #endregion

        #region 【动态用户属性】 总访问量
        /// <summary>
        /// 总访问量
        /// </summary>
        public string Totalcount = "0";
        #endregion

        #region 【动态用户属性】 勋章 = 日月星辰 阳光
        /// <summary>
        /// 勋章 = 日月星辰 阳光
        /// </summary>
        public string iSun = "0";
        #endregion

        #region 【动态用户属性】 勋章 = 日月星辰 月亮
        /// <summary>
        /// 勋章 = 日月星辰 月亮
        /// </summary>
        public string iLove = "0";
        #endregion

        #region 【动态用户属性】 勋章 = 日月星辰 星星
        /// <summary>
        /// 勋章 = 日月星辰 星星
        /// </summary>
        public string iNutri = "0";
        #endregion

        #region 【动态用户属性】 勋章 = 日月星辰 云朵
        /// <summary>
        /// 勋章 = 日月星辰 云朵
        /// </summary>
        public string iRain = "0";
        #endregion

        #region 【动态用户属性】 留言数
        /// <summary>
        /// 留言数
        /// </summary>
        public string LeaveNum = "0";
        #endregion

        #region 【动态用户属性】 等级
        /// <summary>
        /// 等级
        /// </summary>
        public string LV = "0";
        #endregion

        #region 【动态用户属性】 空间分值
        /// <summary>
        /// 空间分值
        /// </summary>
        public string SpaceScore = "0";
        #endregion

        #region 【动态用户属性】 QQ号
        /// <summary>
        /// QQ号-临时使用
        /// </summary>
        public string Qq = "--";
        #endregion

        #region 【动态用户属性】 最后写入Say列表的时间
        /// <summary>
        /// Stays null until assigned. The other text counts in this class start as "0" and Qq as
        /// "--", so they have something to display before data arrives.
        /// </summary>
        public string LastDatetimestr;
        #endregion
    }
}
