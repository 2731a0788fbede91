using System;
using System.Text;
using System.Xml;

namespace NSEC.Core.Models.Monitor
{
    /// <summary>
    /// 文件操作审计设置：FileChoice 0 审计所有类型文件，1 只审计 FileType 中的类型（; 分隔）
    /// </summary>
    public class FileOperDatas
    {
        public int FileChoice { get; set; }
        public string FileType { get; set; }

        public FileOperDatas()
        {
            FileType = string.Empty;
        }

        public FileOperDatas(int fileChoice, string fileType)
        {
            FileChoice = fileChoice;
            FileType = fileType;
        }
    }

    /// <summary>
    /// 文件操作审计策略的 additional（Base64 编码的 &lt;fileoper choice type/&gt;）
    /// </summary>
    public static class FileMainData
    {
        /// <summary>
        /// Example: choice 1 and type ".doc;.xls" give &lt;fileoper choice="1" type=".doc;.xls"
        /// /&gt;, then the Base64 of its UTF-8 bytes.
        /// </summary>
        public static string CreateXml(FileOperDatas data)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement element = doc.CreateElement("fileoper");
            doc.AppendChild(element);
            element.SetAttribute("choice", data.FileChoice.ToString());
            element.SetAttribute("type", data.FileType);
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(doc.InnerXml));
        }

        /// <summary>
        /// CreateXml 的逆；读不出时为默认设置（所有类型文件）
        /// </summary>
        public static FileOperDatas GetFileOperMonData(string additional)
        {
            // Any failure yields choice 0 with an empty type. This covers null or bad Base64, a
            // missing element, and a missing or non-numeric choice: GetAttribute returns "", which
            // Convert.ToInt32 rejects.
            FileOperDatas data = new FileOperDatas();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(Encoding.UTF8.GetString(Convert.FromBase64String(additional)));
                XmlElement element = (XmlElement)doc.SelectSingleNode("fileoper");
                data.FileChoice = Convert.ToInt32(element.GetAttribute("choice"));
                data.FileType = element.GetAttribute("type");
            }
            catch
            {
                data = new FileOperDatas();
            }
            return data;
        }
    }
}
