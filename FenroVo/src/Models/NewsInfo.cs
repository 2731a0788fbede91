using System.Collections;

namespace FenroVo.Models
{
    /// <summary>
    /// 安全资讯的一条
    /// </summary>
    public class NewsItem
    {
        public string Title { get; set; }
        public string Url { get; set; }
        //"1" 为重要
        public string Imp { get; set; }
    }

    /// <summary>
    /// 安全资讯：序号(1-4) -> NewsItem
    /// </summary>
    public class NewsInfo
    {
        private Hashtable itemInfo = new Hashtable();

        public Hashtable ItemInfo { get { return itemInfo; } }

        public NewsItem GetItem(int index)
        {
            // Keys must be boxed ints, so an item stored under the string "1" is not found. A
            // missing index gives null.
            return itemInfo[index] as NewsItem;
        }
    }
}
