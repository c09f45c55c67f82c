using System;
using System.Configuration;
using System.IO;

namespace LeaveMessageQQ
{
    /// <summary>
    /// 【提示】公用方法与当前登录信息
    /// </summary>
    public static class LeaveMessageCommonFun
    {
        #region 【属性】 当前登录用户
        /// <summary>
        /// 当前登录用户
        /// </summary>
        public static UserDate LoginLocal = new UserDate();
        #endregion

        #region 【属性】 当前用户资料
        /// <summary>
        /// 当前用户资料
        /// </summary>
        public static UserInfo LoginInfo = new UserInfo();
        #endregion

        #region 【方法】 由Cookie计算g_tk校验值
        /// <summary>
        /// 由Cookie中的skey计算g_tk校验值
        /// </summary>
        /// <param name="cookie">Cookie</param>
        /// <returns>g_tk校验值</returns>
        public static string KeyStringGet(string cookie)
        {
            string skey = "";
            foreach (string part in cookie.Split(';'))
            {
                string item = part.Trim();
                if (item.StartsWith("skey="))
                    skey = item.Substring(5);
            }
            int hash = 5381;
            foreach (char c in skey)
            {
                hash += (hash << 5) + c;
            }
            return (hash & 0x7fffffff).ToString();
        }
        #endregion

        #region 【方法】 写日志
        /// <summary>
        /// 在程序目录的日志文件中追加一行：时间与文字
        /// </summary>
        /// <param name="text">文字</param>
        public static void WriteLog(string text)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log.txt");
            File.AppendAllText(path, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + text + Environment.NewLine);
        }
        #endregion

        #region 【方法】 推广编号
        /// <summary>
        /// 本程序的推广编号，取自配置ExtensionId，没有时为空
        /// </summary>
        /// <returns>推广编号</returns>
        public static string GetExtensionId()
        {
            return GetAppSetting("ExtensionId") ?? "";
        }
        #endregion

        #region 【方法】 读取配置
        /// <summary>
        /// 读取程序配置文件appSettings中的一项，没有时为null。
        /// 直接打开配置文件：Mono下用过System.Web后ConfigurationManager.AppSettings可能读不到它
        /// </summary>
        /// <param name="key">键</param>
        /// <returns>值</returns>
        internal static string GetAppSetting(string key)
        {
            KeyValueConfigurationElement setting =
                ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings[key];
            return setting == null ? null : setting.Value;
        }
        #endregion
    }
}
