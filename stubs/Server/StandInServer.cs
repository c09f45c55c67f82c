// 替身：程序的后台服务器无法获得，这是一个在本机运行的小替身。
// 它在127.0.0.1上监听，按相同的数据帧（Int32类型，Int32字节数，UTF-8内容）收发，
// 每个QQ的状态存在内存中，应答由这些状态算出；每收到一条消息打印一行。
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;

namespace Server
{
    /// <summary>
    /// 【替身】后台服务器
    /// </summary>
    public class StandInServer : IDisposable
    {
        /// <summary>
        /// 一个QQ在后台的状态
        /// </summary>
        public class UserState
        {
            /// <summary>
            /// 推荐人：推广编号或上级QQ
            /// </summary>
            public string Referrer;

            /// <summary>
            /// 积分
            /// </summary>
            public int Score;

            /// <summary>
            /// 分享次数
            /// </summary>
            public int Shares;

            /// <summary>
            /// 最后签到的日期
            /// </summary>
            public DateTime SignDate;

            /// <summary>
            /// 登录信息（JSON）
            /// </summary>
            public string Login;

            /// <summary>
            /// 最后访问时间
            /// </summary>
            public string LastVisit;

            /// <summary>
            /// 反馈的异常
            /// </summary>
            public string Error;
        }

        /// <summary>
        /// 每个QQ的状态
        /// </summary>
        public readonly ConcurrentDictionary<string, UserState> Users = new ConcurrentDictionary<string, UserState>();

        /// <summary>
        /// 监听
        /// </summary>
        private readonly TcpListener _listener;

        /// <summary>
        /// 【构造函数】 在127.0.0.1:port上开始监听
        /// </summary>
        /// <param name="port">端口</param>
        public StandInServer(int port)
        {
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            Thread thread = new Thread(Listen);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Server.exe PORT
        /// </summary>
        public static void Main(string[] args)
        {
            new StandInServer(int.Parse(args[0]));
            Console.WriteLine("listening on 127.0.0.1:" + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// 停止监听
        /// </summary>
        public void Dispose()
        {
            _listener.Stop();
        }

        /// <summary>
        /// 逐个处理连接，直到停止监听
        /// </summary>
        private void Listen()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = _listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                using (client)
                {
                    try
                    {
                        NetworkStream stream = client.GetStream();
                        stream.ReadTimeout = 5000;
                        BinaryReader reader = new BinaryReader(stream);
                        int type = reader.ReadInt32();
                        string answer = Handle(type, Encoding.UTF8.GetString(reader.ReadBytes(reader.ReadInt32())));
                        if (answer != null)
                        {
                            byte[] payload = Encoding.UTF8.GetBytes(answer);
                            BinaryWriter writer = new BinaryWriter(stream);
                            writer.Write(type);
                            writer.Write(payload.Length);
                            writer.Write(payload);
                            writer.Flush();
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("error " + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// 处理一条消息，改变该QQ的状态
        /// </summary>
        /// <param name="type">类型</param>
        /// <param name="text">内容</param>
        /// <returns>应答；没有时为null</returns>
        private string Handle(int type, string text)
        {
            Dictionary<string, object> json = type == 104 || type == 108
                ? null : new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(text);
            string qq = json == null ? text : (string)(json.ContainsKey("Qq") ? json["Qq"] : json["QQ"]);
            UserState user = Users.GetOrAdd(qq, key => new UserState());
            string answer = null;
            string changed;
            switch (type)
            {
                case 103:
                    if (string.IsNullOrEmpty(user.Referrer))
                        user.Referrer = (string)json["ErrorStr"];
                    answer = user.Score.ToString();
                    changed = "referrer " + user.Referrer + ", score " + answer;
                    break;
                case 104:
                    user.Shares++;
                    changed = "shares " + user.Shares;
                    break;
                case 107:
                    int score = Convert.ToInt32(json["Score"]);
                    if (user.Score >= score)
                    {
                        user.Score -= score;
                        answer = "兑换成功，剩余积分 " + user.Score;
                    }
                    else
                        answer = "积分不足，当前积分 " + user.Score;
                    changed = answer;
                    break;
                case 108:
                    if (user.SignDate != DateTime.Today)
                    {
                        user.SignDate = DateTime.Today;
                        user.Score += 10;
                        answer = "签到成功，当前积分 " + user.Score;
                    }
                    else
                        answer = "今天已经签到，当前积分 " + user.Score;
                    changed = answer;
                    break;
                case 110:
                    user.Login = text;
                    changed = "login " + text;
                    break;
                case 111:
                    user.LastVisit = (string)json["ErrorStr"];
                    changed = "last visit " + user.LastVisit;
                    break;
                case 1007:
                    user.Error = (string)json["ErrorStr"];
                    changed = "error " + user.Error;
                    break;
                default:
                    changed = "unknown type";
                    break;
            }
            Console.WriteLine(type + " " + qq + " " + changed);
            return answer;
        }
    }
}
