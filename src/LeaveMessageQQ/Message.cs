/*
 * Holds the target QQ number and the text of one message, storing the text as given and returning
 * it URL-encoded as UTF-8 each time it is read.
 */
using System.Text;

namespace LeaveMessageQQ
{
    /// <summary>
    /// 【提示】留言内容
    /// </summary>
    public class Message
    {
        #region 【属性】 QQ号，不包括[@auth:]之类前缀
        /// <summary>
        /// QQ号，不包括[@auth:]之类前缀
        /// </summary>
        public string LeaveQq;
        #endregion


        #region 【属性/ 私有字段】留言内容
        /// <summary>
        /// 留言内容
        /// </summary>
        private string _leaveContent;

        #region 【属性】留言内容
        /// <summary>
        /// 留言内容
        /// </summary>
        public string LeaveContent
        {
            get
            {
                // The text is encoded on every read, not at set time; for example a space becomes
                // "+" and each Chinese character becomes its UTF-8 bytes written as %XX escapes.
                return
                    System.Web.HttpUtility.UrlEncode(_leaveContent, Encoding.GetEncoding("UTF-8"));
            }
            set
            { _leaveContent = value; }
        }
        #endregion
        #endregion
    }
}
