using System.Text;

namespace LeaveMessageQQ.postDate
{
    /// <summary>
    /// 公用方法
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// 字节转为UTF-8文字
        /// </summary>
        /// <param name="bytes">字节</param>
        /// <returns>文字</returns>
        public static string ChangeString(byte[] bytes)
        {
            return Encoding.UTF8.GetString(bytes);
        }
    }
}
