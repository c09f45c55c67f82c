using System;
using System.Collections.Generic;

namespace LeaveMessageQQ
{
    /// <summary>
    /// <title>站点设置类</title>
    /// </summary>
    [Serializable]
    public class SettingMode
    {
        #region 【管理员QQ空间属性】账号
        /// <summary>
        /// 账号
        /// </summary>
        public string UserName;
        #endregion

        #region 【管理员QQ空间属性】密码
        /// <summary>
        /// 密码
        /// </summary>
        public string PassWord;

        #endregion

        #region 【管理员QQ空间属性】是否保存密码
        /// <summary>
        /// 是否保存密码
        /// </summary>
        public bool IsSaveMima { get; set; }

        #endregion

        #region 【管理员QQ空间属性】自动登录
        /// <summary>
        /// 自动登录
        /// </summary>
        public bool IsAutoLogin { get; set; }
        #endregion
        #region 【管理员QQ空间属性】 上次登录账号
        /// <summary>
        /// 上次登录账号
        /// </summary>
        public string LoginUserName { get; set; }
        #endregion

        #region 【管理员QQ空间属性】 上次登录密码
        /// <summary>
        /// 上次登录密码
        /// </summary>
        public string LoginPassWord { get; set; }
        #endregion

        #region 【管理员QQ空间属性】 cookie列表
        /// <summary>
        /// cookie列表
        /// </summary>
        public List<string> cookieList = new List<string>();
        #endregion

        #region 【管理员QQ空间属性】 QQ
        /// <summary>
        /// QQ
        /// </summary>
        public string QQ;
        #endregion

        #region 【管理员QQ空间属性】 邮箱
        /// <summary>
        /// 邮箱
        /// </summary>
        public string Email;
        #endregion

        #region 【管理员QQ空间属性】 激活日期
        /// <summary>
        /// 激活日期
        /// </summary>
        public string EffectiveData;


        /// <summary>
        /// VIP级别
        /// </summary>
        public string VIPLevel;


        /// <summary>
        /// 临时存储的设置
        /// </summary>
        public string UserSetting;

        /// <summary>
        /// These members make up the saved settings. Renaming or retyping any of them changes the
        /// stored form, so earlier saved settings would no longer load into it.
        /// </summary>
        public string id;
        #endregion
    }
}
