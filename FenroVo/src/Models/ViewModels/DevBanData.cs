/*
 * Builds, stores and reads a per-terminal device-disable policy covering five devices: cd,
 * blueTooth, print, external and wifi. CreateXml turns a DevEventArgs into a Base64 string of
 * UTF-8 XML. devconInfo and devconModify write such a string into tbl_devcon.policyxml, and
 * GetDevPolicy reads it back, decodes the Base64, parses the XML and fills a DevEventArgs.
 * Database writers return 0 on success and 1 on any caught exception, and the readers return null
 * on failure.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using EvleBex.NSec.Core.Util;
using MySql.Data.MySqlClient;
using EvleBex.NSec.Core.Services;
using NSEC.Core.Util;
using NSEC.Core.Services;
namespace FenroVo.Models.ViewModels
{
    class DevBanData
    {

        /// <summary>
        /// Emits the five items in a fixed order, each as &lt;item name="..." disable="..."/&gt;
        /// under a Devs root. For example, the first item is &lt;item name="cd" disable="1"/&gt;
        /// when Cd is "1". A null devInfo throws inside the try and gives null.
        /// </summary>
        public string CreateXml(DevEventArgs devInfo) 
        {
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                XmlDeclaration xmldec = xmldoc.CreateXmlDeclaration("1.0", "UTF-8", null);
                xmldoc.AppendChild(xmldec);
                XmlElement root = xmldoc.CreateElement("Devs");
                xmldoc.AppendChild(root);
                XmlElement item = xmldoc.CreateElement("item");
                item.SetAttribute("name", "cd");
                item.SetAttribute("disable", devInfo.Cd);
                root.AppendChild(item);
                item = xmldoc.CreateElement("item");
                item.SetAttribute("name", "blueTooth");
                item.SetAttribute("disable", devInfo.BlueTooth);
                root.AppendChild(item);
                item = xmldoc.CreateElement("item");
                item.SetAttribute("name", "print");
                item.SetAttribute("disable", devInfo.Print);
                root.AppendChild(item);
                item = xmldoc.CreateElement("item");
                item.SetAttribute("name", "external");
                item.SetAttribute("disable", devInfo.External);
                root.AppendChild(item);
                item = xmldoc.CreateElement("item");
                item.SetAttribute("name", "wifi");
                item.SetAttribute("disable", devInfo.Wifi);
                root.AppendChild(item);
                // InnerXml includes the declaration. The whole string is UTF-8 encoded and then
                // Base64 encoded, which is the form GetDevPolicy decodes.
                return Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(xmldoc.InnerXml));
            }
            catch 
            {
                return null;   
            }
        }   

        /// <summary>
        /// 客户端请求获取设备禁用策略
        /// </summary>
        /// <param name="uid">UID</param>
        /// <returns>设备禁用策略</returns>
        public DevEventArgs GetDevPolicy(string uid)
        {
            DevEventArgs devinfo = new DevEventArgs();
            MySqlConnection mysqlcon = DataCon.GetConnection();
            XmlDocument xmldoc = new XmlDocument();
            string devStr = string.Empty;
            string strSql = "SELECT policyxml FROM tbl_devcon WHERE uid = @uid;";
            MySqlCommand mysqlcom = new MySqlCommand(strSql, mysqlcon);
            mysqlcom.Parameters.AddWithValue("@uid", uid);
            try
            {
                mysqlcon.Open();
                // CloseConnection ties the connection to the reader, so closing the reader also
                // closes the connection.
                MySqlDataReader mysqldr = mysqlcom.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
                // When the uid has no row, parsing is skipped and the fresh DevEventArgs comes
                // back with all five properties null. This differs from the null returned on
                // error.
                if (mysqldr.Read())
                {
                    devStr = mysqldr.GetValue(0).ToString();
                    // Text that is not Base64, or XML that is not valid, throws here and is
                    // caught, giving null.
                    xmldoc.Load(new System.IO.MemoryStream(Convert.FromBase64String(devStr)));
                    // A stored document without a Devs root makes SelectSingleNode return null,
                    // and the resulting exception also gives null.
                    XmlNodeList itemlist = xmldoc.SelectSingleNode("Devs").ChildNodes;
                    if (itemlist.Count == 0)
                    {
                        devinfo = null;
                    }
                    else
                    {
                        // Names other than the five are ignored, and if a name repeats, the last
                        // item wins. An item missing its name or disable attribute throws and
                        // yields null.
                        foreach (XmlNode item in itemlist)
                        {
                            if (item.Attributes["name"].Value.Equals("cd"))
                            {
                                devinfo.Cd = item.Attributes["disable"].Value;
                            }
                            else if (item.Attributes["name"].Value.Equals("blueTooth"))
                            {
                                devinfo.BlueTooth = item.Attributes["disable"].Value;
                            }
                            else if (item.Attributes["name"].Value.Equals("print"))
                            {
                                devinfo.Print = item.Attributes["disable"].Value;
                            }
                            else if (item.Attributes["name"].Value.Equals("external"))
                            {
                                devinfo.External = item.Attributes["disable"].Value;
                            }
                            else if (item.Attributes["name"].Value.Equals("wifi"))
                            {
                                devinfo.Wifi = item.Attributes["disable"].Value;
                            }
                        }
                    }
                }
            }
            catch
            {
                devinfo = null;
            }
            finally
            {
                if (mysqlcom != null)
                    mysqlcom.Dispose();
            }
            mysqlcon.Close();
            return devinfo;
        }

        /// <summary>
        /// Writes the same policy string to every uid, inserting a row when none exists. A failure
        /// midway leaves the earlier uids written and returns 1.
        /// </summary>
        public int devconInfo(List<string> uids, string devpolicy)
        {
            MySqlConnection mysqlcon = DataCon.GetConnection();
            int ret = 1;
            try
            {
                mysqlcon.Open();
                foreach (string uid in uids)
                {
                    string strSql = "INSERT INTO tbl_devcon (uid, policyxml) VALUES (@uid, @policyxml) ON DUPLICATE KEY UPDATE policyxml = @policyxml;";
                    using (MySqlCommand mysqlcom = new MySqlCommand(strSql, mysqlcon))
                    {
                        // Parameters are matched by name, so the order in which they are added
                        // does not matter to the statement.
                        mysqlcom.Parameters.AddWithValue("@policyxml", devpolicy);
                        mysqlcom.Parameters.AddWithValue("@uid", uid);
                        mysqlcom.ExecuteNonQuery();
                        mysqlcom.Parameters.Clear();
                    }
                }
                ret = 0;
            }
            catch
            {
                ret = 1;
            }
            mysqlcon.Close();
            return ret;
        }

        /// <summary>
        /// 修改设备管制策略
        /// </summary>
        /// <param name="uid">UID</param>
        /// <param name="devpolicy">设备管制策略</param>
        /// <returns>0修改成功，1数据库操作失败</returns>
        public int devconModify(string uid, string devpolicy)
        {
            int ret = 1;
            MySqlConnection mysqlcon = DataCon.GetConnection();

            // Touches update_date in tbl_policy first. If this statement throws, tbl_devcon is not
            // changed.
            string strSql = "UPDATE tbl_policy SET update_date = @date WHERE uid = @uid";
            MySqlCommand mysqlcom = new MySqlCommand(strSql, mysqlcon);
            // The server time is fetched before the try, so an exception from GetServerTime leaves
            // the method instead of returning 1.
            mysqlcom.Parameters.AddWithValue("@date", ServerInfo.GetInstance().GetServerTime());
            mysqlcom.Parameters.AddWithValue("@uid", uid);
            try
            {
                mysqlcon.Open();
                mysqlcom.ExecuteNonQuery();
                mysqlcom.Parameters.Clear();

                strSql = string.Empty;

                // A plain UPDATE, so a uid with no tbl_devcon row stays without one and the method
                // still returns 0. devconInfo is the method that creates rows.
                strSql = "UPDATE tbl_devcon SET policyxml = @policyxml WHERE uid = @uid";
                mysqlcom = new MySqlCommand(strSql, mysqlcon);
                mysqlcom.Parameters.AddWithValue("@policyxml", devpolicy);
                mysqlcom.Parameters.AddWithValue("@uid", uid);
                mysqlcom.ExecuteNonQuery();
                ret = 0;
            }
            catch
            {
                ret = 1;
            }

            finally
            {
                if (mysqlcom != null)
                    mysqlcom.Dispose();
            }
            mysqlcon.Close();
            return ret;
        }
    }

    /// <summary>
    /// 设备管制事件参数类
    /// </summary>
    public class DevEventArgs : EventArgs
    {
        /// <summary>
        /// Each property holds the disable attribute text exactly as read or written, with no
        /// parsing. It is null until set.
        /// </summary>
        private string cd;

        public string Cd
        {
            get { return cd; }
            set { cd = value; }
        }
        private string blueTooth;

        public string BlueTooth
        {
            get { return blueTooth; }
            set { blueTooth = value; }
        }
        private string print;

        public string Print
        {
            get { return print; }
            set { print = value; }
        }
        private string external;

        public string External
        {
            get { return external; }
            set { external = value; }
        }
        private string wifi;

        public string Wifi
        {
            get { return wifi; }
            set { wifi = value; }
        }
    }
}
