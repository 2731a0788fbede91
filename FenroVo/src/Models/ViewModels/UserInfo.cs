/*
 * Gets per-computer data as XML from XmlInfo and turns it into view data. GetUserBasicInfo fills a
 * BasicInfo of strings. The instance methods build DataTables for assigned policies, installed
 * software, a two-level hardware tree and disk usage. Each method returns null when XmlInfo gives
 * no document or the expected root element has no children. Disk sizes are converted from bytes to
 * GiB, and usage is given as a percentage.
 */
using EvleBex.NSec.Core.Util;
using System;
using System.Data;
using System.Globalization;
using System.Xml;
using NSEC.Core.Models;

namespace FenroVo.Models.ViewModels
{
    /// <summary>
    /// 记录用户基本数据
    /// </summary>
    public class BasicInfo
    {
        /// <summary>
        /// Each field starts as an empty string, so a missing XML element leaves "" rather than
        /// null.
        /// </summary>
        public string user = string.Empty;
        public string ip = string.Empty;
        public string pcName = string.Empty;
        public string cpu = string.Empty;
        public string ram = string.Empty;
        public string os = string.Empty;
        public string state = string.Empty;
        public string version = string.Empty;
    }

    /// <summary>
    /// 用户信息
    /// </summary>
    public class UserInfo
    {
        #region 静态方法

        /// <summary>
        /// 获取指定电脑的基本数据(ip名称系统CPU内存状态)
        /// </summary>
        /// <param name="uid">计算机ID</param>
        /// <returns>计算机基本数据</returns>
        public static BasicInfo GetUserBasicInfo(string uid)
        {
            BasicInfo info = new BasicInfo();
            XmlDocument doc = XmlInfo.GetComputerMonitor(uid);
            if (doc == null)
            {
                info = null;
            }
            else
            {
                // Expects the document's root element to be computerDto.
                XmlNode docInfo = doc.SelectSingleNode("computerDto");
                // A computerDto element with no children gives a null result, the same as a
                // missing document.
                if (docInfo.ChildNodes.Count == 0)
                {
                    info = null;
                }
                else
                {
                    // Each field is copied only if its element exists; otherwise the field keeps
                    // its empty default.
                    if (docInfo.SelectSingleNode("userName") != null)
                    {
                        info.user = docInfo.SelectSingleNode("userName").InnerText;
                    }
                    if (docInfo.SelectSingleNode("ip") != null)
                    {
                        info.ip = docInfo.SelectSingleNode("ip").InnerText;
                    }
                    if (docInfo.SelectSingleNode("osName") != null)
                    {
                        info.os = docInfo.SelectSingleNode("osName").InnerText;
                    }
                    if (docInfo.SelectSingleNode("cpuModel") != null)
                    {
                        info.cpu = docInfo.SelectSingleNode("cpuModel").InnerText;
                    }
                    if (docInfo.SelectSingleNode("memorySize") != null)
                    {
                        info.ram = docInfo.SelectSingleNode("memorySize").InnerText;
                    }
                    if (docInfo.SelectSingleNode("pcName") != null)
                    {
                        info.pcName = docInfo.SelectSingleNode("pcName").InnerText;
                    }
                    if (docInfo.SelectSingleNode("version") != null)
                    {
                        info.version = docInfo.SelectSingleNode("version").InnerText;
                    }
                    if (docInfo.SelectSingleNode("pcActiveStatus") != null)
                    {
                        // Only the exact text "1" means online. Any other value, including an
                        // empty string, is treated as offline.
                        if (docInfo.SelectSingleNode("pcActiveStatus").InnerText.Equals("1"))
                        {
                            info.state = "在线";
                        }
                        else
                        {
                            if (docInfo.SelectSingleNode("offLineTime") != null)
                            {
                                // Convert.ToDateTime parses the text with the current culture, and
                                // the result is then reformatted with the invariant pattern
                                // yyyy-MM-dd HH:mm:ss. Text that cannot be parsed throws
                                // FormatException, which this method does not catch.
                                DateTime offlineTime = Convert.ToDateTime(docInfo.SelectSingleNode("offLineTime").InnerText);
                                info.state = "离线" + " (离线时间: " + offlineTime.ToString("yyyy-MM-dd HH:mm:ss", DateTimeFormatInfo.InvariantInfo) + ")";
                            }
                            else
                            {
                                info.state = "离线";
                            }
                        }
                    }
                }
            }
            return info;
        }

