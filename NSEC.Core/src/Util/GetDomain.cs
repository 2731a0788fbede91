using System;

namespace NSEC.Core.Util
{
    /// <summary>
    /// 从网址取主域名
    /// </summary>
    public static class GetDomain
    {
        private static readonly string[] SECOND_LEVEL = { "com", "net", "org", "gov", "edu", "ac", "co" };

        /// <summary>
        /// 例：http://news.sina.com.cn/a.html 得 sina.com.cn，www.baidu.com 得 baidu.com；取不到返回空串
        /// </summary>
        public static string GetDomainFromUrl(string url)
        {
            Uri uri;
            if (string.IsNullOrEmpty(url) || !Uri.TryCreate(url.Contains("://") ? url : "http://" + url, UriKind.Absolute, out uri))
            {
                return string.Empty;
            }
            string host = uri.Host;
            // IP addresses and other non-DNS hosts are returned whole.
            if (uri.HostNameType != UriHostNameType.Dns)
            {
                return host;
            }
            string[] parts = host.Split('.');
            int n = parts.Length;
            if (n <= 2)
            {
                return host;
            }
            // A two-letter last label after a listed second level keeps three labels
            // (news.sina.com.cn gives sina.com.cn). Otherwise two are kept (a.example.org gives
            // example.org).
            int take = parts[n - 1].Length == 2 && Array.IndexOf(SECOND_LEVEL, parts[n - 2]) >= 0 ? 3 : 2;
            return string.Join(".", parts, n - take, take);
        }
    }
}
