/*
 * Helpers for display formatting and XML reads: they turn second counts into text, byte rates into
 * KB or MB, and missing nodes into empty or zero values, plus a tick-seeded random number.
 */
using System;
using System.Xml;

namespace EvleBex.NSec.Core.Util
{
    /// <summary>
    /// 公用类
    /// </summary>
    public class Common
    {
        /// <summary>
        /// 格式化时间数
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static String converTime(int time)
        {
            string lastTime = String.Empty;
            string hour = String.Empty;
            string min = String.Empty;
            string sec = String.Empty;
            // Builds hour, minute and second parts with Chinese units and leaves out zero minutes
            // or seconds. 3725 gives 1小时2分5秒 and 3600 gives 1小时, while 0 gives 0秒 because seconds
            // are kept when nothing else was written.
            if(time >= 3600)
            {
                hour = string.Format("{0}小时", time / 3600);
            }
            if (time >= 60)
            {
                int num = (time % 3600) / 60;
                if (num != 0)
                {
                    min = string.Format("{0}分", num);
                }
            }
            int lastSec = time % 60;
            if (lastSec != 0 || (String.IsNullOrEmpty(hour) && String.IsNullOrEmpty(min)))
            {
                sec = String.Format("{0}秒", lastSec);
            }
            lastTime = hour + min + sec;
            return lastTime;
        }

        /// <summary>
        /// 转换成时间
        /// </summary>
        /// <param name="time"></param>
        public static string ConvertTime(int time)
        {
            // Produces a colon-separated clock string, where the colon is a literal inside the
            // numeric format. 3725 gives 01:02:05, and an hour count of 100 or more grows past two
            // digits.
            String day = string.Format("{0:00:}", time / 3600);
            String hour = string.Format("{0:00:}", (time % 3600) / 60);
            String second = string.Format("{0:00}", (time % 60));
            return day + hour + second;
        }

        public static string isNullNode(XmlNode node)
        {
            if (node == null)
                return "";
            return node.InnerText;
        }

        public static string isNullAttributes(XmlNode node)
        {
            if (node == null)
                return "";
            return node.Value;
        }

        public static int NodeZero(XmlNode node)
        {
            if (node == null)
                return 0;
            // Convert.ToInt32 throws for non-numeric or empty text, so only a missing node yields
            // 0; AttributesZero behaves the same way with the node's Value.
            return Convert.ToInt32(node.InnerText);
        }

        public static int AttributesZero(XmlNode node)
        {
            if (node == null)
                return 0;
            return Convert.ToInt32(node.Value);
        }

        /// <summary>
        /// 获取随机数
        /// </summary>
        /// <returns></returns>
        public int getRadValue(int maxValue)
        {
            long tick = DateTime.Now.Ticks;
            // The seed mixes the low and high 32 bits of the current tick count, and Next returns
            // a value from 0 up to maxValue minus one.
            Random ran = new Random(((int)(tick & 0xffffffffL) | (int)(tick >> 32)));
            return ran.Next(0, maxValue);
        }

        /// <summary>
        /// 流量信息
        /// </summary>
        /// <param name="rate"></param>
        /// <returns></returns>
        public static string GetFlowData(double rate)
        {
            int allData = 1024;
            double myData = 0;
            string data = string.Empty;
            // rate is divided by 1024 once for KB, and again for MB once it reaches 1024 KB, then
            // rounded to one decimal: 1536 gives 1.5KB and 2097152 gives 2MB.
            myData = rate / allData;
            if (myData >= allData)
            {
                data = string.Format("{0}MB", Math.Round(myData / allData, 1));
            }
            else
            {
                data = string.Format("{0}KB", Math.Round(myData, 1));
            }
            return data;
        }
    }
}
