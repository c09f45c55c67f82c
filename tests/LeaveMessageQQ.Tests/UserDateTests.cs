using System;
using System.IO;
using LeaveMessageQQ;
using Xunit;

namespace LeaveMessageQQ.Tests
{
    /// <summary>
    /// 留言内容与当前用户
    /// </summary>
    public class UserDateTests
    {
        [Fact]
        public void GreetingIsOneOfTheFour()
        {
            Assert.Equal(4, LeveMessStr.MessList.Count);
            Assert.Contains(LeveMessStr.GetMessList(), LeveMessStr.MessList);
        }

        [Fact]
        public void LeaveContentIsUtf8UrlEncoded()
        {
            Message message = new Message();
            message.LeaveContent = "你好 a";
            Assert.Equal("%e4%bd%a0%e5%a5%bd+a", message.LeaveContent);
        }

        [Fact]
        public void UserDateWorksOutGTkNickNameAndImage()
        {
            UserDate user = new UserDate();
            user.UserQq = "12345";
            user.Cookie = "uin=o0012345; skey=@abcdefghi; p_uin=o0012345";
            user.NickName = "小明的QQ空间 [http://user.qzone.qq.com/12345]";
            Assert.Equal("34812434", user.GTk);
            Assert.Equal("小明", user.NickName);
            Assert.Equal("http://qlogo2.store.qq.com/qzone/12345/12345/100", user.UserImage);
        }

        [Fact]
        public void NickNameWithoutBracketIsDashes()
        {
            UserDate user = new UserDate();
            user.NickName = "小明的空间";
            Assert.Equal("--", user.NickName);
        }

        [Fact]
        public void NonNumericQqIsWrittenToTheLog()
        {
            string qq = "abc" + Guid.NewGuid().ToString("N");
            UserDate user = new UserDate();
            user.UserQq = qq;
            Assert.Equal(qq, user.UserQq);
            string log = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log.txt"));
            Assert.Contains("错误qq" + qq, log);
        }
    }
}
