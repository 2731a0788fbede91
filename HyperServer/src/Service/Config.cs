using System.Collections.Generic;
using System.IO;
using System.Xml;
using Common;

namespace HyperServer.Service
{
    /// <summary>
    /// 服务器配置数据：{ConfigDir}\server.xml，&lt;config&gt;下每节一个元素、每项一个属性，
    /// 按 "节-项" 读取（如 "server-wu_offline_dir"）。
    /// 不放在 config.xml 里：ServerConfig.Flush 会重写其 &lt;server/&gt;。
    /// </summary>
    public class Config
    {
        public static Config GetInstance()
        {
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new Config();
                }
            }
            return instance;
        }
        private static Config instance = null;
        private static readonly object locker = new object();

        /// <summary>
        /// The path is fixed when the instance is built, so ServerProfile.ConfigDir must be set
        /// before the first GetInstance.
        /// </summary>
        private readonly string configFile = string.Format("{0}\\server.xml", ServerProfile.ConfigDir);
        private readonly Dictionary<string, string> data = new Dictionary<string, string>();

        private Config()
        {
            // The first load happens under the creation lock in GetInstance, and Refresh takes the
            // same lock again (Monitor locks are re-entrant).
            this.Refresh();
        }

        public void Refresh()
        {
            lock (locker)
            {
                // The cache is cleared first, so a missing or malformed file leaves no keys rather
                // than the old ones. Every load error is swallowed.
                data.Clear();
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(configFile);
                    // Only direct children of the root count as sections. Text and comment nodes
                    // are skipped, and nested elements are never read.
                    foreach (XmlNode section in doc.DocumentElement.ChildNodes)
                    {
                        if (section is XmlElement)
                        {
                            foreach (XmlAttribute attr in section.Attributes)
                            {
                                // For example, <server wu_offline_dir="d"/> gives
                                // "server-wu_offline_dir" = "d". If a section repeats, its later
                                // attributes overwrite the earlier ones.
                                data[section.Name + "-" + attr.Name] = attr.Value;
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        }

        public bool GetConfigData(string key, ref string value)
        {
            lock (locker)
            {
                string v;
                // On a miss, value is left untouched, so callers can preset a default before the
                // call.
                if (!data.TryGetValue(key, out v))
                {
                    return false;
                }
                value = v;
                return true;
            }
        }

        public bool UpdateConfigData(string section, string key, string value)
        {
            lock (locker)
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    // With no file yet, a new document is started with a <config> root, and the
                    // folder is created for the save.
                    if (File.Exists(configFile))
                    {
                        doc.Load(configFile);
                    }
                    else
                    {
                        Directory.CreateDirectory(ServerProfile.ConfigDir);
                        doc.AppendChild(doc.CreateElement("config"));
                    }

                    // section is used as an XPath expression, so it must be a plain element name.
                    XmlElement sectionEle = (XmlElement)doc.DocumentElement.SelectSingleNode(section);
                    if (sectionEle == null)
                    {
                        sectionEle = doc.CreateElement(section);
                        doc.DocumentElement.AppendChild(sectionEle);
                    }
                    sectionEle.SetAttribute(key, value);
                    doc.Save(configFile);

                    // The cache is updated only after the save succeeds, so it never holds a value
                    // the file does not.
                    data[section + "-" + key] = value;
                    return true;
                }
                catch
                {
                    // On any failure the file and the cache both stay as they were.
                    return false;
                }
            }
        }
    }
}
