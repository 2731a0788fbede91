/*
 * Asks a terminal for its process list through ConnectEx.Request and turns the XML reply into
 * ProcessInfo objects, one for each item element under the reply's root; ProcessInfo only carries
 * the parsed values.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using System.Net.Sockets;
using EvleBex.NSec.Core.PO;
using EvleBex.NSec.Core.Util;
using EvleBex.NSec.Core.Services;
using NSEC.Core.PO;
namespace EvleBex.NSec.Core.Models.MaintainCenter {
    /// <summary>
    /// 进程信息
    /// </summary>
    public class ProcessInfo {
        /// <summary>
        /// 进程名称
        /// </summary>
        public string procName { get; set; }
        /// <summary>
        /// 进程ID
        /// </summary>
        public int pid { get; set; }
        /// <summary>
        /// CPUY硬件占比
        /// </summary>
        public string cpu { get; set; }
        /// <summary>
        /// 工作集
        /// </summary>
        public double workingset { get; set; }
        /// <summary>
        /// 用户所用
        /// </summary>
        public string userName { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string des { get; set; }
        /// <summary>
        /// 路径
        /// </summary>
        public string path { get; set; }
    }

    /// <summary>
    /// 终端的进程列表
    /// </summary>
    public class ProcessList {
        private readonly string uid;

        public ProcessList(string uid) {
            this.uid = uid;
        }

        /// <summary>
        /// 取进程列表 &lt;Process&gt;&lt;item procName pid cpu workingset(KB) userName des path/&gt;…；终端连不上时返回 false
        /// </summary>
        public bool GetProcesses(out List<ProcessInfo> processes) {
            // processes is assigned first, so callers get a non-null list even when false is
            // returned or the reply cannot be used.
            processes = new List<ProcessInfo>();
            string xml;
            if (!ConnectEx.Request(uid, COMMAND.Command.FetchProcess, null, out xml)) {
                return false;
            }
            XmlDocument doc = new XmlDocument();
            try {
                doc.LoadXml(xml);
            } catch (XmlException) {
                return true; //应答不是 XML：列表为空
            }
            // Only direct children of the root named item are read. GetAttribute yields an empty
            // string for a missing attribute, so absent text fields become empty.
            foreach (XmlElement node in doc.DocumentElement.SelectNodes("item")) {
                int pid;
                double workingset;
                // A failed parse leaves 0, so an unparsable pid or workingset still produces a row
                // with 0 instead of dropping it. workingset uses the invariant culture, so
                // "1234.5" parses the same under any machine locale.
                int.TryParse(node.GetAttribute("pid"), out pid);
                double.TryParse(node.GetAttribute("workingset"), NumberStyles.Float, CultureInfo.InvariantCulture, out workingset);
                processes.Add(new ProcessInfo {
                    procName = node.GetAttribute("procName"),
                    pid = pid,
                    cpu = node.GetAttribute("cpu"),
                    workingset = workingset,
                    userName = node.GetAttribute("userName"),
                    des = node.GetAttribute("des"),
                    path = node.GetAttribute("path")
                });
            }
            return true;
        }
    }
}

