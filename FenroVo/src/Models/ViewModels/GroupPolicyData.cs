/*
 * Builds, stores and reads a per-terminal group policy kept in tbl_gpolicy.gpolicy as Base64 of
 * UTF-8 XML. CreateXml turns a Hashtable of name to state into that string, gpolicyInfo and
 * gpolicyModify write it, and GetGpolicy decodes it back into a Hashtable whose values are Int16.
 * The string constants name the policy items. editor's value is "mmc", which differs from its
 * field name, so code that builds settings should use the constant.
 */
using System;
using System.Data;
using System.Xml;
using MySql.Data.MySqlClient;
using System.Collections;
using EvleBex.NSec.Core.Util;
using EvleBex.NSec.Core.Services;
using NSEC.Core.Util;
using NSEC.Core.Services;

namespace FenroVo.Models.ViewModels
{
    class GroupPolicyData
    {
        ///任务管理器
        public const string taskmgr = "taskmgr";
        ///注册表
        public const string regedit = "regedit";
        ///命令行
        public const string cmd = "cmd";
        ///控制面板
        public const string panel = "panel";
        ///安装程序
        public const string setup = "setup";
        ///共享管理器
        public const string share = "share";
        ///管理器
        public const string editor = "mmc";

        /// <summary>
        /// 创建策略XML
        /// </summary>
        /// <param name="settingTable">配置信息</param>
        /// <returns>策略XML</returns>
        public static string CreateXml(Hashtable settingTable)
        {
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                XmlDeclaration xmldec = xmldoc.CreateXmlDeclaration("1.0", "UTF-8", null);
                xmldoc.AppendChild(xmldec);
                XmlElement root = xmldoc.CreateElement("GPolicy");
                xmldoc.AppendChild(root);
                // Hashtable enumeration order is not defined, so the order of items in the XML can
                // vary between calls with equal content. For example, {"cmd": 1} gives
                // <GPolicy><item name="cmd" state="1"/></GPolicy> after the declaration.
                foreach (DictionaryEntry item in settingTable)
                {
                    XmlElement child = xmldoc.CreateElement("item");
                    child.SetAttribute("name", item.Key.ToString());
                    // Values are written with ToString, and GetGpolicy later parses them with
                    // Convert.ToInt16, so only values that read back as a short survive the round
                    // trip. A null value throws here and the method returns null.
                    child.SetAttribute("state", item.Value.ToString());
                    root.AppendChild(child);
                }
                return Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(xmldoc.InnerXml));
            }
            catch
            {
                return null;   
            }
        }

        /// <summary>
        /// 插入组策略
        /// </summary>
        /// <param name="userTable">客户端UID数据表</param>
        /// <param name="gpolicy">组策略</param>
        /// <returns>0插入成功，1数据库操作失败</returns>
        public static int gpolicyInfo(DataTable userTable, string gpolicy)
        {
            MySqlConnection mysqlcon = DataCon.GetConnection();
            int ret = 1;
            try
            {
                mysqlcon.Open();
                foreach (DataRow dr in userTable.Rows)
                {
                    string strSql = "INSERT INTO tbl_gpolicy (uid, gpolicy) VALUES (@uid, @gpolicy) ON DUPLICATE KEY UPDATE gpolicy = @gpolicy;";
                    using (MySqlCommand mysqlcom = new MySqlCommand(strSql, mysqlcon))
                    {
                        // Each row must have a UID column. A missing column throws, stops the loop
                        // and returns 1, with the earlier rows already written.
                        mysqlcom.Parameters.AddWithValue("@uid", dr["UID"]);
                        mysqlcom.Parameters.AddWithValue("@gpolicy", gpolicy);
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

        public static int gpolicyModify(string uid, string gpolicy)
        {
            int ret = 1;
            MySqlConnection mysqlcon = DataCon.GetConnection();

            // tbl_policy's update_date is touched before the tbl_gpolicy update. Both are plain
            // UPDATEs, so a uid with no rows still yields 0.
            string strSql = "UPDATE tbl_policy SET update_date = @date WHERE uid = @uid";
            MySqlCommand mysqlcom = new MySqlCommand(strSql, mysqlcon);
            // GetServerTime runs before the try, so its exceptions propagate instead of returning
            // 1.
            mysqlcom.Parameters.AddWithValue("@date", ServerInfo.GetInstance().GetServerTime());
            mysqlcom.Parameters.AddWithValue("@uid", uid);
            try
            {
                mysqlcon.Open();
                mysqlcom.ExecuteNonQuery();
                mysqlcom.Parameters.Clear();

                strSql = string.Empty;

                strSql = "UPDATE tbl_gpolicy SET gpolicy = @gpolicy WHERE uid = @uid";
                mysqlcom = new MySqlCommand(strSql, mysqlcon);
                mysqlcom.Parameters.AddWithValue("@gpolicy", gpolicy);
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

        public static Hashtable GetGpolicy(string uid)
        {
            MySqlConnection mysqlcon = DataCon.GetConnection();
            XmlDocument xmldoc = new XmlDocument();
            Hashtable gpolicySettings = new Hashtable();
            string strGpolicy = string.Empty;
            string strSql = "SELECT gpolicy FROM tbl_gpolicy WHERE uid = @uid";
            MySqlCommand mysqlcom = new MySqlCommand(strSql, mysqlcon);
            mysqlcom.Parameters.AddWithValue("@uid", uid);
            try
            {
                mysqlcon.Open();
                MySqlDataReader mysqldr = mysqlcom.ExecuteReader();
                // When the uid has no row, the empty Hashtable is returned, not null. Null means
                // an error, or a GPolicy root with no items.
                if (mysqldr.Read())
                {
                    strGpolicy = mysqldr.GetValue(0).ToString();
                    // Bad Base64, bad XML or a missing GPolicy root throws and is caught,
                    // returning null.
                    xmldoc.Load(new System.IO.MemoryStream(Convert.FromBase64String(strGpolicy)));
                    XmlNodeList itemlist = xmldoc.SelectSingleNode("GPolicy").ChildNodes;
                    if (itemlist.Count == 0)
                    {
                        gpolicySettings = null;
                    }
                    else
                    {
                        foreach (XmlNode item in itemlist)
                        {
                            // Add throws on a repeated name, and Convert.ToInt16 throws on
                            // non-numeric or out-of-range text such as "70000". Either case
                            // discards the whole table and returns null.
                            gpolicySettings.Add(item.Attributes["name"].Value, Convert.ToInt16(item.Attributes["state"].Value));
                        }
                    }
                }
            }
            catch
            {
                gpolicySettings = null;
            }
            finally
            {
                if (mysqlcom != null)
                    mysqlcom.Dispose();
            }
            mysqlcon.Close();
            return gpolicySettings;
        }
    }
}
