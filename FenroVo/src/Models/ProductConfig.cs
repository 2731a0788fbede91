/*
 * Converts a ConfigData object to and from an XML document whose config root holds global, client,
 * server and DisNet sections, and passes files to NSTP. SaveConfig builds the XML, writes
 * config.xml to the temp folder and, when LocalConfig reports IsTinyServer, passes it to
 * NSTP.TSUploadFile under \static\config. GetConfig fetches that same path with
 * TSDownloadFileToBuffer and maps elements and attributes back onto properties. SaveConfig wraps
 * the password in Base64 twice and nullNodeBlank unwraps it twice. The private helpers supply the
 * fallback values used when a node is missing.
 */
using System;
using System.Xml;
using System.IO;
using EvleBex.NSec.Core.Util;
using System.Threading;
using EvleBex.NSec.Core.Services;
using System.Text;
using NSEC.Util;

namespace FenroVo.Models
{
    /// <summary>
    /// Save Config XML
    /// </summary>
    internal static class ProductConfig
    {
        /// <summary>
        /// Save Config XML
        /// </summary>
        /// <param name="config">config</param>
        /// <returns></returns>
        public static int SaveConfig(ConfigData config)
        {
            // Every step, including the NSTP call, is inside one try, so the method returns 1 on
            // any exception and 0 only after the file is saved and, where IsTinyServer holds,
            // handed to NSTP.
            try
            {
                string password = string.Empty;
                if (!string.IsNullOrEmpty(config.Password) && !config.Password.Equals(""))
                {
                    // The password is Base64-encoded twice, each time over UTF-8 bytes; for
                    // example "ab" becomes "YWI=" and then "WVdJPQ==". A null or empty password
                    // leaves the element empty, which GetConfig reads back as "".
                    password = Convert.ToBase64String(Encoding.UTF8.GetBytes(Convert.ToBase64String(Encoding.UTF8.GetBytes(config.Password))));
                }

                // The file always goes to the same temp path, so each save overwrites the previous
                // one.
                string strPath = string.Format("{0}\\config.xml", Path.GetTempPath());

                XmlDocument doc = new XmlDocument();
                XmlDeclaration xmlDeclaration = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
                doc.AppendChild(xmlDeclaration);

                XmlElement root = doc.CreateElement("config");
                doc.AppendChild(root);

                #region global
                XmlElement global = doc.CreateElement("global");
                root.AppendChild(global);

                XmlElement item;

                item = doc.CreateElement("password");
                item.InnerText = password;
                global.AppendChild(item);

                item = doc.CreateElement("cloudupdateoff");
                item.InnerText = config.ImClouds;
                global.AppendChild(item);

                item = doc.CreateElement("GUID");
                item.InnerText = config.UGUID;
                global.AppendChild(item);

                item = doc.CreateElement("reg");
                // reged is written as 1 whatever IsReg holds, while the other registration
                // attributes come from the object.
                item.SetAttribute("reged", "1");
                item.SetAttribute("company", config.Company);
                item.SetAttribute("user", config.Contacts);
                item.SetAttribute("phone", config.Phone);
                item.SetAttribute("email", config.Email);
                global.AppendChild(item);

                // GetConfig reads tracesuffix and suffix back from these attributes and sets
                // IsExistMonitor only when this element is present.
                item = doc.CreateElement("monsetting");//文件路径监控设置
                item.SetAttribute("tracesuffix", config.Tracesuffix.ToString());
                item.SetAttribute("suffix", config.SuffixDetail);
                global.AppendChild(item);
                #endregion

                #region client
                XmlElement client = doc.CreateElement("client");
                root.AppendChild(client);

                item = doc.CreateElement("power");
                item.SetAttribute("monitor", config.Monitor);
                item.SetAttribute("sleep", config.Sleep);
                client.AppendChild(item);
                #endregion

                #region server
                XmlElement server = doc.CreateElement("server");
                root.AppendChild(server);

                // The element is appended before its attributes are set; item still refers to the
                // appended node, so the attributes end up in the saved document.
                item = doc.CreateElement("monitor");
                server.AppendChild(item);
                item.SetAttribute("on", config.OnMon.ToString());
                item.SetAttribute("browsemon", config.Browsemon.ToString());
                item.SetAttribute("immon", config.Immon.ToString());
                item.SetAttribute("softlist", config.Softlist.ToString());
                item.SetAttribute("fileoper", config.Fileoper.ToString());
                item.SetAttribute("mail", config.MailInfo.ToString());
                item.SetAttribute("print", config.Print.ToString());
                item.SetAttribute("screc", config.SCReclist.ToString());
                // item is reused for the clean element. Its position after monitor matters because
                // GetConfig lets the last child of server decide SCRecOn, SCRecClean and
                // isNeedUpdate.
                item = doc.CreateElement("clean");
                item.SetAttribute("screcon", config.SCRecOn);
                item.SetAttribute("screc", config.SCRecClean.ToString());
                server.AppendChild(item);
                #endregion

                // DisNet is written as a direct child of config, not of server, and its four
                // attributes carry the DisNet properties.
                XmlElement disNet = doc.CreateElement("DisNet");
                item = doc.CreateElement("DisNet");
                disNet.SetAttribute("on", config.DisNetOn.ToString());
                disNet.SetAttribute("time", config.DisNetTime.ToString());
                disNet.SetAttribute("down", config.DisNetDown.ToString());
                disNet.SetAttribute("up", config.DisNetUp.ToString());
                root.AppendChild(disNet);

                // The local file is written even without IsTinyServer; the NSTP target is the same
                // path that GetConfig downloads from.
                doc.Save(strPath);
                if (LocalConfig.GetInstance().IsTinyServer())
                {
                    NSTP.TSUploadFile(strPath, "\\static\\config\\config.xml");
                }
            }
            catch(Exception ex)
            {
                // The only trace of the exception is a message sent to an attached debugger;
                // callers see only the return value 1.
                System.Diagnostics.Debugger.Log(0, null, ex.Message);
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Get Config XML
        /// </summary>
        /// <returns>Config</returns>
        public static ConfigData GetConfig()
        {
            string strConfig = null;
            ConfigData config = new ConfigData();

            XmlDocument xmlDocument = new XmlDocument();

            if (LocalConfig.GetInstance().IsTinyServer())
            {
                byte[] data = NSTP.TSDownloadFileToBuffer("\\static\\config\\config.xml", new NSTP_PARA());
                if (data != null)
                {
                    strConfig = Encoding.UTF8.GetString(data);
                }
            }

            // strConfig stays null unless IsTinyServer is true and the download returned data. In
            // that case the caller gets a fresh ConfigData holding its constructor and field
            // defaults.
            if (string.IsNullOrEmpty(strConfig))
            {
                return config;
            }

            try
            {
                // The text is turned back into UTF-8 bytes so XmlDocument.Load can read it from a
                // stream. If the document has no config root, SelectSingleNode returns null, and
                // the exception from ChildNodes is swallowed by the empty catch.
                xmlDocument.Load(new MemoryStream(Encoding.GetEncoding("UTF-8").GetBytes(strConfig)));
                XmlNodeList root = xmlDocument.SelectSingleNode("config").ChildNodes;

                // Sections are matched by element name while walking the root's children, so
                // global, server, client and DisNet may appear in any order and other children are
                // ignored.
                foreach (XmlNode item in root)
                {
                    if (item.Name.Equals("global"))
                    {
                        XmlNode reg = item.SelectSingleNode("reg");
                        if(reg != null)
                        {
                            config.IsReg = Common.NodeZero(reg.Attributes["reged"]);
                            config.Company = Common.isNullAttributes(reg.Attributes["company"]);
                        }

                        // nullNodeBlank undoes SaveConfig's double Base64; a missing or empty
                        // password element gives "".
                        config.Password = nullNodeBlank(item.SelectSingleNode("password"));
                        // cloudupdateoff falls back to the string "0" when it is missing or empty.
                        config.ImClouds = nullNodeZero(item.SelectSingleNode("cloudupdateoff"));
                        config.UGUID = Common.isNullNode(item.SelectSingleNode("GUID"));

                        XmlNode monsetting = item.SelectSingleNode("monsetting");//path monitor node
                        if (monsetting != null)
                        {
                            // When this flag is false, Tracesuffix and SuffixDetail still hold the
                            // ConfigData defaults.
                            config.IsExistMonitor = true;
                            config.Tracesuffix = nullNodeOne(monsetting.Attributes["tracesuffix"]);
                            config.SuffixDetail = monsetting.Attributes["suffix"] == null ? "*.doc; *.docx; *.xls; *.xlsx; *.ppt; *.pptx; *.zip; *.rar; *.pdf; *.txt; *.jpg" : monsetting.Attributes["suffix"].Value; //显示后缀名详情;
                        }
                    }

                    if (item.Name.Equals("server"))
                    {
                        XmlNode monitor = item.SelectSingleNode("monitor");
                        if (monitor != null)
                        {
                            config.OnMon = Common.AttributesZero(monitor.Attributes["on"]);
                            config.Browsemon = Common.AttributesZero(monitor.Attributes["browsemon"]);
                            config.Immon = Common.AttributesZero(monitor.Attributes["immon"]);
                            config.Softlist = Common.AttributesZero(monitor.Attributes["softlist"]);
                            config.Fileoper = Common.AttributesZero(monitor.Attributes["fileoper"]);
                            config.MailInfo = Common.AttributesZero(monitor.Attributes["mail"]);
                            config.Print = Common.AttributesZero(monitor.Attributes["print"]);
                            config.SCReclist = Common.AttributesZero(monitor.Attributes["screc"]);
                        }

                        // Visits every child of server, monitor included, and each pass overwrites
                        // the three fields. Monitor has screc but no screcon, so it sets SCRecOn
                        // "1", SCRecClean to its screc value and isNeedUpdate true. Clean then
                        // overwrites all three, with isNeedUpdate false when both of its
                        // attributes are present.
                        foreach(XmlNode node in item)
                        {
                            config.SCRecOn = node.Attributes["screcon"] == null ? @"1" : node.Attributes["screcon"].Value;
                            config.SCRecClean = node.Attributes["screc"] == null ? 20 : Convert.ToDecimal(node.Attributes["screc"].Value);
                            if (node.Attributes["screcon"] == null || node.Attributes["screc"] == null)
                            {
                                config.isNeedUpdate = true;
                            }
                            else
                            {
                                config.isNeedUpdate = false;
                            }
                        }
                    }

                    if (item.Name.Equals("client"))
                    {
                        foreach(XmlNode node in item)
                        {
                            // Each client child overwrites Monitor and Sleep, so with only the
                            // power element they come from it; an absent or empty attribute gives
                            // "-1".
                            config.Monitor = NodeNegative(node.Attributes["monitor"]);
                            config.Sleep = NodeNegative(node.Attributes["sleep"]);
                        }
                    }

                    if (item.Name.Equals("DisNet"))
                    {
                        // Missing attributes give 0, 1, 200 and 200. A non-numeric value makes
                        // Convert.ToInt32 throw, which stops parsing with only the fields set up
                        // to then.
                        config.DisNetOn = item.Attributes["on"] == null ? 0 : Convert.ToInt32(item.Attributes["on"].Value);
                        config.DisNetTime = item.Attributes["time"] == null ? 1 : Convert.ToInt32(item.Attributes["time"].Value);
                        config.DisNetDown = item.Attributes["down"] == null ? 200 : Convert.ToInt32(item.Attributes["down"].Value);
                        config.DisNetUp = item.Attributes["up"] == null ? 200 : Convert.ToInt32(item.Attributes["up"].Value);
                    }
                }
            }
            catch
            {
            }

            return config;
        }

        /// <summary>
        /// null node set 0
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private static string nullNodeZero(XmlNode item)
        {
            if (item == null || string.IsNullOrEmpty(item.InnerText))
            {
                return "0";
            }
            return item.InnerText;
        }

        /// <summary>
        /// null node set 1
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private static int nullNodeOne(XmlNode item)
        {
            // Reads Value, which for the attribute passed in is its text; a non-numeric value
            // throws from Convert.ToInt32 and stops GetConfig's parsing.
            if (item == null || string.IsNullOrEmpty(item.Value))
            {
                return 1;
            }
            return Convert.ToInt32(item.Value);
        }

        /// <summary>
        /// null node set empty
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private static string nullNodeBlank(XmlNode item)
        {
            if (item == null || string.IsNullOrEmpty(item.InnerText))
            {
                return "";
            }
            string strPassword = "";
            // Two Base64 decodes undo SaveConfig's two encodes; for example "WVdJPQ==" gives
            // "YWI=" and then "ab". Text that is not valid Base64 throws FormatException, which
            // GetConfig catches.
            strPassword = Encoding.Default.GetString(Convert.FromBase64String(item.InnerText));
            strPassword = Encoding.Default.GetString(Convert.FromBase64String(strPassword));
            return strPassword;
        }

        /// <summary>
        /// null node set -1
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private static string NodeNegative(XmlNode item)
        {
            // For an attribute node InnerText is its value, so "-1" is returned only when the
            // attribute is absent or empty.
            if (item == null || string.IsNullOrEmpty(item.InnerText))
            {
                return "-1";
            }
            return item.InnerText;
        }

        /// <summary>
        /// Upgrade File
        /// </summary>
        /// <param name="filePath">filePath</param>
        /// <returns></returns>
        public static bool UpgradeFile(string filePath)
        {
            bool ret = false;
            try
            {
                if (LocalConfig.GetInstance().IsTinyServer())
                {
                    ret = NSTP.TSUploadFile(filePath, "\\app\\update\\Update.zip");
                }

            }
            catch
            {
            }
            return ret;
        }
    }
}
