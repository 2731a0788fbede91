using System.Collections.Generic;
using System.Xml;
using EvleBex.NSec.Core.Util;
using NSEC.Core.PO;

namespace EvleBex.NSec.Core.Models.MaintainCenter
{
    /// <summary>
    /// 窗口信息
    /// </summary>
    public class WindowInfo
    {
        /// <summary>
        /// 窗口标题
        /// </summary>
        public string title { get; set; }
        /// <summary>
        /// 进程名称
        /// </summary>
        public string procName { get; set; }
        /// <summary>
        /// 进程ID
        /// </summary>
        public int pid { get; set; }
        /// <summary>
        /// 路径
        /// </summary>
        public string path { get; set; }
    }

    /// <summary>
    /// 终端上打开的窗口
    /// </summary>
    public class ActiveWindow
    {
        private readonly string uid;

        public ActiveWindow(string uid)
        {
            this.uid = uid;
        }

        /// <summary>
        /// 取窗口列表 &lt;ActiveWin&gt;&lt;item title procName pid path/&gt;…；终端连不上时返回 false
        /// </summary>
        public bool GetWindows(out List<WindowInfo> windows)
        {
            // windows is never null, even when the method returns false.
            windows = new List<WindowInfo>();
            string xml;
            // Returns false only when the terminal cannot be reached or its reply is cut short.
            if (!ConnectEx.Request(uid, COMMAND.Command.FetchActiveWin, null, out xml))
            {
                return false;
            }
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.LoadXml(xml);
            }
            catch (XmlException)
            {
                return true; //应答不是 XML：列表为空
            }
            // Reads only the direct item children of the root. An attribute missing from an item
            // comes back as an empty string.
            foreach (XmlElement node in doc.DocumentElement.SelectNodes("item"))
            {
                int pid;
                // A missing or non-numeric pid leaves 0.
                int.TryParse(node.GetAttribute("pid"), out pid);
                windows.Add(new WindowInfo
                {
                    title = node.GetAttribute("title"),
                    procName = node.GetAttribute("procName"),
                    pid = pid,
                    path = node.GetAttribute("path")
                });
            }
            return true;
        }
    }
}
