// 示例：宿主程序的部分，只演示宿主如何调用本库，不是主窗口。
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using Framework.Utility;
using LeaveMessageQQ;

namespace Example
{
    /// <summary>
    /// 示例程序：Example.exe QQ COOKIE SPACETITLE SCORE
    /// </summary>
    static class Program
    {
        /// <summary>
        /// 先注册嵌入的Dll，再调用用到它们的方法
        /// </summary>
        static void Main(string[] args)
        {
            LoadResourceDll.RegistDLLS();
            Run(args);
        }

        /// <summary>
        /// 宿主的部分：保存设置、当前用户、留言、后台通知
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void Run(string[] args)
        {
            string qq = args[0];

            SettingMode setting = new SettingMode();
            setting.QQ = qq;
            setting.PassWord = SecurityHelper.GetStringMD5("password");
            string dir = AppDomain.CurrentDomain.BaseDirectory + "Setting\\" + qq;
            string file = dir + "\\setting.bin";
            Tools.CreateDir(dir);
            Tools.BinarySerializer(setting, file);
            SettingMode loaded = Tools.BinaryDeserialize<SettingMode>(file);
            Console.WriteLine("设置: QQ " + loaded.QQ + ", 密码MD5 " + loaded.PassWord);
            Console.WriteLine("设置文件MD5: " + SecurityHelper.GetMD5(file));

            LeaveMessageCommonFun.LoginLocal.UserQq = qq;
            LeaveMessageCommonFun.LoginLocal.Cookie = args[1];
            LeaveMessageCommonFun.LoginLocal.NickName = args[2];
            Console.WriteLine("用户: " + LeaveMessageCommonFun.LoginLocal.UserQq);
            Console.WriteLine("g_tk: " + LeaveMessageCommonFun.LoginLocal.GTk);
            Console.WriteLine("昵称: " + LeaveMessageCommonFun.LoginLocal.NickName);
            Console.WriteLine("头像: " + LeaveMessageCommonFun.LoginLocal.UserImage);

            Message message = new Message();
            message.LeaveQq = qq;
            message.LeaveContent = LeveMessStr.GetMessList();
            Console.WriteLine("留言: " + message.LeaveContent);

            AutoResetEvent answered = new AutoResetEvent(false);
            ClientConnect.GetInstance().Callback += (sender, e) =>
            {
                Console.WriteLine("积分应答 " + e.Typelong + ": " + e.ReceiveMessage);
                answered.Set();
            };
            TLBACK.BackUserLogin(qq);
            answered.WaitOne(3000);
            TLBACK.BackGetUserScore(qq, "10000");
            answered.WaitOne(3000);

            Console.WriteLine("签到: " + TLBACK.BackSign());
            Console.WriteLine("签到: " + TLBACK.BackSign());
            QQTask task = new QQTask();
            task.Qq = qq;
            task.Score = int.Parse(args[3]);
            Console.WriteLine("兑换: " + TLBACK.BackDuiHuanScore(task));

            TLBACK.BackAddTime();
            LeaveMessageCommonFun.LoginInfo.LastDatetimestr = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            TLBACK.BackLastVistTime();
            TLBACK.BackLoginMessageLogin();
            TLBACK.BackUserLog("示例异常", qq);
            // BackUserLog在后台线程发送
            Thread.Sleep(500);
            Console.WriteLine("已发送: 分享、最后访问、登录信息、异常");
        }
    }
}