        /// <summary>
        /// 获取指定电脑的策略信息
        /// </summary>
        /// <param name="uid">计算机ID</param>
        /// <returns>策略信息DataTable</returns>
        public DataTable GetPolicyInfo(string uid)
        {
            // Each child of policyDtoes becomes a row only when PolicyInfo finds a detail for its
            // policyId. If no detail is found for any child, the table is returned with zero rows
            // rather than null.
            DataTable dtable = new DataTable();
            //取得数据
            XmlDocument doc = new XmlDocument();
            doc = XmlInfo.GetComputerPolicy(uid);
            if (doc == null)
            {
                dtable = null;
            }
            else
            {
                dtable.Columns.Add("policyName");
                dtable.Columns.Add("policyDes");
                dtable.Columns.Add("uid");
                dtable.Columns.Add("policyId");
                XmlNode nodeInfo = doc.SelectSingleNode("policyDtoes");
                if (nodeInfo.ChildNodes.Count == 0)
                {
                    dtable = null;
                }
                else
                {
                    foreach (XmlNode node in nodeInfo)
                    {
                        string id = node.Attributes["policyId"].Value;
                        // Convert.ToInt16 accepts only -32768 through 32767. A larger id throws
                        // OverflowException, and a missing policyId attribute throws
                        // NullReferenceException; neither is caught here.
                        PolicyDetail policy = PolicyInfo.GetPolicyDetail(Convert.ToInt16(id));
                        if (policy != null)
                        {
                            DataRow dr = dtable.NewRow();
                            dr["policyName"] = policy.PolicyName;
                            dr["policyDes"] = policy.PolicyDes;
                            // The uid column is taken from the node's own attribute, not from the
                            // uid parameter.
                            dr["uid"] = node.Attributes["uid"].Value;
                            dr["policyId"] = id;
                            dtable.Rows.Add(dr);
                        }
                    }
                }
            }
            return dtable;
        }

        /// <summary>
        /// 获取指定电脑的软件信息
        /// </summary>
        /// <param name="uid">计算机ID</param>
        /// <returns>软件信息DataTable</returns>
        public DataTable GetSoftInfo(string uid)
        {
            DataTable dtable = new DataTable();
            //取得数据
            XmlDocument doc = XmlInfo.GetComputerSoft(uid);
            if (doc == null)
            {
                dtable = null;
            }
            else
            {
                dtable.Columns.Add("name");
                dtable.Columns.Add("version");
                dtable.Columns.Add("publisher");
                dtable.Columns.Add("install");
                XmlNode nodeInfo = doc.SelectSingleNode("software");
                if (nodeInfo.ChildNodes.Count == 0)
                {
                    dtable = null;
                }
                else
                {
                    // Each child of the software element becomes one row, with the four attribute
                    // values passed through Common.isNullAttributes.
                    foreach (XmlNode node in nodeInfo)
                    {
                        DataRow dr = dtable.NewRow();
                        dr["name"] = Common.isNullAttributes(node.Attributes["name"]);
                        dr["version"] = Common.isNullAttributes(node.Attributes["version"]);
                        dr["publisher"] = Common.isNullAttributes(node.Attributes["publisher"]);
                        dr["install"] = Common.isNullAttributes(node.Attributes["install"]);
                        dtable.Rows.Add(dr);
                    }
                }
            }
            return dtable;
        }

