/*
 * Reads a terminal's cached XML documents from XmlInfo (monitor, policy, software, hardware and
 * disk) and flattens them into a BasicInfo object or a DataTable for display. Every reader returns
 * null when XmlInfo gives no document. The table readers also return null when their list node has
 * no children. The methods share no state and can be called in any order. DeleteUnauthorized
 * instead sends a terminal-delete command over NSTP and reports only whether the send completed.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Xml;
using NSEC.Core.Models.Common;
using NSEC.Core.Util;
using NSEC.Util;
using FenroVo.Models;

namespace NSEC.Core.Models.Organization
{
    public class UserInfo
    {
        /// <summary>
        /// Fills a BasicInfo from the computerDto root. The user name comes from the root, hardware
        /// and OS fields from SysInfo, version and state from OtherInfo, and risk counts from
        /// StatInfo. A missing child node leaves its fields at BasicInfo's defaults. It returns
        /// null only when no monitor document exists.
        /// </summary>
        public static BasicInfo GetUserBasicInfo(string uid)
        {
            BasicInfo userBasicInfo = new BasicInfo();
            XmlDocument doc = XmlInfo.GetComputerMonitor(uid);
            if (doc == null)
            {
                userBasicInfo = null;
                Logger.Log(LOG_LEVEL.INFO, "InitApp! computer info Non-existent");
            }
            else
            {
                XmlNode subdoc = doc.SelectSingleNode("computerDto");
                if (subdoc != null)
                {
                    if (subdoc.Attributes != null) userBasicInfo.user = CommonUtil.IsNullAttributes(subdoc.Attributes["user_name"]);
                    XmlNode mynode = subdoc.SelectSingleNode("SysInfo");
                    if (mynode != null && mynode.Attributes != null)
                    {
                        userBasicInfo.cpu = CommonUtil.IsNullAttributes(mynode.Attributes["cpu"]);
                        userBasicInfo.ram = CommonUtil.IsNullAttributes(mynode.Attributes["ram"]);
                        userBasicInfo.os = CommonUtil.IsNullAttributes(mynode.Attributes["os"]);
                        userBasicInfo.pcName = CommonUtil.IsNullAttributes(mynode.Attributes["pc_name"]);
                        userBasicInfo.ip = CommonUtil.IsNullAttributes(mynode.Attributes["ip"]);
                    }
                    mynode = subdoc.SelectSingleNode("OtherInfo");
                    if (mynode != null && mynode.Attributes != null)
                    {
                        userBasicInfo.version = CommonUtil.IsNullAttributes(mynode.Attributes["version"]);
                        // An active_status of 1 gives the online label. Any other value gives the
                        // offline label, with offline_time appended in parentheses when it is
                        // present and non-empty.
                        if (CommonUtil.AttributesZero(mynode.Attributes["active_status"]) == 1)
                        {
                            userBasicInfo.state = "在线";
                        }
                        else
                        {
                            string offtime = CommonUtil.IsNullAttributes(mynode.Attributes["offline_time"]);
                            userBasicInfo.state = string.IsNullOrEmpty(offtime) ? "离线" : string.Format("离线 (离线时间: {0})", offtime);
                        }
                    }
                    mynode = subdoc.SelectSingleNode("StatInfo");
                    if (mynode != null && mynode.Attributes != null)
                    {
                        // The counts are stored as strings. AttributesZero supplies the number, so
                        // it is whatever that helper returns for a missing attribute.
                        userBasicInfo.Web = CommonUtil.AttributesZero(mynode.Attributes["web_risk_count"]).ToString();
                        userBasicInfo.Leak = CommonUtil.AttributesZero(mynode.Attributes["leak_count"]).ToString();
                        userBasicInfo.Mail = CommonUtil.AttributesZero(mynode.Attributes["mail_count"]).ToString();
                    }
                }
            }

            return userBasicInfo;
        }

        /// <summary>
        /// Lists the policies applied to a terminal. Each policyDtoes child supplies policyId and
        /// uid attributes, and the name and description are looked up through
        /// PolicyInfo.GetPolicyDetail.
        /// </summary>
        public DataTable GetPolicyInfo(string uid)
        {
            DataTable policyTable = new DataTable();
            XmlDocument doc = XmlInfo.GetComputerPolicy(uid);
            if (doc == null)
            {
                policyTable = null;
            }
            else
            {
                policyTable.Columns.Add("policyName");
                policyTable.Columns.Add("policyDes");
                policyTable.Columns.Add("uid");
                policyTable.Columns.Add("policyId");

                // If the policyDtoes node is absent, the result is an empty table that still has
                // its four columns, not null.
                XmlNode Policys = doc.SelectSingleNode("policyDtoes");
                if (Policys != null && Policys.ChildNodes.Count == 0)
                {
                    policyTable = null;
                }
                else if (Policys != null)
                {
                    for (int index = 0; index < Policys.ChildNodes.Count; index++)
                    {
                        XmlNode Policy = Policys.ChildNodes[index];
                        if (Policy.Attributes != null)
                        {
                            // Assumes every policy element carries policyId and uid attributes.
                            // policyId must also fit an Int16 for the detail lookup.
                            string pid = Policy.Attributes["policyId"].Value;
                            PolicyDetail detail = PolicyInfo.GetPolicyDetail(Convert.ToInt16(pid));
                            // Policies with no stored detail are skipped, so the table can have
                            // fewer rows than the XML has children.
                            if (detail != null)
                            {
                                DataRow dr = policyTable.NewRow();
                                dr["policyName"] = detail.PolicyName;
                                dr["policyDes"] = detail.PolicyDes;
                                dr["uid"] = Policy.Attributes["uid"].Value;
                                dr["policyId"] = pid;
                                policyTable.Rows.Add(dr);
                            }
                        }
                    }
                }
            }

            return policyTable;
        }

        /// <summary>
        /// Gives one row per child of the software node, with name, version, publisher and install
        /// copied from that child's attributes.
        /// </summary>
        public DataTable GetSoftInfo(string uid)
        {
            DataTable softInfoTable = new DataTable();
            XmlDocument doc = XmlInfo.GetComputerSoft(uid);
            if (doc == null)
            {
                softInfoTable = null;
            }
            else
            {
                softInfoTable.Columns.Add("name");
                softInfoTable.Columns.Add("version");
                softInfoTable.Columns.Add("publisher");
                softInfoTable.Columns.Add("install");

                XmlNode softwaresubdoc = doc.SelectSingleNode("software");
                if (softwaresubdoc.ChildNodes.Count == 0)
                {
                    softInfoTable = null;
                }
                else
                {
                    for (int i = 0; i < softwaresubdoc.ChildNodes.Count; i++)
                    {
                        XmlNode node = softwaresubdoc.ChildNodes[i];
                        DataRow dr = softInfoTable.NewRow();
                        dr["name"] = CommonUtil.IsNullAttributes(node.Attributes["name"]);
                        dr["version"] = CommonUtil.IsNullAttributes(node.Attributes["version"]);
                        dr["publisher"] = CommonUtil.IsNullAttributes(node.Attributes["publisher"]);
                        dr["install"] = CommonUtil.IsNullAttributes(node.Attributes["install"]);
                        softInfoTable.Rows.Add(dr);
                    }
                }
            }

            return softInfoTable;
        }

        /// <summary>
        /// Flattens the two-level hardware XML into a parent/child table for a tree control.
        /// KeyName is a running number and ParentName holds the parent's key. For example, root
        /// children A (with a1, a2) and B (with b1) give A=1, a1=2 parent 1, a2=3 parent 1, B=4,
        /// b1=5 parent 4.
        /// </summary>
        public DataTable GetHardware(string uid)
        {
            DataTable hwTable = new DataTable();
            XmlDocument doc = XmlInfo.HardwareDoc(uid);
            if (doc == null)
            {
                hwTable = null;
            }
            else
            {
                // key keeps counting across both loop levels, so every row gets a distinct key in
                // document order.
                int key = 0;

                hwTable.Columns.Add("name", typeof(String));
                hwTable.Columns.Add("ImageName", typeof(decimal));
                hwTable.Columns.Add("KeyName");
                hwTable.Columns.Add("ParentName");

                XmlNode hardwaresubdoc = doc.SelectSingleNode("root");
                if (hardwaresubdoc.ChildNodes.Count == 0)
                {
                    hwTable = null;
                }
                else
                {
                    for (int i = 0; i < hardwaresubdoc.ChildNodes.Count; i++)
                    {
                        XmlNode childnode = hardwaresubdoc.ChildNodes[i];
                        key++;
                        DataRow dr = hwTable.NewRow();
                        dr["name"] = CommonUtil.IsNullAttributes(childnode.Attributes["name"]);
                        dr["KeyName"] = key;
                        // Top-level rows have no parent, which marks them as tree roots.
                        dr["ParentName"] = null;
                        dr["ImageName"] = 0;
                        hwTable.Rows.Add(dr);

                        for (int j = 0; j < childnode.ChildNodes.Count; j++)
                        {
                            key++;
                            XmlNode node = childnode.ChildNodes[j];
                            DataRow drj = hwTable.NewRow();
                            drj["name"] = CommonUtil.IsNullAttributes(node.Attributes["name"]);
                            drj["KeyName"] = key;
                            // The child points at the key just given to its enclosing category
                            // row.
                            drj["ParentName"] = dr["KeyName"];
                            drj["ImageName"] = 0;
                            hwTable.Rows.Add(drj);
                        }
                    }
                }
            }

            return hwTable;
        }

        /// <summary>
        /// Gives one row per DiskInfo child. free and total are read in bytes and shown in GiB to
        /// one decimal, and rate is the used percentage.
        /// </summary>
        public DataTable GetDiskInfo(string uid)
        {
            DataTable diskTable = new DataTable();
            XmlDocument doc = XmlInfo.GetDiskInfo(uid);
            if (doc == null)
            {
                diskTable = null;
            }
            else
            {
                diskTable.Columns.Add("name");
                diskTable.Columns.Add("type");
                diskTable.Columns.Add("sys");
                diskTable.Columns.Add("free", typeof(double));
                diskTable.Columns.Add("total", typeof(double));
                diskTable.Columns.Add("rate", typeof(double));
                XmlNode diskNode = doc.SelectSingleNode("DiskInfo");

                if (diskNode.ChildNodes.Count == 0)
                {
                    diskTable = null;
                }
                else
                {
                    for (int i = 0; i < diskNode.ChildNodes.Count; i++)
                    {
                        XmlNode node = diskNode.ChildNodes[i];
                        DataRow dr = diskTable.NewRow();
                        double free = DoubleZero(node.Attributes["free"]);
                        double total = DoubleZero(node.Attributes["total"]);
                        double percent = 0;
                        // A zero or missing total leaves the usage at 0 instead of dividing by
                        // zero.
                        if (total != 0)
                        {
                            percent = (total - free)/total;
                        }
                        dr["name"] = CommonUtil.IsNullAttributes(node.Attributes["name"]);
                        dr["type"] = CommonUtil.IsNullAttributes(node.Attributes["type"]);
                        dr["sys"] = CommonUtil.IsNullAttributes(node.Attributes["sys"]);
                        // Dividing by 1073741824 converts bytes to GiB. For example, total
                        // 536870912000 and free 134217728000 become 500.0 and 125.0.
                        dr["free"] = Math.Round(free/(1024*1024*1024), 1);
                        dr["total"] = Math.Round(total / (1024 * 1024 * 1024), 1);
                        // The usage fraction is rounded to two places before scaling. For example,
                        // (500-125)/500 = 0.75 gives a rate of 75, and 0.7563 gives 76.
                        dr["rate"] = Math.Round(percent, 2) * 100;
                        diskTable.Rows.Add(dr);
                    }
                }
            }

            return diskTable;
        }

        private double DoubleZero(XmlNode node)
        {
            if (node == null)
            {
                return 0;
            }
            return Convert.ToDouble(node.Value);
        }

        /// <summary>
        /// Sends a MANAGER_TERMINAL_DELETE request whose body is the UTF-8 XML &lt;terminal
        /// uid="..."/&gt;, with the encode flag set.
        /// </summary>
        public static bool DeleteUnauthorized(string uid)
        {
            bool result = false;//调用失败！
            XmlDocument commandDoc = new XmlDocument();
            XmlElement commandRoot = commandDoc.CreateElement("terminal");
            commandRoot.SetAttribute("uid", uid);
            commandDoc.AppendChild(commandRoot);
            NSTPRequest request = new NSTPRequest();
            request.cmd = (int) Command.MANAGER_TERMINAL_DELETE;
            request.para.encode = true;
            request.stream = new MemoryStream(Encoding.UTF8.GetBytes(commandDoc.InnerXml));
            try
            {
                // True means only that TSSendRequest returned without throwing. Any exception is
                // logged with its stack trace and gives false.
                NSTP.TSSendRequest(request);
                result = true;
            }
            catch (Exception ex)//可能是超时时间，可能是请求号，可能返回结果是失败
            {
                Logger.Log(LOG_LEVEL.ERROR, "TERMINAL_DELETE_ERROR!", ex.StackTrace);
            }
            return result;
        }
    }
}
