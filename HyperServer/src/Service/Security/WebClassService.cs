using System.Collections.Generic;
using HyperServer.Service.Others;

namespace HyperServer.Service.Security
{
    /// <summary>
    /// 网站分类：related 为 0 表示与工作无关
    /// </summary>
    public class WebInfo
    {
        public int related;
    }

    /// <summary>
    /// 按域名查网站分类，数据来自 WebsiteAnalyze 的网站库（type 即 related）
    /// </summary>
    class WebClassService
    {
        private static WebClassService instance = null;
        private static readonly object locker = new object();

        public static WebClassService GetInstance()
        {
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new WebClassService();
                }
            }
            return instance;
        }

        /// <summary>
        /// 未收录的域名返回null
        /// </summary>
        public WebInfo Get(string domain)
        {
            // Pass a bare host. For example, "example.com" is looked up as "//example.com/".
            List<WebsiteInfo> infos = WebsiteAnalyze.GetInstance().GetWebsiteInfo("//" + domain + "/");
            int related;
            // Only the first match is used. A non-numeric type is treated like an unlisted domain
            // and gives null.
            if (infos == null || infos.Count == 0 || !int.TryParse(infos[0].type, out related))
            {
                return null;
            }
            return new WebInfo { related = related };
        }
    }
}
