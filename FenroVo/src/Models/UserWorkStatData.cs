/*
 * Builds a user's monthly work statistics from XML documents fetched through XmlInfo.GetWorkStat.
 * GetWSDoc appends each fetched document to the shared Doc list. GetWSData then folds every listed
 * document into the shared workStat, and CreateXmlFile writes workStat to a local file and uploads
 * it. Because Doc and workStat live on the instance, calls must run in fetch, merge, write order,
 * and a second run on the same instance adds onto the earlier totals. InitWSData fetches and
 * merges a single document; currentMonthData decides whether the month summary needs rebuilding
 * and rebuilds it from the month file plus daily files.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using EvleBex.NSec.Core;
using Color = System.Drawing.Color;
using System.Data;
namespace FenroVo.Models
{
    public class UserWorkStatData
    {
        /// <summary>
        /// Every successful fetch on this instance appends here, so later calls merge on top of
        /// earlier ones. A failed fetch sets it to null, and later fetches then add nothing.
        /// </summary>
        private List<XmlDocument> Doc = new List<XmlDocument>();
        /// <summary>
        /// Totals accumulate here across every document merged; InitWSData replaces it with null
        /// when nothing could be fetched.
        /// </summary>
        private WorkStat workStat = new WorkStat();

        /// <summary>
        /// 获取用户履历数据
        /// </summary>
        public WorkStat InitWSData(string uid, string time)
        {
            // The result is null when the fetch threw or found no document for uid and time.
            GetWSDoc(uid, time);
            if ((Doc == null) || (Doc.Count == 0))
            {
                workStat = null;
                return workStat;
            }
            GetWSData();
            return workStat;
        }

        /// <summary>
        /// 读取履历xml文件
        /// </summary>
        private void GetWSData()
        {
            // One try covers all documents, so an exception in any document stops merging there,
            // leaves the totals partly merged, and is only logged.
            try
            {
                foreach (XmlDocument doc in Doc)
                {
                    XmlNode root = doc.SelectSingleNode("WorkStat");
                    if ((root.ChildNodes.Count != 0) && (root.ChildNodes != null))
                    {
                        foreach (XmlNode nodeInRoot in root)
                        {
                            if (nodeInRoot.Name.Equals("OS"))
                            {
                                // The numeric OS attributes are summed across documents, and a
                                // missing attribute counts as 0. Startup, Shutdown and Log are
                                // overwritten instead, so the last document read wins.
                                workStat.Run += this.xmlNodeValue(nodeInRoot.Attributes["Run"]);
                                workStat.Idle += this.xmlNodeValue(nodeInRoot.Attributes["Idle"]);
                                workStat.IM += this.xmlNodeValue(nodeInRoot.Attributes["IM"]);
                                workStat.Web += this.xmlNodeValue(nodeInRoot.Attributes["Web"]);
                                workStat.Startup = this.xmlStringNull(nodeInRoot.Attributes["Startup"]);
                                workStat.Shutdown = this.xmlStringNull(nodeInRoot.Attributes["Shutdown"]);
                            }
                            if (nodeInRoot.Name.Equals("Soft"))
                            {
                                workStat.Log = this.xmlStringNull(nodeInRoot.Attributes["Log"]);
                                foreach (XmlNode item in nodeInRoot)
                                {
                                    Soft soft = new Soft();
                                    // The image and run attributes are required; a missing one
                                    // throws and ends the whole merge through the outer catch.
                                    string image = item.Attributes["image"].Value;
                                    soft.Des = this.xmlStringNull(item.Attributes["des"]);
                                    soft.Run = Convert.ToInt32(item.Attributes["run"].Value);
                                    // Run values for the same image are summed. For example, run
                                    // 30 in one document and 45 in the next give 75, with the
                                    // description taken from the later document.
                                    if (workStat.getSoft(image) != null)
                                    {
                                        int run = workStat.getSoft(image).Run;
                                        soft.Run = soft.Run + run;
                                    }
                                    workStat.addSoft(image, soft);
                                }
                            }
                            if (nodeInRoot.Name.Equals("Web"))
                            {
                                foreach (XmlNode node in nodeInRoot)
                                {
                                    string name = node.Attributes["name"].Value;
                                    int times = Convert.ToInt32(node.Attributes["times"].Value);
                                    // getWeb returns -1 for an unseen host, so counts add only for
                                    // known hosts. For example, 3 visits plus 4 visits stores 7.
                                    if (workStat.getWeb(name) != -1)
                                    {
                                        times += workStat.getWeb(name);
                                    }
                                    workStat.addWeb(name, times);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Debugger.Log(0, null, e.ToString());
            }
        }

        /// <summary>
        /// 获取履历xml文件                                                             
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="time">yyyy-MM</param>
        private void GetWSDoc(string uid, string time)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                // 服务器上的 \static\data\workstat\{uid}\{time}.xml；没有该文件时不添加，已取得的文档保留
                doc = XmlInfo.GetWorkStat(uid, time);
                // A null result (no file for that period) is skipped without touching documents
                // already fetched.
                if (doc != null && Doc != null)
                {
                    Doc.Add(doc);
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Debugger.Log(0, null, e.ToString());
                // An exception drops every document fetched so far on this instance, and later
                // fetches add nothing, so a partial set is never merged or written.
                Doc = null;
            }
        }

        /// <summary>
        /// Returns 0 for a missing attribute. A non-numeric value throws FormatException, which
        /// reaches GetWSData's catch.
        /// </summary>
        private int xmlNodeValue(XmlNode xmlnode)
        {
            if (xmlnode == null)
            {
                return 0;
            }
            return Convert.ToInt32(xmlnode.Value);
        }

        /// <summary>
        /// Returns an empty string, not null, for a missing attribute.
        /// </summary>
        private string xmlStringNull(XmlNode xmlnode)
        {
            return (xmlnode == null) ? "" : xmlnode.Value;
        }

        /// <summary>
        /// 履历数据写入XML文件
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="time"></param>
        /// <param name="date"></param>
        private int CreateXmlFile(string uid, string time, DateTime date)
        {
            try
            {
                //对写入的Soft数据进行排序
                DataTable softTable = new DataTable();
                softTable.Columns.Add("image");
                softTable.Columns.Add("des");
                // The run column is typed Int32 so the sort is numeric: as strings, 9 would sort
                // above 100.
                softTable.Columns.Add("run", typeof(Int32));
                foreach (DictionaryEntry de in workStat.SoftTable)
                {
                    DataRow row = softTable.NewRow();
                    row["image"] = de.Key;
                    row["des"] = (de.Value as Soft).Des;
                    row["run"] = (de.Value as Soft).Run;

                    softTable.Rows.Add(row);
                }
                DataView dv = softTable.DefaultView;
                // The sort by run, largest first, sets the order of the written Soft items, since
                // the Hashtable has no defined order; Web items are written in Hashtable order.
                dv.Sort = "run Desc";
                DataTable ts = dv.ToTable();

                //建立XML文件
                string xmlFile = string.Format(@"{0}\data\workstat\{1}\{2}.xml",
                    Application.StartupPath, uid, time);
                string parentDir = string.Format(@"{0}\data\workstat\{1}", Application.StartupPath, uid);
                // The per-user directory is created first because XmlDocument.Save does not create
                // missing folders.
                if (!Directory.Exists(parentDir))
                {
                    Directory.CreateDirectory(parentDir);
                }
                XmlDocument xmlDoc = new XmlDocument();
                XmlDeclaration dec = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
                xmlDoc.AppendChild(dec);
                XmlElement creatElem = xmlDoc.CreateElement("WorkStat");
                xmlDoc.AppendChild(creatElem);
                //添加操作时间
                XmlElement xeDate = xmlDoc.CreateElement("Date");
                // The date is written with the current culture's format, and currentMonthData
                // reads it back with Convert.ToDateTime, so both sides rely on the same culture.
                xeDate.SetAttribute("Item", date.ToString());
                creatElem.AppendChild(xeDate);

                XmlElement xeOS = xmlDoc.CreateElement("OS");
                xeOS.SetAttribute("Run", workStat.Run.ToString());
                xeOS.SetAttribute("Idle", workStat.Idle.ToString());
                xeOS.SetAttribute("IM", workStat.IM.ToString());
                xeOS.SetAttribute("Web", workStat.Web.ToString());
                creatElem.AppendChild(xeOS);
                XmlElement xeSoft = xmlDoc.CreateElement("Soft");
                creatElem.AppendChild(xeSoft);
                foreach (DataRow row in ts.Rows)
                {
                    XmlElement xeItem = xmlDoc.CreateElement("item");
                    xeItem.SetAttribute("image", row["image"].ToString());
                    xeItem.SetAttribute("des", row["des"].ToString());
                    xeItem.SetAttribute("run", row["run"].ToString());
                    xeSoft.AppendChild(xeItem);
                }
                XmlElement xeWeb = xmlDoc.CreateElement("Web");
                creatElem.AppendChild(xeWeb);
                foreach (DictionaryEntry de in workStat.WebTable)
                {
                    XmlElement xeWebItem = xmlDoc.CreateElement("item");
                    xeWebItem.SetAttribute("name", de.Key.ToString());
                    xeWebItem.SetAttribute("times", de.Value.ToString());
                    xeWeb.AppendChild(xeWebItem);
                }
                xmlDoc.Save(xmlFile);
                string path = string.Format(@"\static\data\workstat\{0}\{1}.xml", uid, time);
                // The upload target mirrors the local layout under \static\data\workstat, the
                // location that GetWSDoc reads from. Any exception, including one from the upload,
                // returns 1.
                NSEC.Util.NSTP.TSUploadFile(xmlFile, path);
                return 0;
            }
            catch
            {
                return 1;
            }
        }

        /// <summary>
        /// 当月数据是否更新
        /// </summary>
        /// <param name="uid">用户id</param>
        /// <param name="date">当前日期</param>
        /// <param name="flg">更新时间天数</param>
        /// <returns>判断flag</returns>
        public bool currentMonthData(string uid, DateTime date, int flg)
        {
            string yyyyMM = date.ToString("yyyy-MM"); //当月
            DateTime xmlIsNull = new DateTime();
            bool network = false;
            XmlDocument doc = XmlInfo.GetWorkStat(uid, yyyyMM);
            if (doc == null)
            {
                // With no month file, the start point is the first day of the month at the same
                // time of day. For example, day 17 gives AddDays(-16), which is day 1.
                xmlIsNull = date.AddDays(1 - date.Day);
            }
            else
            {
                XmlNode root = doc.SelectSingleNode("WorkStat");
                if ((root.ChildNodes.Count != 0) && (root.ChildNodes != null))
                {
                    foreach (XmlNode nodeInRoot in root)
                    {
                        if (nodeInRoot.Name.Equals("Date"))
                        {
                            // If several Date nodes exist, the last one wins. Setting network to
                            // true marks that the month file exists and should be merged.
                            xmlIsNull = Convert.ToDateTime(nodeInRoot.Attributes["Item"].Value); //获取xml文件中的时间               
                            network = true;
                        }
                    }
                }
            }
            // Only the calendar day is compared, so a second call on the same day returns false
            // without fetching anything.
            if (xmlIsNull.ToString("yyyy-MM-dd").Equals(date.ToString("yyyy-MM-dd")))
            {
                return false;
            }
            if (network) //如果network为true则获取当月已有的履历信息
            {
                // Including the existing month summary makes the daily documents add onto its
                // totals instead of replacing them.
                GetWSDoc(uid, yyyyMM);   //当月记录
            }
            // Walks backward one day at a time, starting at date plus flg, and fetches each daily
            // yyyy-MM-dd file while dTime is not earlier than the stored point. The time of day
            // counts in this comparison. For example, with flg 0, date on day 10 at 09:00, and a
            // stored Date on day 7 at 18:00, days 10, 9 and 8 are fetched, and day 7 at 09:00
            // stops the loop.
            DateTime dTime = date.AddDays(flg);
            int x = flg;
            while (DateTime.Compare(dTime, xmlIsNull) >= 0)
            {
                string yyyyMMdd = dTime.ToString("yyyy-MM-dd");
                GetWSDoc(uid, yyyyMMdd);
                x -= 1;
                dTime = date.AddDays(x);
            }
            // A failed fetch (Doc null) or no documents returns false, and nothing is written.
            if ((Doc == null) || (Doc.Count == 0))
            {
                return false;
            }
            GetWSData();
            // true is returned once the merge and write have run; CreateXmlFile's result code is
            // not checked.
            CreateXmlFile(uid, yyyyMM, date);
            return true;
        }
    }
}
