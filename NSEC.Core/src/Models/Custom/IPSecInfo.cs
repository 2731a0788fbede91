using System;
using System.Linq;
using System.Text;
using System.Xml;
using NSEC.Core.Util;

namespace NSEC.Core.Models.Custom
{
    /// <summary>
    /// IPSec策略的参数
    /// </summary>
    public class IPSecData
    {
        /// <summary>
        /// 指派策略名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 策略文件名（上传到服务器 \static\data\ipsec\{Guid}）
        /// </summary>
        public string File { get; set; }

        /// <summary>
        /// 操作系统版本，“5.1;6.1;” 或全部时 “*”
        /// </summary>
        public string Os { get; set; }

        public string Guid { get; set; }
    }

    /// <summary>
    /// Converts IPSecData to and from Base64-encoded XML.
    /// </summary>
    public class IPSecInfo
    {
        /// <summary>
        /// 全部操作系统版本（“*”展开为这些）
        /// </summary>
        private static readonly string[] OsVersions =
        {
            "5.1", "6.0", "6.1", "6.2", "6.3", "10.0",
            "5.2-Server", "6.0-Server", "6.1-Server", "6.2-Server", "6.3-Server", "10.0-Server"
        };

        /// <summary>
        /// &lt;ipsec name file os guid/&gt;，Base64
        /// </summary>
        public static string CreateXml(IPSecData data)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement element = doc.CreateElement("ipsec");
            element.SetAttribute("name", data.Name);
            element.SetAttribute("file", data.File);
            element.SetAttribute("os", data.Os);
            element.SetAttribute("guid", data.Guid);
            doc.AppendChild(element);
            // InnerXml carries no XML declaration. The text is encoded as UTF-8 and then as
            // Base64, so it can be stored as a plain string.
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(doc.InnerXml));
        }

        /// <summary>
        /// CreateXml 的逆过程；Os 返回为选择框的写法 “5.1, 6.1”
        /// </summary>
        public static IPSecData GetAdditional(string xml)
        {
            IPSecData data = new IPSecData();
            if (string.IsNullOrEmpty(xml))
            {
                // Empty input returns an IPSecData whose properties are all null.
                return data;
            }
            XmlDocument doc = new XmlDocument();
            // With no resolver, external entities and DTDs are not fetched while loading.
            doc.XmlResolver = null;
            // Input that is not Base64, or XML that does not parse, throws from here; nothing in
            // this method catches it.
            doc.LoadXml(Encoding.UTF8.GetString(Convert.FromBase64String(xml)));
            XmlNode node = doc.SelectSingleNode("ipsec");
            if (node != null)
            {
                data.Name = CommonUtil.IsNullAttributes(node.Attributes["name"]);
                data.File = CommonUtil.IsNullAttributes(node.Attributes["file"]);
                data.Guid = CommonUtil.IsNullAttributes(node.Attributes["guid"]);
                string os = CommonUtil.IsNullAttributes(node.Attributes["os"]);
                // "5.1;6.1;" becomes "5.1, 6.1", and "*" becomes all twelve OsVersions joined with
                // ", ". This form differs from the stored one, so it must be converted back before
                // CreateXml.
                data.Os = string.Join(", ", os == "*" ? OsVersions : os.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
            }
            return data;
        }
    }
}
