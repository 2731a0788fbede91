using System;
using System.Text;
using System.Xml;
using NSEC.Core.Util;

namespace NSEC.Core.Models.NetManagement
{
    /// <summary>
    /// 非法外联策略的选项
    /// </summary>
    public class UnConAdditional
    {
        /// <summary>
        /// The defaults are "not blocked" and type 1.
        /// </summary>
        public UnConAdditional()
        {
            Allow = "1";
            Type = 1;
        }

        public UnConAdditional(string allow, short type)
        {
            Allow = allow;
            Type = type;
        }

        /// <summary>
        /// "0" 阻断，"1" 不阻断
        /// </summary>
        public string Allow { get; set; }

        /// <summary>
        /// 1 发现外联企图时阻断，2 外联成功后阻断
        /// </summary>
        public short Type { get; set; }
    }

    public class UnConnectionInfo
    {
        /// <summary>
        /// &lt;unconnection allow type/&gt;，Base64
        /// </summary>
        public static string CreateXml(UnConAdditional item)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement element = doc.CreateElement("unconnection");
            element.SetAttribute("allow", item.Allow);
            element.SetAttribute("type", item.Type.ToString());
            doc.AppendChild(element);
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(doc.InnerXml));
        }

        /// <summary>
        /// CreateXml 的逆过程
        /// </summary>
        public static UnConAdditional GetAlarms(string xml)
        {
            // Bad Base64 or bad XML is not caught here, so the exception reaches the caller.
            // Without an <unconnection> element the constructor defaults are kept.
            UnConAdditional result = new UnConAdditional();
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(Encoding.UTF8.GetString(Convert.FromBase64String(xml)));
            XmlNode node = doc.SelectSingleNode("unconnection");
            if (node != null)
            {
                result.Allow = CommonUtil.IsNullAttributes(node.Attributes["allow"], "1");
                // Once the element exists, type comes from AttributesZero rather than the
                // constructor default; the cast to short truncates without a check.
                result.Type = (short)CommonUtil.AttributesZero(node.Attributes["type"]);
            }
            return result;
        }
    }
}
