using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;
using LeaveMessageQQ.postDate;

namespace LeaveMessageQQ
{
    /// <summary>
    /// 【提示】后台服务器的客户端，每次调用使用一个TCP连接。
    /// 数据帧：Int32类型，Int32字节数，UTF-8内容
    /// </summary>
    public class ClientConnect
    {
        #region 【字段】 唯一实例
        /// <summary>
        /// 唯一实例
        /// </summary>
        private static ClientConnect _instance;

        /// <summary>
        /// 实例锁
        /// </summary>
        private static readonly object _lock = new object();
        #endregion

        #region 【字段】 服务器地址
        /// <summary>
        /// 服务器IP，取自配置ServerIp
        /// </summary>
        private readonly string _serverIp;

        /// <summary>
        /// 服务器端口，取自配置ServerPort
        /// </summary>
        private readonly int _serverPort;
        #endregion

        #region 【事件】 收到服务器应答
        /// <summary>
        /// 收到服务器应答（send发出的请求）
        /// </summary>
        public event CallbackEventArgsHandler Callback;
        #endregion

        /// <summary>
        /// 【构造函数】 读取服务器地址
        /// </summary>
        private ClientConnect()
        {
            _serverIp = LeaveMessageCommonFun.GetAppSetting("ServerIp");
            _serverPort = Convert.ToInt32(LeaveMessageCommonFun.GetAppSetting("ServerPort"));
        }

        #region 【方法】 获取唯一实例
        /// <summary>
        /// 获取唯一实例
        /// </summary>
        /// <returns>实例</returns>
        public static ClientConnect GetInstance()
        {
            lock (_lock)
            {
                if (_instance == null)
                    _instance = new ClientConnect();
                return _instance;
            }
        }
        #endregion

        #region 【方法】 对象转JSON
        /// <summary>
        /// 对象的公共字段和属性转为JSON文字
        /// </summary>
        /// <param name="obj">对象</param>
        /// <returns>JSON文字</returns>
        public static string JsonSerializerUser<T>(T obj)
        {
            return new JavaScriptSerializer().Serialize(obj);
        }
        #endregion

        #region 【方法】 后台线程发送，应答通过Callback事件返回
        /// <summary>
        /// 在后台线程发送，服务器有应答时触发Callback事件
        /// </summary>
        /// <param name="text">内容</param>
        /// <param name="type">类型</param>
        public void send(string text, int type)
        {
            Thread thread = new Thread(() =>
            {
                int answerType;
                byte[] answer = Exchange(text, type, true, out answerType);
                CallbackEventArgsHandler handler = Callback;
                if (answer != null && handler != null)
                {
                    CallbackEventArgs e = new CallbackEventArgs();
                    e.ReceiveByte = answer;
                    e.ReceiveMessage = Common.ChangeString(answer);
                    e.Typelong = answerType;
                    handler(this, e);
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }
        #endregion

        #region 【方法】 发送，不等应答
        /// <summary>
        /// 在当前线程发送，不等应答
        /// </summary>
        /// <param name="text">内容</param>
        /// <param name="type">类型</param>
        public void sendNO(string text, int type)
        {
            int answerType;
            Exchange(text, type, false, out answerType);
        }
        #endregion

        #region 【方法】 发送并等待应答
        /// <summary>
        /// 在当前线程发送并等待应答
        /// </summary>
        /// <param name="text">内容</param>
        /// <param name="type">类型</param>
        /// <param name="key">应答的类型</param>
        /// <returns>应答内容；连不上、无应答或超时为null</returns>
        public byte[] sendNoThread(string text, int type, string key)
        {
            int answerType;
            byte[] answer = Exchange(text, type, true, out answerType);
            if (answer != null && answerType.ToString() == key)
                return answer;
            return null;
        }
        #endregion

        #region 【方法】 一次连接：发送一帧，读取应答帧
        /// <summary>
        /// 一次连接：发送一帧，需要时读取应答帧；失败写日志
        /// </summary>
        /// <param name="text">内容</param>
        /// <param name="type">类型</param>
        /// <param name="wait">是否读取应答</param>
        /// <param name="answerType">应答的类型</param>
        /// <returns>应答内容；没有时为null</returns>
        private byte[] Exchange(string text, int type, bool wait, out int answerType)
        {
            answerType = 0;
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    client.Connect(_serverIp, _serverPort);
                    NetworkStream stream = client.GetStream();
                    stream.ReadTimeout = 5000;
                    byte[] payload = Encoding.UTF8.GetBytes(text ?? "");
                    BinaryWriter writer = new BinaryWriter(stream);
                    writer.Write(type);
                    writer.Write(payload.Length);
                    writer.Write(payload);
                    writer.Flush();
                    if (!wait)
                        return null;
                    BinaryReader reader = new BinaryReader(stream);
                    answerType = reader.ReadInt32();
                    return reader.ReadBytes(reader.ReadInt32());
                }
            }
            catch (EndOfStreamException)
            {
                // 服务器关闭连接，没有应答
                return null;
            }
            catch (Exception ex)
            {
                LeaveMessageCommonFun.WriteLog("后台通信失败 " + type + " " + ex.Message);
                return null;
            }
        }
        #endregion
    }
}