        /// <summary>
        /// 获取指定电脑的硬件信息
        /// </summary>
        /// <param name="uid">计算机ID</param>
        /// <returns>硬件信息DataTable</returns>
        public DataTable GetHardware(string uid)
        {
            DataTable dtable = new DataTable();
            //取得数据
            XmlDocument doc = XmlInfo.HardwareDoc(uid);
            if (doc == null)
            {
                dtable = null;
            }
            else
            {
                // A single counter supplies keys for both levels, so every KeyName is unique
                // across the whole table.
                int num = 0;
                dtable.Columns.Add("name", typeof(string));
                // ImageName is a decimal column and is set to 0 on every row.
                dtable.Columns.Add("ImageName", typeof(decimal));
                dtable.Columns.Add("KeyName");
                dtable.Columns.Add("ParentName");
                XmlNode nodeInfo = doc.SelectSingleNode("root");
                if (nodeInfo.ChildNodes.Count == 0)
                {
                    dtable = null;
                }
                else
                {
                    foreach (XmlNode node in nodeInfo)
                    {
                        num++;
                        DataRow dr1 = dtable.NewRow();
                        dr1["name"] = Common.isNullAttributes(node.Attributes["name"]);
                        // Worked example: two top-level nodes with 2 and 1 children get keys 1, 2,
                        // 3, 4, 5. Rows 2 and 3 have parent 1, and row 5 has parent 4.
                        dr1["KeyName"] = num;
                        // A null parent marks a top-level row.
                        dr1["ParentName"] = null;
                        dr1["ImageName"] = 0;
                        dtable.Rows.Add(dr1);
                        foreach (XmlNode node2 in node)
                        {
                            num++;
                            DataRow dr2 = dtable.NewRow();
                            dr2["name"] = Common.isNullAttributes(node2.Attributes["name"]);
                            dr2["KeyName"] = num;
                            // A child points at the key of the top-level row just added, which
                            // links each child to its parent.
                            dr2["ParentName"] = dr1["KeyName"];
                            dr2["ImageName"] = 0;
                            dtable.Rows.Add(dr2);
                        }
                    }
                }
            }
            return dtable;
        }

        /// <summary>
        /// 获取指定电脑的硬盘信息
        /// </summary>
        /// <param name="uid">计算机ID</param>
        /// <returns>硬盘信息DataTable</returns>
        public DataTable GetDiskInfo(string uid)
        {
            DataTable dtable = new DataTable();
            double doubleFree, doubleTotal, rate;
            //取得数据
            XmlDocument doc = XmlInfo.GetDiskInfo(uid);
            if (doc == null)
            {
                dtable = null;
            }
            else
            {
                dtable.Columns.Add("name");
                dtable.Columns.Add("type");
                dtable.Columns.Add("sys");
                dtable.Columns.Add("free", typeof(double));
                dtable.Columns.Add("total", typeof(double));
                dtable.Columns.Add("rate", typeof(double));
                XmlNode nodeInfo = doc.SelectSingleNode("DiskInfo");
                if (nodeInfo.ChildNodes.Count == 0)
                {
                    dtable = null;
                }
                else
                {
                    foreach (XmlNode node in nodeInfo)
                    {
                        DataRow dr = dtable.NewRow();
                        // Missing free or total attributes count as 0 through DoubleZero.
                        doubleFree = DoubleZero(node.Attributes["free"]);
                        doubleTotal = DoubleZero(node.Attributes["total"]);
                        rate = 0.0;

                        // When total is 0, rate stays 0 instead of dividing 0 by 0, which would
                        // give NaN.
                        if (doubleTotal != 0)
                        {
                            // rate is the used fraction. Worked example: total 107374182400 bytes
                            // with 26843545600 free gives (total - free) / total = 0.75.
                            rate = (doubleTotal - doubleFree) / doubleTotal;
                        }
                        dr["name"] = Common.isNullAttributes(node.Attributes["name"]);
                        dr["type"] = Common.isNullAttributes(node.Attributes["type"]);
                        dr["sys"] = Common.isNullAttributes(node.Attributes["sys"]);
                        // 1073741824 is 2^30, so bytes become GiB rounded to one decimal. The
                        // example above shows free 25 and total 100.
                        dr["free"] = Math.Round(doubleFree / 1073741824.0, 1);
                        dr["total"] = Math.Round(doubleTotal / 1073741824.0, 1);
                        // The fraction is rounded to two decimals and then scaled, so 0.75 is
                        // stored as 75.
                        dr["rate"] = Math.Round(rate, 2) * 100;
                        dtable.Rows.Add(dr);
                    }
                }
            }
            return dtable;
        }

        /// <summary>
        /// 获取double值(为null时返回0)
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private double DoubleZero(XmlNode node)
        {
            if (node == null)
            {
                return 0.0;
            }
            return Convert.ToDouble(node.Value);
        }
        #endregion
    }
}
