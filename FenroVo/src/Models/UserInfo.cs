/*
 * Turns per-terminal XML documents, fetched by uid from XmlInfo, into DataTables for display:
 * basic facts as label/value pairs, assigned policies, installed software, a flattened hardware
 * tree and disk usage. Each public method follows the same path. It fetches the document and
 * returns null if there is none, adds the columns, and returns null again if the expected root
 * element has no children. Otherwise it builds rows from the child nodes. The class holds no
 * state, so the methods can be called in any order.
 */
using System;
using System.Data;
using System.Globalization;
using System.Xml;
using EvleBex.NSec.Core.Util;
using NSEC.Core.Models;

namespace FenroVo.Models
{
    public class UserInfo
    {
        //获取终端基本信息
        public DataTable GetUserBasicInfo(string uid)
        {
            DataTable dtInfo = new DataTable();
            XmlDocument doc = XmlInfo.GetComputerMonitor(uid);
            if (doc == null)
            {
                dtInfo = null;
            }
            else
            {
                dtInfo.Columns.Add("Name");
                dtInfo.Columns.Add("Value");
                // SelectSingleNode returns null when the document's root element has another name,
                // and the ChildNodes access that follows then throws.
                XmlNode root = doc.SelectSingleNode("computerDto");
                if (root.ChildNodes.Count == 0 || root.ChildNodes == null)
                {
                    dtInfo = null;
                }
                else
                {
                    // Rows are added only for elements that are present, always in this fixed
                    // order. The first row uses the dr created here, and each later one takes a
                    // fresh NewRow so that every Rows.Add receives a distinct row.
                    DataRow dr = dtInfo.NewRow();
                    if (root.SelectSingleNode("userName") != null)
                    {
                        dr["Name"] = "终端名称:";
                        dr["Value"] = root.SelectSingleNode("userName").InnerText;
                        dtInfo.Rows.Add(dr);
                    }
                    if (root.SelectSingleNode("ip") != null)
                    {
                        dr = dtInfo.NewRow();
                        dr["Name"] = "IP地址:";
                        dr["Value"] = root.SelectSingleNode("ip").InnerText;
                        dtInfo.Rows.Add(dr);
                    }
                    if (root.SelectSingleNode("osName") != null)
                    {
                        dr = dtInfo.NewRow();
                        dr["Name"] = "Windows 版本:";
                        dr["Value"] = root.SelectSingleNode("osName").InnerText;
                        dtInfo.Rows.Add(dr);
                    }
                    if (root.SelectSingleNode("cpuModel") != null)
                    {
                        dr = dtInfo.NewRow();
                        dr["Name"] = "处理器:";
                        dr["Value"] = root.SelectSingleNode("cpuModel").InnerText;
                        dtInfo.Rows.Add(dr);
                    }
                    if (root.SelectSingleNode("memorySize") != null)
                    {
                        dr = dtInfo.NewRow();
                        dr["Name"] = "安装内存:";
                        dr["Value"] = root.SelectSingleNode("memorySize").InnerText;
                        dtInfo.Rows.Add(dr);
                    }
                    if (root.SelectSingleNode("pcName") != null)
                    {
                        dr = dtInfo.NewRow();
                        dr["Name"] = "计算机名:";
                        dr["Value"] = root.SelectSingleNode("pcName").InnerText;
                        dtInfo.Rows.Add(dr);
                    }
                    if (root.SelectSingleNode("version") != null)
                    {
                        dr = dtInfo.NewRow();
                        dr["Name"] = "客户端版本:";
                        dr["Value"] = root.SelectSingleNode("version").InnerText;
                        dtInfo.Rows.Add(dr);
                    }
                    if (root.SelectSingleNode("pcActiveStatus") != null)
                    {
                        dr = dtInfo.NewRow();
                        dr["Name"] = "当前状态:";
                        string status;
                        // The status is online only when pcActiveStatus is exactly "1". Any other
                        // value shows offline with the offLineTime element if present; if that
                        // element is absent, the value is empty.
                        if (root.SelectSingleNode("pcActiveStatus").InnerText.Equals("1"))
                        {
                            status = "在线";
                        }
                        else if (root.SelectSingleNode("offLineTime") != null)
                        {
                            // Convert.ToDateTime parses with the current culture, and the result
                            // is reformatted with the invariant culture, so the shown text is
                            // always yyyy-MM-dd HH:mm:ss however the source wrote it. Text that
                            // cannot be parsed throws out of the method.
                            DateTime offLineTime = Convert.ToDateTime(root.SelectSingleNode("offLineTime").InnerText);
                            status = string.Format("离线 (离线时间: {0})", offLineTime.ToString("yyyy-MM-dd HH:mm:ss", DateTimeFormatInfo.InvariantInfo));
                        }
                        else
                        {
                            status = "";
                        }
                        dr["Value"] = status;
                        dtInfo.Rows.Add(dr);
                    }
                }
            }
            return dtInfo;
        }

