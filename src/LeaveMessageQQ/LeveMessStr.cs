/*
 * Holds a fixed pool of canned message texts, built once when the class is first used, and hands
 * out one of them at random on each call.
 */
using System;
using System.Collections.Generic;

namespace LeaveMessageQQ
{

    /// <summary>
    /// 【提示】 待留言的内容
    /// </summary>
    public static class LeveMessStr
    {
        /// <summary>
        /// 看谁动态信息的留言集合
        /// </summary>
        public static List<string> MessList;

        /// <summary>
        /// 【静态构造函数】
        /// </summary>
        static LeveMessStr()
        {
            MessList = new List<string>();

            string str = "青春本来就是马不停蹄的相遇和错过\r\n" +
                "\u3000\u3000朋友的情谊离不开彼此的真诚；空间的美丽离不开朋友的支持，感谢你在我的小屋的每一次足迹，祝朋友开心快乐！\r\n" +
                "\u3000\u3000友情的世界因无私而纯洁，人生的路因有你而不孤单，我的空间有你的光临而变得精彩！是网络让我们相聚，是空间让我们交流，是你的真诚让我感动！祝朋友开心快乐每一天！\r\n" +
                "\u3000\u3000朋友的留言恰似一杯香茗，带给我无限的享受和陶醉。从内心发出一种感受：有你这位朋友真好！祝好运与你常相伴！";

            // Each line break in the text is turned into a single marker character and split on
            // it, so the four lines become four entries; the full-width indent spaces at the start
            // of lines two to four stay part of those entries.
            string[] strs = str.Replace("\r\n", "囧").Split(new char[] { '囧' });

            MessList = new List<string>(strs);
        }

        /// <summary>
        /// 【提示】 随机选出一条留言
        /// </summary>
        /// <returns>一条留言</returns>
        public static string GetMessList()
        {
            Random ran = new Random();
            // A Random built without a seed may take its seed from the clock, so the pause keeps
            // quick successive calls from getting the same seed and the same entry.
            System.Threading.Thread.Sleep(100);
            // The upper bound is exclusive, so with four entries the index is 0 to 3.
            return MessList[ran.Next(0, MessList.Count)];
        }
    }
}
