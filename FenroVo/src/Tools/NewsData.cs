using System.IO;
using System.Windows.Forms;
using System.Xml;
using FenroVo.Models;

namespace FenroVo.Tools
{
    /// <summary>
    /// 读取安全资讯（程序目录下 data\news.xml：&lt;news&gt;&lt;item id="1" title="" url="" imp="1"/&gt;&lt;/news&gt;）；没有文件时为空
    /// </summary>
    public class NewsData
    {
        private NewsInfo newsinfo = new NewsInfo();

        public NewsData()
        {
            string file = string.Format("{0}\\data\\news.xml", Application.StartupPath);
            if (!File.Exists(file))
            {
                // Without the file, Newsinfo still returns the instance created in the field
                // initializer, never null.
                return;
            }
            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs and entities are not fetched.
            doc.XmlResolver = null;
            doc.Load(file);
            foreach (XmlElement item in doc.SelectNodes("news/item"))
            {
                // int.Parse throws on a missing or non-numeric id, so one bad item stops the whole
                // load.
                newsinfo.ItemInfo[int.Parse(item.GetAttribute("id"))] = new NewsItem
                {
                    Title = item.GetAttribute("title"),
                    Url = item.GetAttribute("url"),
                    Imp = item.GetAttribute("imp"),
                };
            }
        }

        public NewsInfo Newsinfo { get { return newsinfo; } }
    }
}