        //获取终端的策略列表
        public DataTable getPolicyDetail(string uid)
        {
            DataTable dtPolicy = new DataTable();
            XmlDocument doc = XmlInfo.GetComputerPolicy(uid);
            if (doc == null)
            {
                dtPolicy = null;
            }
            else
            {
                dtPolicy.Columns.Add("policyName");
                dtPolicy.Columns.Add("policyDes");
                dtPolicy.Columns.Add("uid");
                dtPolicy.Columns.Add("policyId");
                XmlNode root = doc.SelectSingleNode("policyDtoes");
                if (root.ChildNodes.Count == 0 || root.ChildNodes == null)
                {
                    dtPolicy = null;
                }
                else
                {
                    DataRow dr;
                    string policyId;
                    PolicyDetail detail;
                    // Each child node must carry policyId and uid attributes; if one is missing,
                    // Attributes[...] is null and .Value throws. The id passes through
                    // Convert.ToInt16 before lookup, so non-numeric ids or ids outside
                    // -32768..32767 throw. Ids for which PolicyInfo returns null add no row.
                    foreach (XmlNode node in root)
                    {
                        policyId = node.Attributes["policyId"].Value;
                        detail = PolicyInfo.GetPolicyDetail(Convert.ToInt16(policyId));
                        if (detail != null)
                        {
                            dr = dtPolicy.NewRow();
                            dr["policyName"] = detail.PolicyName;
                            dr["policyDes"] = detail.PolicyDes;
                            // The uid column is taken from the node's attribute, not from the uid
                            // parameter.
                            dr["uid"] = node.Attributes["uid"].Value;
                            dr["policyId"] = policyId;
                            dtPolicy.Rows.Add(dr);
                        }
                    }
                }
            }
            return dtPolicy;
        }

        //获取终端已安装软件
        public DataTable getSoftDetail(string uid)
        {
            DataTable dtSoft = new DataTable();
            XmlDocument doc = XmlInfo.GetComputerSoft(uid);
            if (doc == null)
            {
                dtSoft = null;
            }
            else
            {
                dtSoft.Columns.Add("name");
                dtSoft.Columns.Add("version");
                dtSoft.Columns.Add("publisher");
                dtSoft.Columns.Add("install");
                XmlNode root = doc.SelectSingleNode("software");
                if (root.ChildNodes.Count == 0 || root.ChildNodes == null)
                {
                    dtSoft = null;
                }
                else
                {
                    DataRow dr;
                    // Adds one row per child node in document order. Each attribute is read
                    // through Common.isNullAttributes rather than through .Value directly.
                    foreach (XmlNode node in root)
                    {
                        dr = dtSoft.NewRow();
                        dr["name"] = Common.isNullAttributes(node.Attributes["name"]);
                        dr["version"] = Common.isNullAttributes(node.Attributes["version"]);
                        dr["publisher"] = Common.isNullAttributes(node.Attributes["publisher"]);
                        dr["install"] = Common.isNullAttributes(node.Attributes["install"]);
                        dtSoft.Rows.Add(dr);
                    }
                }
            }
            return dtSoft;
        }

