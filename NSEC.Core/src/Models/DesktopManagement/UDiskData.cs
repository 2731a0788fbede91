using System;
using System.Text;
using System.Xml;
using NSEC.Core.Util;

namespace NSEC.Core.Models.DesktopManagement
{
    /// <summary>
    /// U盘权限：0 读写，1 只读，2 禁止使用
    /// </summary>
    public class UdiskPolicyInfo
    {
        /// <summary>
        /// 未注册U盘
        /// </summary>
        public short access1 { get; set; }

        /// <summary>
        /// 已注册U盘
        /// </summary>
        public short access2 { get; set; }

        public short access3 { get; set; }

        public int type { get; set; }
    }

    /// <summary>
    /// U盘权限策略（tbl_policy2 策略 9）的附加信息
    /// </summary>
    public class UDiskData
    {
        /// <summary>
        /// &lt;udisk access1 access2 access3 type/&gt;，Base64
        /// </summary>
        public static string CreateXml(UdiskPolicyInfo info)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement element = doc.CreateElement("udisk");
            element.SetAttribute("access1", info.access1.ToString());
            element.SetAttribute("access2", info.access2.ToString());
            element.SetAttribute("access3", info.access3.ToString());
            element.SetAttribute("type", info.type.ToString());
            doc.AppendChild(element);
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(doc.InnerXml));
        }

        /// <summary>
        /// CreateXml 的逆过程
        /// </summary>
        public static UdiskPolicyInfo GetUDiskData(string xml)
        {
            UdiskPolicyInfo info = new UdiskPolicyInfo();
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(Encoding.UTF8.GetString(Convert.FromBase64String(xml)));
            XmlNode node = doc.SelectSingleNode("udisk");
            if (node != null)
            {
                info.access1 = (short)CommonUtil.AttributesZero(node.Attributes["access1"]);
                info.access2 = (short)CommonUtil.AttributesZero(node.Attributes["access2"]);
                info.access3 = (short)CommonUtil.AttributesZero(node.Attributes["access3"]);
                info.type = CommonUtil.AttributesZero(node.Attributes["type"]);
            }
            return info;
        }
    }
}
