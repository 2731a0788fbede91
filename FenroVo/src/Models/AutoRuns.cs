using System.Collections.Generic;
using System.Xml;

namespace FenroVo.Models
{
    /// <summary>
    /// 开机启动项：名称、描述、厂商、路径；uri 为其所在位置（删除时发 "uri:name"）
    /// </summary>
    public class AutoRunInfo
    {
        public string name { get; set; }
        public string des { get; set; }
        public string publisher { get; set; }
        public string path { get; set; }
        public string uri { get; set; }
    }

    /// <summary>
    /// 解析终端代理的开机启动项应答 &lt;Autoruns&gt;&lt;item name des publisher path uri/&gt;…
    /// </summary>
    public static class AutoRuns
    {
        /// <summary>
        /// 应答为空或不是 XML 时返回空列表
        /// </summary>
        public static List<AutoRunInfo> GetAutoRuns(string xml)
        {
            List<AutoRunInfo> list = new List<AutoRunInfo>();
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.LoadXml(xml);
            }
            catch (XmlException)
            {
                return list;
            }
            foreach (XmlElement node in doc.DocumentElement.SelectNodes("item"))
            {
                list.Add(new AutoRunInfo
                {
                    name = node.GetAttribute("name"),
                    des = node.GetAttribute("des"),
                    publisher = node.GetAttribute("publisher"),
                    path = node.GetAttribute("path"),
                    uri = node.GetAttribute("uri")
                });
            }
            return list;
        }
    }
}