        //获取终端硬件信息（树形结构）
        public DataTable getHardware(string uid)
        {
            DataTable dtHardware = new DataTable();
            XmlDocument doc = XmlInfo.HardwareDoc(uid);
            if (doc == null)
            {
                dtHardware = null;
            }
            else
            {
                // key is a single counter shared by parents and children, so KeyName is unique
                // across the whole table, and ParentName links a child to its parent's KeyName.
                // For example, two top nodes with two and one children get keys 1, 2 (parent 1), 3
                // (parent 1), 4 and 5 (parent 4).
                int key = 0;
                dtHardware.Columns.Add("name", typeof(string));
                // ImageName is typed decimal, and every row sets it to 0.
                dtHardware.Columns.Add("ImageName", typeof(decimal));
                dtHardware.Columns.Add("KeyName");
                dtHardware.Columns.Add("ParentName");
                XmlNode root = doc.SelectSingleNode("root");
                if (root.ChildNodes.Count == 0 || root.ChildNodes == null)
                {
                    dtHardware = null;
                }
                else
                {
                    DataRow parentRow, childRow;
                    foreach (XmlNode node in root)
                    {
                        key++;
                        parentRow = dtHardware.NewRow();
                        parentRow["name"] = Common.isNullAttributes(node.Attributes["name"]);
                        parentRow["KeyName"] = key;
                        parentRow["ParentName"] = null;
                        parentRow["ImageName"] = 0;
                        dtHardware.Rows.Add(parentRow);
                        // Only two levels are read; grandchildren of a top-level node do not
                        // become rows.
                        foreach (XmlNode child in node)
                        {
                            key++;
                            childRow = dtHardware.NewRow();
                            childRow["name"] = Common.isNullAttributes(child.Attributes["name"]);
                            childRow["KeyName"] = key;
                            childRow["ParentName"] = parentRow["KeyName"];
                            childRow["ImageName"] = 0;
                            dtHardware.Rows.Add(childRow);
                        }
                    }
                }
            }
            return dtHardware;
        }

        //获取终端磁盘信息
        public DataTable UserDiskInfo(string uid)
        {
            DataTable dtDisk = new DataTable();
            XmlDocument doc = XmlInfo.GetDiskInfo(uid);
            if (doc == null)
            {
                dtDisk = null;
            }
            else
            {
                dtDisk.Columns.Add("name");
                dtDisk.Columns.Add("type");
                dtDisk.Columns.Add("sys");
                dtDisk.Columns.Add("free", typeof(double));
                dtDisk.Columns.Add("total", typeof(double));
                dtDisk.Columns.Add("rate", typeof(double));
                XmlNode root = doc.SelectSingleNode("DiskInfo");
                if (root.ChildNodes.Count == 0 || root.ChildNodes == null)
                {
                    dtDisk = null;
                }
                else
                {
                    DataRow dr;
                    double free, total, rate;
                    foreach (XmlNode node in root)
                    {
                        dr = dtDisk.NewRow();
                        // Through DoubleZero, a missing free or total attribute counts as 0.
                        free = DoubleZero(node.Attributes["free"]);
                        total = DoubleZero(node.Attributes["total"]);
                        rate = 0d;
                        // rate is the used fraction of the disk. A zero total leaves it at 0
                        // instead of dividing by zero.
                        if (total != 0d)
                        {
                            rate = (total - free) / total;
                        }
                        dr["name"] = Common.isNullAttributes(node.Attributes["name"]);
                        dr["type"] = Common.isNullAttributes(node.Attributes["type"]);
                        dr["sys"] = Common.isNullAttributes(node.Attributes["sys"]);
                        // Sizes are divided by 1073741824 (1024³) and rounded to one decimal
                        // place. For example, total 107374182400 gives 100.0 and free 21474836480
                        // gives 20.0.
                        dr["free"] = Math.Round(free / 1073741824d, 1);
                        dr["total"] = Math.Round(total / 1073741824d, 1);
                        // The fraction is rounded to two places before scaling by 100. With total
                        // 100 and free 25, rate is 0.75 and is stored as 75; a rate of 0.756
                        // becomes 0.76 before scaling.
                        dr["rate"] = Math.Round(rate, 2) * 100d;
                        dtDisk.Rows.Add(dr);
                    }
                }
            }
            return dtDisk;
        }

        private double DoubleZero(XmlNode node)
        {
            if (node == null)
            {
                return 0d;
            }
            return Convert.ToDouble(node.Value);
        }
    }
}
