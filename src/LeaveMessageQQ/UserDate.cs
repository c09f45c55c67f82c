/*
 * Holds one QQ user's counters, cookie and profile data, and derives some values lazily from other
 * fields. GTk is computed from Cookie on its first non-empty read and then cached, so changing
 * Cookie later does not refresh it. Every read of UserQq parses the stored text into the public
 * uQq field as a side effect. NickName cleans the raw nickname once and caches the result in
 * TrueName.
 */
using System;
using System.Collections.Generic;

namespace LeaveMessageQQ
{
    /// <summary>
    /// 【提示】当前QQ用户实体
    /// </summary>
    public class UserDate
    {
 
        #region 【字段】 头像路径
        /// <summary>
        /// 头像路径
        /// </summary>
        private const string _heardImage = "http://qlogo2.store.qq.com/qzone/{0}/{0}/100";
        #endregion

        #region 【动态用户信息-所有】   动态-可删除 评论数量
        public int LeaveNum;
        #endregion

        #region 【动态用户信息-所有】 送花数量
        /// <summary>
        /// 送花数量
        /// </summary>
        public int SpacePraise { get; set; }
        #endregion
        #region 【动态用户信息-所有】  动态评论点赞结果

        public int SpacePraiseNum;
        #endregion

        #region 【动态用户信息-所有】 点赞数量
        /// <summary>
        /// 点赞数量
        /// </summary>
        public int SpaceMessage { get; set; }
        #endregion

        #region 【动态用户信息-所有】   评论中心-投票-点赞
        public int SpaceSayPraiseNum;
        #endregion


        #region 【动态用户信息-所有】  交流中心最新说说
        /// <summary>
        /// 交流中心最新说说
        /// </summary>
        public string SpaceSay { get; set; }
        #endregion

        #region 【动态用户信息-所有】 交流中心最新说说-显示
        public int randomSay;
        #endregion

        #region 【动态用户信息-所有】  等级
        /// <summary>
        /// 等级
        /// </summary>
        public int Lv { get; set; }
        #endregion

        #region 【动态用户信息-所有】  日志数量
        /// <summary>
        /// 日志数量
        /// </summary>
        public string Spaceblig { get; set; }
        #endregion

        #region 【动态用户信息-所有】  当前用户Cookie
        /// <summary>
        /// 当前用户Cookie
        /// </summary>
        public string Cookie;
        #endregion

        #region 【动态用户信息-所有】 由Cookie计算出的g_tk校验值
        /// <summary>
        /// 由Cookie计算出的g_tk校验值
        /// </summary>
        private string _gTk;

        #region get---set 【动态用户信息-所有】由Cookie计算出的g_tk校验值
        /// <summary>
        /// 由Cookie计算出的g_tk校验值
        /// </summary>
        public string GTk
        {
            get
            {
                // While Cookie is empty nothing is computed or cached, so a later read tries again
                // once a cookie is set.
                if (string.IsNullOrEmpty(_gTk))
                {
                    if (!string.IsNullOrEmpty(Cookie))
                        _gTk = LeaveMessageCommonFun.KeyStringGet(Cookie);
                    return _gTk;
                }
                else
                    return _gTk;
            }
            set
            {
                
                // Assigning a value overrides the computed one, and assigning null or an empty
                // string lets the next read recompute it from Cookie.
                _gTk = value;
            }
        }
        #endregion




        /// <summary>
        /// This field is filled only by reading UserQq; it is 0 when the stored text is not a valid
        /// number.
        /// </summary>
        public long uQq;
        #endregion



        #region 【动态用户信息-所有】 用户QQ
        /// <summary>
        /// 用户qq
        /// </summary>
        private string _userQq;

        #region get---set 【动态用户信息-所有】 用户QQ
        /// <summary>
        /// 用户QQ
        /// </summary>
        public string UserQq
        {
            get
            {
                try
                {
                    // When the text does not parse, a log entry is written but the raw text is
                    // still returned.
                    if (!long.TryParse(_userQq, out uQq))
                        LeaveMessageCommonFun.WriteLog("错误qq" + _userQq);
                    return _userQq;
                }
                catch
                {
                    return "222222";
                }
            }
            set
            { _userQq = value; }
        }
        #endregion
        #endregion
        #region 【动态用户信息-所有】 用户头像路径 Get
        /// <summary>
        /// 用户头像路径
        /// </summary>
        public string UserImage
        {
            // The QQ number fills both {0} slots; for example 12345 gives
            // ".../qzone/12345/12345/100".
            get { return string.Format(_heardImage, this.UserQq); }
        }
        #endregion



        #region 【动态用户信息-所有】 用户昵称
        /// <summary>
        /// 用户昵称-临时使用
        /// </summary>
        private string _nickName;

        #region get---set 【动态用户信息-所有】 用户昵称
        /// <summary>
        /// 用户昵称-临时使用
        /// </summary>
        public string NickName
        {
            get
            {
                try
                {
                    // Once TrueName is set it wins, so later assignments to NickName no longer
                    // change what is returned.
                    if (!string.IsNullOrEmpty(this.TrueName))
                        return this.TrueName;
                    // Everything from the last "[" onward is dropped; for example "小明的空间 [xyz]"
                    // becomes "小明的空间", which the next step reduces to "小明". A name with no "[" or
                    // a null name throws here and ends in the catch.
                    string tmpNickName = _nickName.Substring(0, _nickName.LastIndexOf("[")).Trim();
                    if (tmpNickName.EndsWith("的空间"))
                        tmpNickName = tmpNickName.Substring(0, tmpNickName.Length - 3);
                    // This is a separate check because a name ending in "的QQ空间" does not end in
                    // "的空间"; its five characters are removed.
                    if (tmpNickName.EndsWith("的QQ空间"))
                        tmpNickName = tmpNickName.Substring(0, tmpNickName.Length - 5);
                    // The cleaned name is cached so the string work runs only once.
                    this.TrueName = tmpNickName;
                    return tmpNickName;
                }
                catch
                {
                    // A failed cleanup is not cached, so each later read tries again.
                    return "--";
                }
            }
            set
            { _nickName = value; }
        }
        #endregion
        #endregion

        #region 【动态用户信息-所有】 健康度
        /// <summary>
        /// 健康度
        /// </summary>
        public int Score = -1000;
        #endregion

        #region 【动态用户信息-所有】
        public List<MessageNew> QQsayList = new List<MessageNew>();
        #endregion


        /// <summary>
        /// 整理后的用户昵称
        /// </summary>
        public string TrueName = "";
    }
}
