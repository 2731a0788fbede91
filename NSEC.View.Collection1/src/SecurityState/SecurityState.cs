/*
 * Builds the rows of a terminal security-state table for one category, picked by id.
 * GetAllSecurityState walks the normal computers in TerminalPool and decodes each one's additional
 * field from Base64 into UTF-8 XML. It reads the DetailInfo/SecurityState element into a
 * SecurityState, and AntiVirusInfo holds one antivirus product. Then it labels the row for the
 * chosen category: firewall, antivirus, guest user, multi-user or Internet proxy.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using NSEC.Core.Services;

namespace NSEC.View.Collection1.SecurityState.Model
{
    /// <summary>
    /// 防病毒软件
    /// </summary>
    public class AntiVirusInfo
    {
        public string Name { get; set; }

        /// <summary>
        /// Running flag of the product, taken from the running attribute; 0 is shown as stopped.
        /// </summary>
        public int State { get; set; }
    }

    public class SecurityState : ICloneable
    {
        public string DeptName { get; set; }

        public string UserName { get; set; }

        public string Timestemp { get; set; }

        public string Name { get; set; }

        public string Number { get; set; }

        public int count { get; set; }

        public int FirewallState { get; set; }

        public int AntiVirus { get; set; }

        /// <summary>
        /// Filled only for antivirus rows, where "-" marks a terminal with no antivirus installed.
        /// </summary>
        public string AntiVirusState { get; set; }

        public int Multiuser { get; set; }

        public int Guest { get; set; }

        public int Proxy { get; set; }

        /// <summary>
        /// One entry per child of the AV_Info element.
        /// </summary>
        public List<AntiVirusInfo> lstAntiVirus = new List<AntiVirusInfo>();

        //克隆实现
        public object Clone()
        {
            // MemberwiseClone makes a shallow copy, so the clone and the original share the same
            // lstAntiVirus list.
            return this.MemberwiseClone();
        }
    }

    public class SecurityStateModel
    {
        /// <summary>
        /// id 0 to 4 picks firewall, antivirus, guest, multi-user or proxy; any other id returns an
        /// empty list. Terminals with an empty additional field, or with no DetailInfo root, add no
        /// row.
        /// </summary>
        public static List<SecurityState> GetAllSecurityState(int id)
        {
            #region --获取数据

            List<SecurityState> result = new List<SecurityState>();

            foreach (var item in TerminalPool.GetInstance().GetNormalComputers())
            {
                if (!string.IsNullOrEmpty(item.additional))
                {
                    XmlDocument doce = new XmlDocument();

                    // Invalid Base64 or malformed XML throws here, and that stops the whole scan
                    // rather than just this terminal.
                    doce.LoadXml(Encoding.UTF8.GetString(Convert.FromBase64String(item.additional)));
                    XmlElement DetailInfo = doce.SelectSingleNode("DetailInfo") as XmlElement;

                    if (DetailInfo != null)
                    {
                        SecurityState curModel = new SecurityState();
                        curModel.DeptName = item.deptName;
                        curModel.UserName = item.userName;
                        curModel.Timestemp = DetailInfo.GetAttribute("UpdateTime");

                        XmlElement SecurityState = DetailInfo.SelectSingleNode("SecurityState") as XmlElement;

                        // If SecurityState is absent, every int flag keeps its default 0. The
                        // firewall, guest, multi-user and proxy rows then show closed, and the
                        // antivirus row shows not installed.
                        if (SecurityState != null)
                        {
                            #region --第一级

                            curModel.FirewallState = NSEC.Core.Util.CommonUtil.AttributesZero(SecurityState.Attributes["Firewall"]);
                            curModel.Multiuser = NSEC.Core.Util.CommonUtil.AttributesZero(SecurityState.Attributes["Multiuser"]);
                            curModel.Guest = NSEC.Core.Util.CommonUtil.AttributesZero(SecurityState.Attributes["Guest"]);
                            curModel.Proxy = NSEC.Core.Util.CommonUtil.AttributesZero(SecurityState.Attributes["Proxy"]);

                            XmlElement AV_Info = SecurityState.SelectSingleNode("AV_Info") as XmlElement;

                            if (AV_Info != null)
                            {
                                curModel.AntiVirus = NSEC.Core.Util.CommonUtil.AttributesZero(AV_Info.Attributes["install"]);

                                // The foreach casts every child node to XmlElement and reads its
                                // name attribute, so it expects AV_Info to hold only elements that
                                // carry name.
                                foreach (XmlElement childel in AV_Info.ChildNodes)
                                {
                                    AntiVirusInfo curAV = new AntiVirusInfo();
                                    curAV.Name = childel.Attributes["name"].Value;
                                    curAV.State = NSEC.Core.Util.CommonUtil.AttributesZero(childel.Attributes["running"]);
                                    curModel.lstAntiVirus.Add(curAV);
                                }
                            }

                            #endregion
                        }
                        if (id == 0)
                        {
                            curModel.Name = "防火墙";
                            curModel.Number = curModel.FirewallState == 0 ? "关闭" : "开启";
                            result.Add(curModel);
                        }
                        else if (id == 1)
                        {
                            curModel.Name = "杀毒软件";

                            // One row of "not installed" is written when no product is listed or
                            // when install is 0. For example, install="1" with no children still
                            // gives that row.
                            if (curModel.lstAntiVirus.Count == 0 || curModel.AntiVirus == 0)
                            {
                                curModel.Number = "未安装";
                                curModel.AntiVirusState = "-";
                                result.Add(curModel);
                            }
                            else
                            {
                                // Each installed product gets its own row, so a terminal with two
                                // products gives two rows. These rows copy only the department and
                                // user, and they leave Name and Timestemp unset.
                                foreach (var curAV in curModel.lstAntiVirus)
                                {
                                    SecurityState cloneModel = new SecurityState();
                                    cloneModel.DeptName = curModel.DeptName;
                                    cloneModel.UserName = curModel.UserName;
                                    cloneModel.Number = curModel.AntiVirus == 0 ? "未安装" : curAV.Name;
                                    cloneModel.AntiVirusState = curAV.State == 0 ? "停止" : "运行";
                                    result.Add(cloneModel);
                                }
                            }
                        }
                        else if (id == 2)
                        {
                            curModel.Name = "来宾用户";
                            curModel.Number = curModel.Guest == 0 ? "关闭" : "开启";
                            result.Add(curModel);
                        }
                        else if (id == 3)
                        {
                            curModel.Name = "多用户";
                            curModel.Number = curModel.Multiuser == 0 ? "关闭" : "开启";
                            result.Add(curModel);
                        }
                        else if (id == 4)
                        {
                            curModel.Name = "Internet 代理";
                            curModel.Number = curModel.Proxy == 0 ? "关闭" : "开启";
                            result.Add(curModel);
                        }
                    }
                }
            }
            #endregion

            // Rows follow the order of GetNormalComputers, and antivirus rows follow child order
            // within each terminal.
            return result;
        }
    }
}
