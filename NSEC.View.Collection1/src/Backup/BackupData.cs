/*
 * Converts backup rule settings between a BackupInfo object and a Base64 string of UTF-8 XML, and
 * checks user-entered extension patterns. CreatXML builds a backup root holding a normal element
 * with size, time, flow and version attributes, plus contain and except lists of item elements.
 * GetData reverses that and returns a list with at most one BackupInfo. GetWildCard and GetExcept
 * grade pattern text as Result values, and number turns attribute text into a long for the numeric
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using NSEC.Core.Util;

namespace NSEC.View.Collection1.Backup
{
    public class BackupData 
    {
        public static String CreatXML(BackupInfo info)
        {
            XmlDocument xml = new XmlDocument();
            XmlElement root = xml.CreateElement("backup");
            xml.AppendChild(root);
            XmlElement normal = xml.CreateElement("normal");
            root.AppendChild(normal);
            // Numbers are written with the invariant culture so their text does not depend on the
            // current culture's formatting.
            normal.SetAttribute("size_start", info.size_start.ToString(System.Globalization.CultureInfo.InvariantCulture));
            normal.SetAttribute("size_end", info.size_end.ToString(System.Globalization.CultureInfo.InvariantCulture));
            normal.SetAttribute("time_span", info.time_span.ToString(System.Globalization.CultureInfo.InvariantCulture));
            normal.SetAttribute("flow", info.flow.ToString(System.Globalization.CultureInfo.InvariantCulture));
            normal.SetAttribute("time_start", info.time_start);
            normal.SetAttribute("time_end", info.time_end);
            normal.SetAttribute("max_backup_version", info.MaxVersion.ToString(System.Globalization.CultureInfo.InvariantCulture));
            XmlElement contain = xml.CreateElement("contain");
            root.AppendChild(contain);
            // Each entry becomes its own item element whose type attribute holds the string; an
            // empty list yields an empty contain element.
            foreach(String item in info.contain)
            {
                XmlElement items = xml.CreateElement("item");
                contain.AppendChild(items);
                items.SetAttribute("type", item);
            }
            XmlElement except=xml.CreateElement("except");
            root.AppendChild(except);
            foreach (String item in info.except)
            {
                XmlElement items = xml.CreateElement("item");
                except.AppendChild(items);
                items.SetAttribute("type", item);
            }
            // InnerXml carries no XML declaration; the text is UTF-8 encoded and then Base64
            // encoded so it can be stored as one plain string.
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(xml.InnerXml));
        }

        /// <summary>
        /// Accepts one pattern such as "*.doc" or a semicolon list such as "*.doc;*.txt". Every
        /// non-empty part must start with "*." or the result is error, and null, empty or
        /// two-character input such as "*." also gives error.
        /// </summary>
        public static Result GetWildCard(String item)
        {
            Result result = Result.error;
            if (!String.IsNullOrEmpty(item))
            {
                if (item.Length > 2)
                {
                    if (item.Contains(";"))
                    {
                        // Empty parts from doubled or trailing semicolons are dropped, so
                        // "*.a;;*.b;" passes. If every part is empty, as with ";;;", the loop
                        // never runs and the result stays error.
                        foreach(String items in item.Split(';').Where(s=>!String.IsNullOrEmpty(s)).ToArray() )
                        {
                            if (items.StartsWith("*.", StringComparison.Ordinal))
                                result = Result.sucess;
                            else
                            {
                                result = Result.error;
                                break;
                            }
                        }
                    }
                    else
                    {
                        if (item.Substring(0, 2).Equals("*."))
                            result = Result.sucess;
                        else
                            result = Result.error;
                    }
                }
                else
                    result = Result.error;
            }
            return result;
        }

        /// <summary>
        /// Returns none for null or empty text, meaning no exception pattern was entered. Text with
        /// an asterisk anywhere gives sucess, and any other text gives error.
        /// </summary>
        public static Result GetExcept(String item)
        {
            Result result = Result.none;
            if (!String.IsNullOrEmpty(item))
            {
                if (!item.Contains("*"))
                    result = Result.error;
                else
                    result = Result.sucess;
            }
            return result;
        }

        public static List<BackupInfo> GetData(String xmls)
        {
            List<BackupInfo> list = new List<BackupInfo>();
            if (!String.IsNullOrEmpty(xmls))
            {
                // This undoes the last step of CreatXML; malformed Base64 or XML throws here
                // instead of returning an empty list.
                string xml = Encoding.UTF8.GetString(Convert.FromBase64String(xmls));
                var document = new XmlDocument();
                // With a null resolver, LoadXml does not fetch external resources that the
                // document refers to.
                document.XmlResolver = null;
                document.LoadXml(xml);
                // If there is no root element named backup, the returned list stays empty.
                var backup = (XmlElement)document.SelectSingleNode("backup");
                if (backup != null)
                {
                    BackupInfo info = new BackupInfo();
                    var normal = (XmlElement)backup.SelectSingleNode("normal");//正常参数
                    if (normal != null)
                    {
                        // An absent attribute makes the indexer return null, so size_start,
                        // size_end, time_span and flow must all be present or .Value throws.
                        info.size_start = number(normal.Attributes["size_start"].Value);
                        info.size_end = number(normal.Attributes["size_end"].Value);
                        info.time_span = number(normal.Attributes["time_span"].Value);
                        info.flow = number(normal.Attributes["flow"].Value);
                        info.time_start = CommonUtil.IsNullAttributes(normal.Attributes["time_start"]);
                        info.time_end = CommonUtil.IsNullAttributes(normal.Attributes["time_end"]);
                        info.MaxVersion= CommonUtil.AttributesZero( normal.Attributes["max_backup_version"]);
                    }

                    var contain = (XmlElement)backup.SelectSingleNode("contain");
                    if (contain != null)
                    {
                        // Text and comment children have null Attributes and are skipped.
                        foreach (XmlNode node in contain.ChildNodes)
                        {
                            if (node.Attributes != null)
                                info.contain.Add(CommonUtil.IsNullAttributes(node.Attributes["type"]));
                        }
                    }
                    var except = (XmlElement)backup.SelectSingleNode("except");
                    if (except != null)
                    {
                        foreach (XmlNode node in except.ChildNodes)
                        {
                            if (node.Attributes != null)
                                info.except.Add(CommonUtil.IsNullAttributes(node.Attributes["type"]));
                        }
                    }
                    list.Add(info);
                }
            }
            return list;
        }

        /// <summary>
        /// Null or empty text gives 0. Other text goes through Convert.ToInt64, so "12" gives 12
        /// and "1.5" throws a FormatException.
        /// </summary>
        public static long number(String node)
        {
            long result;
            if (String.IsNullOrEmpty(node))
                result = 0;
            else
                result = Convert.ToInt64(node);
            return result;
        }
    }
}
