using System;
using System.IO;
using System.Threading;
using LeaveMessageQQ;
using LeaveMessageQQ.postDate;
using Server;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LeaveMessageQQ.Tests
{
    /// <summary>
    /// TLBACK 经 ClientConnect 发到后台替身
    /// </summary>
    public class BackendTests
    {
        private static readonly int Port = Convert.ToInt32(LeaveMessageCommonFun.GetAppSetting("ServerPort"));

        private static void WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 50 && !done(); i++)
                Thread.Sleep(100);
        }

        private static void Login(string qq)
        {
            LeaveMessageCommonFun.LoginLocal = new UserDate();
            LeaveMessageCommonFun.LoginLocal.UserQq = qq;
        }

        [Fact]
        public void UserLoginScoreReachesTheAnswerEvent()
        {
            using (StandInServer server = new StandInServer(Port))
            {
                CallbackEventArgs answer = null;
                ManualResetEvent got = new ManualResetEvent(false);
                CallbackEventArgsHandler handler = (sender, e) => { answer = e; got.Set(); };
                ClientConnect.GetInstance().Callback += handler;
                TLBACK.BackUserLogin("10001");
                got.WaitOne(5000);
                ClientConnect.GetInstance().Callback -= handler;

                Assert.Equal(103, answer.Typelong);
                Assert.Equal("0", answer.ReceiveMessage);
                Assert.Equal("tg001", server.Users["10001"].Referrer);
            }
        }

        [Fact]
        public void GetUserScoreRecordsTheParentQq()
        {
            using (StandInServer server = new StandInServer(Port))
            {
                TLBACK.BackGetUserScore("10002", "20002");
                WaitFor(() => server.Users.ContainsKey("10002"));
                Assert.Equal("20002", server.Users["10002"].Referrer);
            }
        }

        [Fact]
        public void SignAddsPointsOnceADay()
        {
            using (new StandInServer(Port))
            {
                Login("10003");
                Assert.Equal("签到成功，当前积分 10", TLBACK.BackSign());
                Assert.Equal("今天已经签到，当前积分 10", TLBACK.BackSign());
            }
        }

        [Fact]
        public void ExchangeTakesPointsOnlyWhenThereAreEnough()
        {
            using (new StandInServer(Port))
            {
                Login("10004");
                TLBACK.BackSign();
                QQTask task = new QQTask();
                task.Qq = "10004";
                task.Score = 4;
                Assert.Equal("兑换成功，剩余积分 6", TLBACK.BackDuiHuanScore(task));
                task.Score = 7;
                Assert.Equal("积分不足，当前积分 6", TLBACK.BackDuiHuanScore(task));
            }
        }

        [Fact]
        public void ReportsWithoutAnswerAreRecorded()
        {
            using (StandInServer server = new StandInServer(Port))
            {
                Login("10005");
                LeaveMessageCommonFun.LoginLocal.NickName = "小明的空间 [http://user.qzone.qq.com/10005]";
                LeaveMessageCommonFun.LoginInfo = new UserInfo();
                LeaveMessageCommonFun.LoginInfo.LastDatetimestr = "2026-12-15 10:00:00";
                LeaveMessageCommonFun.LoginInfo.Totalcount = "42";
                TLBACK.BackAddTime();
                TLBACK.BackLastVistTime();
                TLBACK.BackLoginMessageLogin();
                TLBACK.BackUserLog("超时", "10005");
                WaitFor(() => server.Users.ContainsKey("10005") && server.Users["10005"].Error != null);

                StandInServer.UserState user = server.Users["10005"];
                Assert.Equal(1, user.Shares);
                Assert.Equal("2026-12-15 10:00:00", user.LastVisit);
                Assert.Contains("\"Nick\":\"小明\"", user.Login);
                Assert.Contains("\"RenQi\":42", user.Login);
                Assert.Equal("超时", user.Error);
            }
        }

        [Fact]
        public void ServerDownGivesTheBusyTexts()
        {
            Login("10006");
            QQTask task = new QQTask();
            task.Qq = "10006";
            TLBACK.BackAddTime();
            Assert.Equal("网络繁忙，稍后在试！", TLBACK.BackSign());
            Assert.Equal("网络繁忙,查询是否兑换成功！", TLBACK.BackDuiHuanScore(task));
            Assert.Contains("后台通信失败 104", File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log.txt")));
        }
    }
}
