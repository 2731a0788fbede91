/*
 * Loads a user's work statistics from the server into one WorkStat kept in a static field.
 * InitSoftData downloads an XML file for one uid and time. InitWsData asks BasicReport for the
 * report, using GetSoftReport when no uids are given. Both pass the parsed document to GetWsData.
 * GetWsData replaces the field with a fresh WorkStat, adds up OS times, and merges software run
 * times by image and web counts by name across repeated elements. Any failure sets the field to
 * null, and callers receive the field's value.
 */
using NSEC.Core.Models.Reportform;
using NSEC.Util;
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace NSEC.Core.Models
{
    public class UserWorkStatData
    {
        /// <summary>
        /// Shared by every call. Each parse assigns a new object or null, so an object already
        /// returned is not changed later, but the field is replaced.
        /// </summary>
        private static WorkStat workStat = new WorkStat();

        /// <summary>
        /// 从服务器获取软件统计数据
        /// </summary>
        public static WorkStat InitSoftData(string uid, string time)
        {
            // A null document comes from invalid XML. A document with no root comes from a failed
            // download or an empty reply. Both give null.
            XmlDocument doc = GetWsDoc(uid, time);
            if (doc == null || doc.DocumentElement == null)
                workStat = null;
            else
                GetWsData(doc);

            return workStat;
        }

        /// <summary>
        /// 从服务器获取软件统计Xml
        /// </summary>
        private static XmlDocument GetWsDoc(string uid, string time)
        {
            XmlDocument doc = new XmlDocument();
            string wsInfo = null;
            string filePath = string.Format(@"\static\data\workstat\{0}\{1}.xml", uid, time);
            NSTP_PARA tparam = new NSTP_PARA { encode = true };
            byte[] databuffer = NSTP.TSDownloadFileToBuffer(filePath, tparam);
            if (databuffer != null)
                wsInfo = Encoding.UTF8.GetString(databuffer);
            try
            {
                if (!string.IsNullOrEmpty(wsInfo))
                    doc.LoadXml(wsInfo);
            }
            catch
            {
                doc = null;
            }

            return doc;
        }

        /// <summary>
        /// 从服务器获取统计数据【包括软件使用和工作统计】
        /// </summary>
        public static WorkStat InitWsData(List<string> uids, List<string> dates)
        {
            string xml;
            bool ret;
            // A null or empty uid list asks for the all-users report with uids "*".
            if (uids == null || uids.Count <= 0)
            {
                ret = BasicReport.GetSoftReport(dates, out xml);
            }
            else
            {
                ret = BasicReport.GetBasicReport(uids, dates, out xml);
            }

            // A failed request or empty reply returns null without parsing.
            if (!ret || string.IsNullOrEmpty(xml))
            {
                workStat = null;
                return workStat;
            }

            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                if (doc.DocumentElement == null)
                    workStat = null;
                else
                    GetWsData(doc);
            }
            catch (Exception ex)
            {
                Logger.Log(NSEC.Util.LOG_LEVEL.LL_ERROR, "User_WorkInfo_Get_Error!!" + ex.StackTrace);
                workStat = null;
            }

            return workStat;
        }

        private static void GetWsData(XmlDocument doc)
        {
            // A fresh object before parsing ensures totals never carry over from an earlier call.
            workStat = new WorkStat();
            try
            {
                // Only a root element named WorkStat is found. A missing or childless root gives a
                // null result.
                XmlNode element = doc.SelectSingleNode("WorkStat");
                if (element == null || element.ChildNodes.Count == 0)
                {
                    workStat = null;
                    return;
                }

                foreach (XmlNode root in element)
                {
                    // OS elements may repeat, and their attributes are summed. Run values 100 and
                    // 50 give 150, and a missing attribute adds 0.
                    if (root.Name.Equals("OS"))
                    {
                        if (root.Attributes != null)
                        {
                            workStat.Run += XmlNodeValue(root.Attributes["Run"]);
                            workStat.Idle += XmlNodeValue(root.Attributes["Idle"]);
                            workStat.IM += XmlNodeValue(root.Attributes["IM"]);
                            workStat.Web += XmlNodeValue(root.Attributes["Web"]);
                        }
                    }

                    if (root.Name.Equals("Soft"))
                    {
                        if (root.Attributes != null)
                        {
                            // Each Soft element overwrites Log, so the last one wins.
                            workStat.Log = XmlStringNull(root.Attributes["Log"]);
                            foreach (XmlNode node in root)
                            {
                                if (node.Attributes != null)
                                {
                                    Soft soft = new Soft();

                                    // image and run are required. A missing one throws
                                    // NullReferenceException, and the catch below turns the whole
                                    // result into null.
                                    String image = node.Attributes["image"].Value;

                                    soft.Des = XmlStringNull(node.Attributes["des"]);

                                    soft.Run = Convert.ToInt32(node.Attributes["run"].Value);

                                    // A repeated image adds the earlier Run. For example, 30 then
                                    // 20 are stored as 50, with Des taken from the later element.
                                    if (workStat.GetSoft(image) != null)
                                    {
                                        int temp = workStat.GetSoft(image).Run;

                                        soft.Run += temp;
                                    }

                                    workStat.AddSoft(image, soft);

                                    // SoftTimes adds every element's run, so it equals the sum of
                                    // all stored Run values.
                                    workStat.SoftTimes += Convert.ToInt32(node.Attributes["run"].Value);
                                }
                            }
                        }
                    }

                    if (root.Name.Equals("Web"))
                    {
                        foreach (XmlNode node in root)
                        {
                            if (node.Attributes != null)
                            {
                                // GetWeb returns -1 for an absent name, so a first entry is stored
                                // as is. For example, times 3 then 4 for one name store 7.
                                string name = node.Attributes["name"].Value;
                                int time = Convert.ToInt32(node.Attributes["times"].Value);
                                if (workStat.GetWeb(name) != -1)
                                    time += workStat.GetWeb(name);

                                workStat.AddWeb(name, time);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(NSEC.Util.LOG_LEVEL.LL_ERROR, "User_Statistics_get_error!!" + ex.StackTrace);
                workStat = null;
            }
        }

        /// <summary>
        /// A missing attribute counts as 0. Non-numeric text throws FormatException, which
        /// GetWsData catches and turns into a null result.
        /// </summary>
        private static int XmlNodeValue(XmlNode xmlnode)
        {
            if (xmlnode == null)
                return 0;

            return Convert.ToInt32(xmlnode.Value);
        }

        /// <summary>
        /// A missing attribute gives an empty string instead of null.
        /// </summary>
        private static string XmlStringNull(XmlNode xmlnode)
        {
            if (xmlnode == null)
                return "";

            return xmlnode.Value;
        }
    }
}
