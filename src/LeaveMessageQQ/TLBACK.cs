/*
 * Reports client events for the logged-in QQ user to the server through the shared ClientConnect
 * instance, tagging each message with a numeric command code. Most payloads are a LeaveQqErrorStr
 * or UserLoginmess serialized by ClientConnect.JsonSerializerUser, while the sign-in and share
 * reports send the bare QQ string. Methods that read LeaveMessageCommonFun.LoginLocal or LoginInfo
 * need login state to be populated before they are called. Only BackDuiHuanScore and BackSign wait
 * for a reply and return it as text.
 */
using System;
using LeaveMessageQQ.postDate;

namespace LeaveMessageQQ
{
    /// <summary>
    /// QQ空间后台通知类 
    /// </summary>
    public class TLBACK
    {
        /// <summary>
        /// 反馈异常日志
        /// </summary>
        /// <param name="str"></param>
        /// <param name="qq"></param>
        public static void BackUserLog(string str, string qq)
        {
            LeaveQqErrorStr qesrror = new LeaveQqErrorStr();
            // LeaveQqErrorStr serves as a generic carrier: ErrorStr holds error text here, but an
            // extension id, a parent QQ or a visit time in the other methods.
            qesrror.ErrorStr = str;
            qesrror.Qq = qq;
            string resule = ClientConnect.JsonSerializerUser<LeaveQqErrorStr>(qesrror);
            ClientConnect.GetInstance().send(resule, 1007);
        }
        /// <summary>
        /// QQ反馈登陆
        /// </summary>
        /// <param name="qq"></param>
        public static void BackUserLogin(string qq)
        {
            string ExtentionId = LeaveMessageCommonFun.GetExtensionId();
            LeaveQqErrorStr qesrror = new LeaveQqErrorStr();
            qesrror.ErrorStr = ExtentionId;
            qesrror.Qq = qq;
            string resule = ClientConnect.JsonSerializerUser<LeaveQqErrorStr>(qesrror);

            // Shares command 103 with BackGetUserScore; the two messages differ only in what
            // ErrorStr holds.
            ClientConnect.GetInstance().send(resule, 103);

        }
        /// <summary>
        /// 获取用户积分
        /// </summary>
        /// <param name="qq"></param>
        /// <param name="PartantQQ"></param>
        public static void BackGetUserScore(string qq, string PartantQQ)
        {
            LeaveQqErrorStr qesrror = new LeaveQqErrorStr();
            qesrror.ErrorStr = PartantQQ;
            qesrror.Qq = qq;
            string resule = ClientConnect.JsonSerializerUser<LeaveQqErrorStr>(qesrror);
            ClientConnect.GetInstance().send(resule, 103);
        }

        /// <summary>
        /// 返回兑换字符串
        /// </summary>
        /// <param name="data">兑换数据</param>
        /// <returns>返回兑换字符串</returns>
        public static string BackDuiHuanScore(QQTask data)
        {

            string resule = ClientConnect.JsonSerializerUser<QQTask>(data);
            byte[] reciver = ClientConnect.GetInstance().sendNoThread(resule, 107, "107");

            // A null or empty reply falls through to a fixed busy message, so callers always
            // receive a string to show.
            if (reciver != null && reciver.Length > 0)
            {


                return LeaveMessageQQ.postDate.Common.ChangeString(reciver);
            }
            return "网络繁忙,查询是否兑换成功！";

        }

        /// <summary>
        /// 签到
        /// </summary>
        /// <returns></returns>
        public static string BackSign()
        {
            string qq = LeaveMessageCommonFun.LoginLocal.UserQq;

            // The QQ number is sent as it is, not wrapped in JSON.
            byte[] reciver = ClientConnect.GetInstance().sendNoThread(qq, 108, "108");

            if (reciver != null && reciver.Length > 0)
            {


                return LeaveMessageQQ.postDate.Common.ChangeString(reciver);
            }
            return "网络繁忙，稍后在试！";
        }

        /// <summary>
        /// 分享次数
        /// </summary>
        public static void BackAddTime()
        {
            string qq = LeaveMessageCommonFun.LoginLocal.UserQq;

            // Like BackSign, this sends the bare QQ number, but under command 104 and without
            // reading any reply.
            ClientConnect.GetInstance().sendNO(qq, 104);
        }

        /// <summary>
        /// 反馈用户访问
        /// </summary>
        public static void BackLastVistTime()
        {
            string qq = LeaveMessageCommonFun.LoginLocal.UserQq;
            LeaveQqErrorStr qesrror = new LeaveQqErrorStr();
            // The last visit time travels in ErrorStr as the string held in LoginInfo, without
            // parsing.
            qesrror.ErrorStr = LeaveMessageCommonFun.LoginInfo.LastDatetimestr;
            qesrror.Qq = qq;
            string resule = ClientConnect.JsonSerializerUser<LeaveQqErrorStr>(qesrror);
           
            ClientConnect.GetInstance().sendNO(resule, 111);

        }

        /// <summary>
        /// 反馈登录信息
        /// </summary>
        public static void BackLoginMessageLogin()
        {
              string qq = LeaveMessageCommonFun.LoginLocal.UserQq;
              string  score = LeaveMessageCommonFun.LoginInfo.SpaceScore;
              string  ToTalLeaveMessage = LeaveMessageCommonFun.LoginInfo.LeaveNum;
              string  ToTalNum = LeaveMessageCommonFun.LoginInfo.Totalcount;
              string name =  LeaveMessageCommonFun.LoginLocal.NickName;


              UserLoginmess usermsg = new UserLoginmess();
              usermsg.QQ = qq;
              // Counts start at 0 and are converted only when the source string is not "0". A
              // value such as "25" becomes 25, while non-numeric text makes Convert.ToInt32 throw
              // FormatException.
              usermsg.LiuYan = 0;
              usermsg.RenQi = 0;
              usermsg.KongJianSocre = 0;
              if (score != "0")
              {

                  usermsg.KongJianSocre = Convert.ToInt32(score);
              }
              if (ToTalLeaveMessage != "0")
              {
                  usermsg.LiuYan = Convert.ToInt32(ToTalLeaveMessage);
              }
              if (ToTalNum != "0")
              {
                  usermsg.RenQi = Convert.ToInt32(ToTalNum);
              }

              // "--" is treated as no nickname, leaving Nick unset in the sent message.
              if (name != "--")
              {
                  usermsg.Nick = name;
              }

            string strCotne = ClientConnect.JsonSerializerUser<UserLoginmess>(usermsg);
            ClientConnect.GetInstance().sendNO(strCotne,110);
         
        }
    }
}
