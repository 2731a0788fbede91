using System.Text;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using NSEC.Util;

namespace NSEC.Core.Models.Operations
{
    public class ClientNotify
    {
        /// <summary>
        /// 通知码（策略变更，同 PolicyPushId.POLICY）
        /// </summary>
        public static class NOTIFY_CODE
        {
            public const int BEHAVIORMON_POLICY = 1;
        }

        /// <summary>
        /// 通知类型（Strategy：策略变更，同 PolicyPushId.POLICY）
        /// </summary>
        public enum NotifyType
        {
            Strategy = 1
        }

        /// <summary>
        /// Sends one message listing every uid with the same mask, e.g.
        /// &lt;terminals&gt;&lt;terminal mask="4" uid="..."/&gt;&lt;/terminals&gt;. An empty list
        /// still sends an empty terminals element.
        /// </summary>
        /// <returns>0:通知成功 1:失败</returns>
        public static int PushClientNotify(int mask, List<string> uids)
        {
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmldec = xmldoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            xmldoc.AppendChild(xmldec);
            XmlElement root = xmldoc.CreateElement("terminals");
            xmldoc.AppendChild(root);
            foreach (string uid in uids)
            {
                XmlElement item = xmldoc.CreateElement("terminal");
                item.SetAttribute("mask", mask.ToString());
                item.SetAttribute("uid", uid);
                root.AppendChild(item);
            }
            return PushNotifyByTcp(xmldoc.InnerXml);
        }

        /// <summary>
        /// 客户端通知
        /// </summary>
        /// <param name="data">通知的XML数据</param>
        private static int PushNotifyByTcp(string data)
        {
            // The bytes are UTF-8 to match the declaration. A failed send or an error reply
            // returns 1.
            try
            {
                NSTPRequest tsTemp = new NSTPRequest();
                tsTemp.cmd = 15;
                tsTemp.stream = new MemoryStream(Encoding.UTF8.GetBytes(data));
                return NSTP.TSSendRequest(tsTemp).error == NSTPError.TS_ERROR_SUCCESS ? 0 : 1;
            }
            catch
            {
                return 1;
            }
        }
    }

    #region 各编辑窗口的通知码（均为策略变更，同 PolicyPushId.POLICY）
    public static class NotityType
    {
        public const int UdiskNotity = 1;
    }

    public static class ClientModel
    {
        public const int WindowsClient = 1;
    }

    public enum PushMessageCode
    {
        RefreshPolicy = 1
    }
    #endregion
}
