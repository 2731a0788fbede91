using System.Text;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using NSEC.Util;
using EvleBex.NSec.Core.Util;
using EvleBex.NSec.Core.Services;

namespace FenroVo.Models
{
    class ClientNotify
    {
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
}
