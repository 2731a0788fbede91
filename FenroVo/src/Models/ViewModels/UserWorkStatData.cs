/*
 * Loads work-statistics XML and parses it into a WorkStat of OS time counters, per-program run
 * totals and per-site totals. The XML comes either from a downloaded file for one computer and
 * date, or from BasicReport aggregated over several computers and dates. Both public methods store
 * the result in the static workStat field and return it, so they share that field, and any failure
 * leaves it null. GetWsData adds up repeated OS, program and site entries instead of overwriting
 * them.
 */
using NSEC.Core.Models.Reportform;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Xml;

namespace FenroVo.Models.ViewModels
{
    /// <summary>
    /// 用户工作统计html分析数据
    /// </summary>
    public class UserWorkStatData
    {
        #region 字段成员

        /// <summary>
        /// Each parse assigns a new WorkStat here, so an object returned by an earlier call is not
        /// changed by a later call.
        /// </summary>
        private static WorkStat workStat = new WorkStat();
        #endregion

        /// <summary>
        /// 初始化软件统计相关数据
        /// </summary>
        /// <param name="uid">电脑ID</param>
        /// <param name="time">时间</param>
        /// <returns>工作统计类</returns>
        public static WorkStat InitSoftData(string uid, string time)
        {
            XmlDocument doc = GetWsDoc(uid, time);
            // GetWsDoc returns an empty document when nothing was downloaded and null when parsing
            // fails; both cases produce a null result.
            if (doc == null || doc.DocumentElement == null)
            {
                workStat = null;
            }
            else
            {
                GetWsData(doc);
            }
            return workStat;
        }

        /// <summary>
        /// 获取指定电脑一个日期的该电脑工作统计信息(XmlDocument形式)
        /// </summary>
        /// <param name="uid">电脑ID</param>
        /// <param name="time">时间</param>
        /// <returns></returns>
        private static XmlDocument GetWsDoc(string uid, string time)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, the parser does not fetch external DTDs or entities.
            doc.XmlResolver = null;
            string xmlstr = null;
            // The server path is built from uid and time, for example
            // \static\data\workstat\{uid}\{time}.xml.
            string path = string.Format(@"\static\data\workstat\{0}\{1}.xml", uid, time);
            byte[] buffer = NSEC.Util.NSTP.TSDownloadFileToBuffer(path, new NSEC.Util.NSTP_PARA { resCompType = NSEC.Util.CompressionType.None });
            if (buffer != null)
            {
                // A null buffer leaves xmlstr null, so the document stays empty and has no
                // DocumentElement.
                xmlstr = Encoding.UTF8.GetString(buffer);
            }
            try
            {
                if (!string.IsNullOrEmpty(xmlstr))
                {
                    doc.LoadXml(xmlstr);
                }
            }
            catch (Exception ex)
            {
                Debugger.Log(0, null, ex.ToString());
                // A parse failure is written through Debugger.Log, and null is returned instead of
                // the partly loaded document.
                doc = null;
            }
            return doc;
        }

