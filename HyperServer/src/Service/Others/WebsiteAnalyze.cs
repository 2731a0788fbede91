/*
 * Loads website classification rows once from website_class.db in the configured directory and
 * groups them in a hashtable keyed by the hash code of each row's first domain. Lookups cut a
 * domain out of a URL, hash it the same way and return the matching group. When a group holds more
 * than one row, the second domain narrows it. Both loading and lookups swallow exceptions, so
 * failures show up only as missing results.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Text.RegularExpressions;

using Common;

namespace HyperServer.Service.Others
{
    /// <summary>
    /// domain1 groups rows, and domain2 is a substring used to tell apart rows that share a
    /// domain1.
    /// </summary>
    class WebsiteInfo
    {
        public string summary;
        public string type;
        public string domain1;
        public string domain2;
    }

    class WebsiteAnalyze
    {
        #region Singleton

        /// <summary>
        /// 实例
        /// </summary> 
        private static WebsiteAnalyze instance = null;

        /// <summary>
        /// 锁
        /// </summary>
        private readonly static object lockObj = new object();

        /// <summary>
        /// The lock is taken on every call, so racing first calls still create a single instance.
        /// The constructor does the whole database load, so the call that creates the instance
        /// bears that cost.
        /// </summary>
        public static WebsiteAnalyze GetInstance()
        {
            lock (lockObj)
            {
                if (instance == null)
                {
                    instance = new WebsiteAnalyze();
                }
            }

            return instance;
        }

        #endregion

        /// <summary>
        /// 网站信息
        /// </summary>
        private readonly Hashtable htInfo = new Hashtable();

        public WebsiteAnalyze()
        {
            Init();
        }

        //初始化
        void Init()
        {
            // Rows are collected first and indexed only after the connection closes. A row that
            // throws while being read is skipped, and a failed open or query leaves the table
            // partial or empty.
            List<WebsiteInfo> websiteInfoList = new List<WebsiteInfo>();

            string connStr = string.Format("Data Source={0}\\website_class.db;", ServerProfile.ConfigDir);
            try
            {
                SQLiteConnection sqlite = new SQLiteConnection(connStr);
                sqlite.Open();
                try
                {
                    SQLiteCommand sqlcomm = new SQLiteCommand("SELECT * FROM websites", sqlite);
                    SQLiteDataReader sqldr = sqlcomm.ExecuteReader();

                    while (sqldr.Read())
                    {
                        try
                        {
                            WebsiteInfo webinfo = new WebsiteInfo
                            {
                                domain1 = sqldr["_url"].ToString(),
                                domain2 = sqldr["_2url"].ToString(),
                                summary = sqldr["summary"].ToString(),
                                type = sqldr["type"].ToString()
                            };

                            websiteInfoList.Add(webinfo);
                        }
                        catch { }
                    }
                }
                catch { }

                sqlite.Close();
            }
            catch { }

            foreach (WebsiteInfo info in websiteInfoList)
            {
                // Rows sharing a domain1 share one list. For example, two rows with domain1
                // "example.com" end up in one list of two.
                int key = info.domain1.GetHashCode();
                if (htInfo.Contains(key))
                {
                    (htInfo[key] as List<WebsiteInfo>).Add(info);
                }
                else
                {
                    List<WebsiteInfo> infolist = new List<WebsiteInfo> { info };
                    htInfo.Add(key, infolist);
                }
            }
        }

        /// <summary>
        /// 通过网址查找网站信息
        /// </summary>
        /// <param name="url">网址</param>
        /// <returns>网站信息</returns>
        public List<WebsiteInfo> GetWebsiteInfo(string url)
        {
            List<WebsiteInfo> infoList = null;
            try
            {
                Match m = Regex.Match(url, @"//.*?\.(.*?)/");
                int key = m.Groups[1].ToString().GetHashCode();
                List<WebsiteInfo> list = htInfo[key] as List<WebsiteInfo>;
                if (list != null)
                {
                    // A single row is returned as is, without checking its domain2.
                    if (list.Count == 1)
                    {
                        infoList = list;
                    }
                    else
                    {
                        infoList = new List<WebsiteInfo>();
                        foreach (WebsiteInfo info in list)
                        {
                            // With several rows, only those whose domain2 occurs in the URL
                            // (ignoring case) are kept, so the result can be an empty list. Null
                            // comes back when no group matches or an exception is caught.
                            if (url.IndexOf(info.domain2, StringComparison.CurrentCultureIgnoreCase) >= 0)
                            {
                                infoList.Add(info);
                            }
                        }
                    }
                }
            }
            catch { }
            return infoList;
        }
    }
}
