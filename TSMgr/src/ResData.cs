/*
 * Loads display text, a license and a banner image from a "resources" folder next to the running
 * assembly. GetResText fills a ResText from license.txt and resources.xml, and any part it cannot
 * read stays an empty string. GetBanner returns the banner bitmap, or null if it cannot be loaded.
 */
using System.Xml;
using System.Drawing;
using System.Text;
using System.IO;
using System.Reflection;

namespace TSMgr
{
    /// <summary>
    /// Every field starts as an empty string, so a field the files never supply reads as "" rather
    /// than null.
    /// </summary>
    public class ResText
    {
        public string ProductName = "";
        public string WebSite = "";
        public string HelpLink = "";
        public string ContactLink = "";
        public string PrivacyLink = "";
        public string CopyRightCH = "";
        public string CopyRightEN = "";

        public string License = "";

    }

    class ResData
    {
        /// <summary>
        /// Built once from the executing assembly's location, so the folder follows the install
        /// directory rather than the current working directory.
        /// </summary>
        static readonly string ResourcesDir = string.Format("{0}\\resources", Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));

        public static ResText GetResText()
        {
            ResText result = new ResText();

            // License
            try
            {
                // A missing or unreadable license file is swallowed here, leaving License empty,
                // and the XML parse below still runs.
                result.License = File.ReadAllText(ResourcesDir + @"\license.txt", Encoding.UTF8);
            }
            catch (System.Exception ex)
            {
            }

            try
            {
                // 解析 XML
                XmlDocument doc = new XmlDocument();
                doc.Load(ResourcesDir + @"\resources.xml");

                // The root element must be named Res; otherwise the throw jumps to the catch and
                // every XML-sourced field stays empty.
                XmlElement root = (XmlElement)doc.SelectSingleNode("Res");
                if (null == root)
                {
                    throw new System.Exception();
                }

                // 产品名称
                XmlElement el = (XmlElement)root.SelectSingleNode("ProductName");
                if (el != null)
                {
                    result.ProductName = el.InnerText;
                }
                // 链接
                el = (XmlElement)root.SelectSingleNode("Link");
                if (el != null)
                {
                    // GetAttribute returns an empty string for an absent attribute, so a Link
                    // element without privacy leaves only PrivacyLink empty.
                    result.WebSite = el.GetAttribute("website");
                    result.HelpLink = el.GetAttribute("help");
                    result.ContactLink = el.GetAttribute("contact");
                    result.PrivacyLink = el.GetAttribute("privacy");
                }
                // 版权
                el = (XmlElement)root.SelectSingleNode("CopyRight");
                if (el != null)
                {
                    result.CopyRightCH = el.GetAttribute("ch");
                    result.CopyRightEN = el.GetAttribute("en");
                }
            }
            catch (System.Exception ex)
            {
            }

            return result;
        }

        public static Image GetBanner()
        {
            Image image = null;

            try
            {
                // Any failure, such as a missing file, returns null, so callers must check the
                // result before drawing it.
                image = new Bitmap(ResourcesDir + @"\banner.png");
            }
            catch
            {
            }

            return image;
        }
    }
}
