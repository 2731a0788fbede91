/*
 * Keeps one process-wide configuration object backed by config\config.xml beside the running
 * executable. The instance loads the file through Refresh when it is first created. Flush rewrites
 * the whole file from the current fields: a db element with the myini attribute and an empty
 * server element. Both directions swallow every exception, so a missing or malformed file leaves
 * myiniType at its default of 1.
 */
using System.IO;
using System.Xml;
using System.Diagnostics;

namespace Common
{
    public class ServerConfig
    {
        public int myiniType = 1;
        public static ServerConfig GetInstance()
        {
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new ServerConfig();
                }
            }
            return instance;
        }
        private static ServerConfig instance = null;
        private static readonly object locker = new object();

        private ServerConfig()
        {
            this.Refresh();
        }

        /// <summary>
        /// Creates the config directory if it is missing, even when called only for reading. The
        /// base is the process executable's folder, not this assembly's folder as in ServerProfile.
        /// </summary>
        public string GetConfigFile()
        {
            //获取Tinyserver的安装路径
            string path = Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName);
            if(path != null)
            {
                 path += "\\config";
                 if (!Directory.Exists(path))
                 {
                     Directory.CreateDirectory(path);
                 }
            }
            return path+"\\config.xml";
        }

        public void Flush()
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                XmlElement configEle = doc.CreateElement("config");
                doc.AppendChild(configEle);

                XmlElement dbEle = doc.CreateElement("db");
                configEle.AppendChild(dbEle);
                dbEle.SetAttribute("myini", this.myiniType.ToString());

                XmlElement serverEle = doc.CreateElement("server");
                configEle.AppendChild(serverEle);

                doc.Save(this.GetConfigFile());
            }
            catch
            {

            }
        }
        public void Refresh()
        {
            try
            {
                XmlDocument tmodel = new XmlDocument();
                tmodel.Load(this.GetConfigFile());
                XmlElement configEle = (XmlElement)tmodel.SelectSingleNode("config");
                XmlElement dbEle = (XmlElement)configEle.SelectSingleNode("db");
                if (dbEle != null)
                { 
                    if (!string.IsNullOrEmpty(dbEle.GetAttribute("myini")))
                    {
                        // int.Parse throws on a non-numeric value; the outer catch then keeps the
                        // previous myiniType.
                        this.myiniType = int.Parse(dbEle.GetAttribute("myini"));
                    }
                }
                XmlElement serverEle = (XmlElement)configEle.SelectSingleNode("server");
            }
            catch
            {

            }
        }
    }
}
