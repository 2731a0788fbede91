/*
 * Builds a display list of terminal records from the terminal pool, choosing which computers to
 * include by user type. Each record gets a license label from the terminal's two license checks.
 * Its detail fields are filled from an optional Base64 XML payload. GetSeniorPcs hands each
 * non-empty payload to GetAdditioanl and copies its seven detail fields across. TerminalInfoData
 * defaults those fields to "-" in its constructor, so a missing or unparseable payload leaves
 * placeholders rather than nulls.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using NSEC.Core.Models.Common;
using NSEC.Core.Services;
using NSEC.Core.Util;
using NSEC.Util;

namespace NSEC.Core.Models.Organization
{
    public class PCsInfo
    {
        /// <summary>
        /// Defaults to normal computers; any unrecognised type also falls back to that list.
        /// </summary>
        public static List<TerminalInfoData> GetSeniorPcs(UserType type = UserType.Nis)
        {
            List<TerminalInfoData> terminals = new List<TerminalInfoData>();
            List<PO.Terminal> tems = new List<PO.Terminal>();
            // Both reads every computer and Des reads only the DES computers; the pool call picks
            // which terminals appear at all.
            switch (type)
            {
                case UserType.Both:
                    tems = TerminalPool.GetInstance().GetAllComputers();
                    break;
                case UserType.Nis:
                    tems = TerminalPool.GetInstance().GetNormalComputers();
                    break;
                case UserType.Des:
                    tems = TerminalPool.GetInstance().GetDesComputers();
                    break;
                default:
                    tems = TerminalPool.GetInstance().GetNormalComputers();
                    break;
            }

            // One record is produced per pool terminal, in the pool's order.
            foreach (var tem in tems)
            {
                // Each name and department is copied into both the loaded and the edited property,
                // so a fresh record starts with no pending change.
                TerminalInfoData terminal = new TerminalInfoData
                {
                    Uid = tem.uid,
                    Uname = tem.userName,
                    UnameN = tem.userName,
                    Dept = tem.deptName,
                    DeptN = tem.deptName,
                    Ip = tem.ip,
                };
                // All four combinations of the two license checks are covered, so licenseDes is
                // always set.
                if (tem.IsDESAuth() && tem.IsNISAuth())
                {
                    terminal.licenseDes = "通用授权 加密授权";
                }
                else if (!tem.IsDESAuth() && !tem.IsNISAuth())
                {
                    terminal.licenseDes = "未授权";
                }
                else if (tem.IsDESAuth() && !tem.IsNISAuth())
                {
                    terminal.licenseDes = "加密授权";
                }
                else if (tem.IsNISAuth() && !tem.IsDESAuth())
                {
                    terminal.licenseDes = "通用授权";
                }

                // Detail fields keep "-" unless the terminal carries an additional payload.
                if (!string.IsNullOrEmpty(tem.additional))
                {
                    // Failures inside GetAdditioanl are caught there, so tid still comes back,
                    // with "-" in any field it could not fill.
                    TerminalInfoData tid = GetAdditioanl(tem.additional);
                    terminal.Pc = tid.Pc;
                    terminal.Mac = tid.Mac;
                    terminal.Dtc = tid.Dtc;
                    terminal.Rts = tid.Rts;
                    terminal.Age = tid.Age;
                    terminal.Pf = tid.Pf;
                    terminal.Fs = tid.Fs;
                    tid = null;
                }
                terminals.Add(terminal);
            }

            tems = null;
            return terminals;
        }

        /// <summary>
        /// The payload is Base64-encoded UTF-8 XML holding a DetailInfo element; any decoding or
        /// parsing failure is logged, and the fields that were not reached stay "-".
        /// </summary>
        public static TerminalInfoData GetAdditioanl(string additional)
        {
            TerminalInfoData terminal = new TerminalInfoData();
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                // Invalid Base64 makes Convert.FromBase64String throw a FormatException, which
                // lands in the catch and leaves all seven fields at "-".
                string additionalValue = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(additional));
                xmlDoc.LoadXml(additionalValue);
                // Selecting from the document matches only a root element named DetailInfo; any
                // other root gives null, and the next line throws, is caught, and leaves every
                // field "-".
                XmlElement node = (XmlElement)xmlDoc.SelectSingleNode("DetailInfo");
                // Fields are filled in this order, so an exception partway through keeps the
                // values already set and leaves the rest at "-"; attribute names are
                // case-sensitive, so "DTC" does not match "dtc".
                terminal.Pc = CommonUtil.IsNullAttributes(node.Attributes["pcname"], "-");
                terminal.Mac = CommonUtil.IsNullAttributes(node.Attributes["mac"], "-");
                terminal.Dtc = CommonUtil.IsNullAttributes(node.Attributes["DTC"], "-");
                terminal.Rts = CommonUtil.IsNullAttributes(node.Attributes["RTS"], "-");
                terminal.Age = CommonUtil.IsNullAttributes(node.Attributes["AGE"], "-");
                // PF and FS are not copied raw but turned into one of two fixed labels, or "-"
                // when absent.
                if (node.Attributes["PF"] == null)
                {
                    terminal.Pf = "-";
                }
                else
                {
                    // Only "1" means on; any other value shows as off.
                    terminal.Pf = node.Attributes["PF"].Value.Equals("1") ? "开启" : "关闭";
                }
                if (node.Attributes["FS"] == null)
                {
                    terminal.Fs = "-";
                }
                else
                {
                    terminal.Fs = node.Attributes["FS"].Value.Equals("1") ? "开启" : "关闭";
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged; the caller gets a normal return and cannot tell a
                // failed parse from a payload with no attributes.
                Logger.Log(LOG_LEVEL.ERROR, "PCINFO_GET_ERROR!!" + ex.Message);
            }
            return terminal;
        }
    }
    
    /// <summary>
    /// Uname/Dept hold the loaded values and UnameN/DeptN hold the edited ones; BatchModifyUsers
    /// compares each pair to find changes.
    /// </summary>
    public class TerminalInfoData
    {
        /// <summary>
        /// Only the seven detail fields get defaults; Uid, Dept, Ip, Uname, licenseDes, DeptN and
        /// UnameN stay null until assigned.
        /// </summary>
        public TerminalInfoData()
        {
            Pc = "-";
            Mac = "-";
            Pf = "-";
            Rts = "-";
            Age = "-";
            Dtc = "-";
            Fs = "-";
        }

        public string Uid { get; set; }
        public string Dept { get; set; }
        public string Ip { get; set; }
        public string Uname { get; set; }
        public string Pc { get; set; }
        public string Mac { get; set; }
        public string Rts { get; set; }
        public string Pf { get; set; }
        public string Age { get; set; }
        public string Dtc { get; set; }
        public string Fs { get; set; }
        /// <summary>
        /// Filled by GetSeniorPcs with one of four labels, one for each combination of the DES and
        /// NIS license checks.
        /// </summary>
        public string licenseDes { get; set; }

        public string DeptN { get; set; }
        public string UnameN { get; set; }
    }
}