        /// <summary>
        /// 根据uid获取该电脑两个日期之间的综合工作统计
        /// </summary>
        /// <param name="uids">计算机id集合</param>
        /// <param name="dates">时间集合</param>
        /// <returns>工作统计类</returns>
        public static WorkStat InitWsData(List<string> uids, List<string> dates)
        {
            string xml;
            // GetBasicReport reports success through its return value and returns the XML through
            // the out parameter. Either a false flag or empty XML gives a null result.
            bool flg = BasicReport.GetBasicReport(uids, dates, out xml);
            if (!flg || string.IsNullOrEmpty(xml))
            {
                workStat = null;
            }
            else
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.LoadXml(xml);
                    if (doc.DocumentElement == null)
                    {
                        workStat = null;
                    }
                    else
                    {
                        GetWsData(doc);
                    }
                }
                catch (Exception ex)
                {
                    Debugger.Log(0, null, ex.ToString());
                    workStat = null;
                }
            }
            return workStat;
        }

        /// <summary>
        /// 获取WorkStát数据
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        private static void GetWsData(XmlDocument doc)
        {
            // A fresh WorkStat makes every total start at zero for this document.
            workStat = new WorkStat();
            try
            {
                XmlNode nodedoc = doc.SelectSingleNode("WorkStat");
                // The root element must be WorkStat and have children; otherwise the result is
                // null.
                if (nodedoc == null || nodedoc.ChildNodes.Count == 0)
                {
                    workStat = null;
                }
                else
                {
                    foreach (XmlNode node in nodedoc)
                    {
                        //运行工作统计
                        if (node.Name.Equals("OS") && node.Attributes != null)
                        {
                            // The += adds up several OS elements, and a missing attribute adds 0.
                            // Worked example: Run values 3600 and 1800 give 5400.
                            workStat.Run += XmlNodeValue(node.Attributes["Run"]);
                            workStat.Idle += XmlNodeValue(node.Attributes["Idle"]);
                            workStat.IM += XmlNodeValue(node.Attributes["IM"]);
                            workStat.Web += XmlNodeValue(node.Attributes["Web"]);
                        }
                        //软件工作统计
                        if (node.Name.Equals("Soft") && node.Attributes != null)
                        {
                            // Log is overwritten by each Soft element, so the last one wins.
                            workStat.Log = XmlStringNull(node.Attributes["Log"]);
                            foreach (XmlNode soft in node)
                            {
                                if (soft.Attributes != null)
                                {
                                    Soft sft = new Soft();
                                    // The image and run attributes are required. If either is
                                    // missing, the NullReferenceException is caught below and the
                                    // whole result becomes null.
                                    string image = soft.Attributes["image"].Value;
                                    sft.Des = XmlStringNull(soft.Attributes["des"]);
                                    sft.Run = Convert.ToInt32(soft.Attributes["run"].Value);
                                    // A repeated image adds its run time to the stored one, and
                                    // the newer description replaces the old. Worked example: runs
                                    // of 10 and then 5 for one image store 15.
                                    if (workStat.GetSoft(image) != null)
                                    {
                                        int val = (workStat.GetSoft(image) as Soft).Run;
                                        sft.Run = sft.Run + val;
                                    }
                                    workStat.AddSoft(image, sft);
                                }
                            }
                        }
                        //网站工作统计
                        if (node.Name.Equals("Web"))
                        {
                            foreach (XmlNode web in node)
                            {
                                if (web.Attributes != null)
                                {
                                    string name = web.Attributes["name"].Value;
                                    int times = Convert.ToInt32(web.Attributes["times"].Value);
                                    // GetWeb returns -1 for a site not seen yet. Worked example:
                                    // times of 3 and then 4 for one site store 7.
                                    if (workStat.GetWeb(name) != -1)
                                    {
                                        times += workStat.GetWeb(name);
                                    }
                                    workStat.AddWeb(name, times);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Debugger.Log(0, null, ex.ToString());
                // Any exception throws away the partly built totals.
                workStat = null;
            }
        }

        /// <summary>
        /// 获取xml属性值(Value为null返回0)
        /// </summary>
        /// <param name="xmlnode"></param>
        /// <returns>int值</returns>
        private static int XmlNodeValue(XmlNode xmlnode)
        {
            if (xmlnode == null)
            {
                return 0;
            }
            // Convert.ToInt32 rejects non-integer text such as "12.5" with FormatException, which
            // GetWsData turns into a null result.
            return Convert.ToInt32(xmlnode.Value);
        }

        /// <summary>
        /// 获取xml属性值(Value为null返回"")
        /// </summary>
        /// <param name="xmlnode"></param>
        /// <returns>string值</returns>
        private static string XmlStringNull(XmlNode xmlnode)
        {
            if (xmlnode == null)
            {
                return "";
            }
            return xmlnode.Value;
        }
    }

    /// <summary>
    /// 统计数据类
    /// </summary>
    public class WorkStat
    {
        #region 字段成员
        /// <summary>
        /// softTable maps an image name to a Soft, and webTable maps a site name to a boxed int
        /// total.
        /// </summary>
        private Hashtable softTable = new Hashtable();
        private Hashtable webTable = new Hashtable();
        #endregion

        #region 属性
        public int Run { get; set; }
        public int Idle { get; set; }
        public int IM { get; set; }
        public int Web { get; set; }
        public string Startup { get; set; }
        public string Shutdown { get; set; }
        public string Log { get; set; }

        public Hashtable SoftTable
        {
            get
            {
                return this.softTable;
            }
            set
            {
                this.softTable = value;
            }
        }

        public Hashtable WebTable
        {
            get
            {
                return this.webTable;
            }
            set
            {
                this.webTable = value;
            }
        }
        #endregion

        #region 公用方法
        /// <summary>
        /// 向SoftTable中添加键值
        /// </summary>
        /// <param name="image">软件名称</param>
        /// <param name="soft">Soft类</param>
        public void AddSoft(string image, Soft soft)
        {
            // The indexer replaces any existing entry for the same key, which GetWsData relies on
            // to store summed totals.
            this.softTable[image] = soft;
        }

        /// <summary>
        /// 获取SoftTable中的对象
        /// </summary>
        /// <param name="image">软件名称</param>
        /// <returns>Soft类</returns>
        public Soft GetSoft(string image)
        {
            if (this.softTable.ContainsKey(image))
            {
                return this.softTable[image] as Soft;
            }
            return null;
        }

        /// <summary>
        /// 向WebTable添加键值
        /// </summary>
        /// <param name="name">网站名称</param>
        /// <param name="time">浏览时间s</param>
        public void AddWeb(string name, int time)
        {
            this.webTable[name] = time;
        }

        /// <summary>
        /// 获取WebTable中键值
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns>浏览时间s</returns>
        public int GetWeb(string name)
        {
            if (this.webTable.ContainsKey(name))
            {
                // The value is unboxed to int. A non-int value, for example one placed through the
                // WebTable setter, would throw InvalidCastException.
                return (int)this.webTable[name];
            }
            // -1 means the site is absent; callers compare against it before adding.
            return -1;
        }
        #endregion
    }

    /// <summary>
    /// 软件信息类
    /// </summary>
    public class Soft
    {
        public string Des { get; set; }
        public int Run { get; set; }
    }
}
