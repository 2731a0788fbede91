using System;
using System.Collections;
using System.Linq;
using System.Xml;
using NSEC.Core;

namespace FenroVo.Models.Monitor
{
    /// <summary>
    /// 文件类型（suffix.db 的一类，Name 为其 Fuzzy 名称，如 文档）
    /// </summary>
    public class SuffixData
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// 泄密追踪记录的文件类型表：AppProfile.DataDir\suffix.db（SuffixDatabase/*[@Fuzzy]/Text，";" 分隔的 "*.ext"）
    /// </summary>
    public class LeakTrackData
    {
        private static LeakTrackData instance;
        private Hashtable suffixTable;

        public static LeakTrackData GetInstance()
        {
            return instance ?? (instance = new LeakTrackData());
        }

        /// <summary>
        /// "*.ext" → SuffixData；文件不存在或无效时为空表（各记录为 其他类型）
        /// </summary>
        public Hashtable GetSuffixTable()
        {
            // The first result is kept for the process lifetime, including an empty table from a
            // failed load.
            if (suffixTable != null)
            {
                return suffixTable;
            }
            Hashtable table = new Hashtable();
            try
            {
                XmlDocument doc = new XmlDocument();
                // No DTDs or external entities are fetched while loading.
                doc.XmlResolver = null;
                doc.Load(string.Format("{0}\\suffix.db", AppProfile.DataDir));
                XmlNode root = doc.SelectSingleNode("SuffixDatabase");
                if (root != null)
                {
                    foreach (XmlElement element in root.ChildNodes.OfType<XmlElement>())
                    {
                        XmlNode text = element.SelectSingleNode("Text");
                        // Entries without a Text child or a Fuzzy attribute are skipped.
                        if (text == null || !element.HasAttribute("Fuzzy"))
                        {
                            continue;
                        }
                        SuffixData data = new SuffixData { Name = element.GetAttribute("Fuzzy") };
                        // Pieces are split on ";" but not trimmed, so "*.doc; *.docx" yields
                        // "*.doc" and " *.docx". A suffix listed under two types maps to the later
                        // one.
                        foreach (string suffix in text.InnerText.Split(';').Where(s => !string.IsNullOrEmpty(s)))
                        {
                            table[suffix] = data;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            suffixTable = table;
            return suffixTable;
        }
    }
}
