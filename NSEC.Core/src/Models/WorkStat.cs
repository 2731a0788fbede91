using System;
using System.Collections;

namespace NSEC.Core.Models
{
    /// <summary>
    /// 描述用户工作统计数据的实体类。
    /// </summary>
    public class WorkStat
    {

        /// <summary>
        /// Keys are process image names, values are Soft; the key comparison is case-sensitive, so
        /// "A.exe" and "a.exe" stay separate.
        /// </summary>
        private Hashtable softTable = new Hashtable();
        /// <summary>
        /// Keys are site names, values are boxed int totals.
        /// </summary>
        private Hashtable webTable = new Hashtable();

        /// <summary>
        /// 正常运行时间
        /// </summary>
        public int Run { get; set; }

        /// <summary>
        /// 空闲时间
        /// </summary>
        public int Idle { get; set; }

        /// <summary>
        /// IM时间
        /// </summary>
        public int IM { get; set; }

        /// <summary>
        /// WEB时间
        /// </summary>
        public int Web { get; set; }

        //用户登录时间
        public string Startup { get; set; }

        //用户主机关机时间
        public string Shutdown { get; set; }

        //统计日志
        public string Log { get; set; }

        //软件使用时间之和
        public double SoftTimes { get; set; }

        /// <summary>
        /// 软件使用表
        /// </summary>
        public Hashtable SoftTable
        {
            get { return softTable; }
            set { softTable = value; }
        }

        /// <summary>
        /// WEB访问表
        /// </summary>
        public Hashtable WebTable
        {
            get { return webTable; }
            set { webTable = value; }
        }
        /// <summary>
        /// 添加软件
        /// </summary>
        /// <param name="image"></param>
        /// <param name="soft"></param>
        public void AddSoft(String image, Soft soft)
        {
            // Overwrites any existing entry; callers that want a total must add the old Run in
            // themselves.
            SoftTable[image] = soft;
        }

        /// <summary>
        /// 通过软件名称获取软件在哈希表中的值
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        public Soft GetSoft(String image)
        {
            // Checking ContainsKey first lets an absent key, or a stored value that is not a Soft,
            // come back as null.
            if (SoftTable.ContainsKey(image))
                return SoftTable[image] as Soft;
            return null;
        }

        /// <summary>
        /// 添加网址
        /// </summary>
        /// <param name="name"></param>
        /// <param name="time"></param>
        public void AddWeb(string name, int time)
        {
            // Overwrites, so accumulation is up to the caller.
            WebTable[name] = time;
        }

        /// <summary>
        /// 根据网址名获取网址在哈希表中的值
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public int GetWeb(string name)
        {
            // The cast assumes only AddWeb has written int values; a value of any other type set
            // through the WebTable setter throws.
            if (WebTable.ContainsKey(name))
                return (int)WebTable[name];
            
            // -1 marks "absent". A stored time of 0 is still returned as 0.
            return -1;
        }
    }

    /// <summary>
    /// 软件的使用时间
    /// </summary>
    public class Soft
    {
        //软件描述
        public string Des { get; set; }

        //软件使用时间
        public int Run { get; set; }
    }
}
