using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Xml;
using MySql.Data.MySqlClient;
using NSEC.Core.Util;
using NSEC.Util;

namespace NSEC.Core.Models.DLP
{
    /// <summary>
    /// 加密应用规则的数据访问（tbl_dlp_apprule）
    /// </summary>
    public static class DLPType
    {
        /// <summary>
        /// The column order must match the order of the VALUES placeholders in the insert
        /// statements below.
        /// </summary>
        private const string COLUMNS = "guid,name,type,process,des,version,filetype,icon16,l1_ctrl,l2_ctrl,sha256,sha256_official,control_attributes,validation_type,official";

        /// <summary>
        /// 已导入的官方（DES）规则数；出错返回 -1
        /// </summary>
        public static int GetDesCount()
        {
            // -1 separates a failed query from a real count of zero.
            int count = -1;
            MySqlConnection conn = DataCon.GetConnection();
            using (MySqlCommand cmd = new MySqlCommand("SELECT COUNT(*) FROM tbl_dlp_apprule WHERE official = 1", conn))
            {
                try
                {
                    conn.Open();
                    count = Convert.ToInt32(cmd.ExecuteScalar());
                }
                catch (Exception ex)
                {
                    Logger.Log(LOG_LEVEL.ERROR, "DESCOUNT_GET_ERROR!!" + ex.Message);
                }
            }
            // Close runs after both success and a logged failure. Closing a connection that never
            // opened does nothing.
            conn.Close();
            return count;
        }

        /// <summary>
        /// 规则文件：根节点下每个子节点一条规则，属性名同列名
        /// </summary>
        public static List<AppRuleData> GetSofts(XmlDocument doc)
        {
            List<AppRuleData> list = new List<AppRuleData>();
            // The document must have a root element, otherwise DocumentElement is null here.
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                // Text and comment children have null Attributes and are skipped.
                if (node.Attributes == null) continue;
                int validationType;
                // A missing or non-numeric validation_type becomes 0, because TryParse outputs 0
                // on failure.
                int.TryParse(CommonUtil.IsNullAttributes(node.Attributes["validation_type"], "0"), out validationType);
                // A rule without a guid gets a new random one, so importing the same file again
                // adds new rows instead of replacing them. Official is always set to 1, whatever
                // the file says.
                list.Add(new AppRuleData
                {
                    Guid = CommonUtil.IsNullAttributes(node.Attributes["guid"], Guid.NewGuid().ToString()),
                    Name = CommonUtil.IsNullAttributes(node.Attributes["name"]),
                    Type = CommonUtil.IsNullAttributes(node.Attributes["type"]),
                    Process = CommonUtil.IsNullAttributes(node.Attributes["process"]),
                    Des = CommonUtil.IsNullAttributes(node.Attributes["des"]),
                    Version = CommonUtil.IsNullAttributes(node.Attributes["version"]),
                    Filetype = CommonUtil.IsNullAttributes(node.Attributes["filetype"]),
                    Icon16 = CommonUtil.IsNullAttributes(node.Attributes["icon16"]),
                    L1Ctrl = CommonUtil.IsNullAttributes(node.Attributes["l1_ctrl"]),
                    L2Ctrl = CommonUtil.IsNullAttributes(node.Attributes["l2_ctrl"]),
                    Sha256 = CommonUtil.IsNullAttributes(node.Attributes["sha256"]),
                    Sha256Official = CommonUtil.IsNullAttributes(node.Attributes["sha256_official"]),
                    ControlAttributes = CommonUtil.IsNullAttributes(node.Attributes["control_attributes"]),
                    ValidationType = validationType,
                    Official = 1
                });
            }
            return list;
        }

        /// <summary>
        /// 批量写入（同 guid 覆盖）；返回影响行数，出错 -1
        /// </summary>
        public static int InsertSoftsRule(List<AppRuleData> rules)
        {
            // REPLACE deletes and reinserts a row whose guid already exists, and MySQL counts such
            // a row as 2 affected rows. The return is therefore not a rule count: for example, 3
            // rules with 1 existing give 4.
            return Execute(rules, "REPLACE INTO tbl_dlp_apprule(" + COLUMNS + ",update_date) VALUES (@guid,@name,@type,@process,@des,@version,@filetype,@icon16,@l1,@l2,@sha256,@sha256o,@ca,@vt,@official,NOW())");
        }

        public static int ImportAppRule(List<AppRuleData> rules)
        {
            return InsertSoftsRule(rules);
        }

        public static int InsertAppRule(AppRuleData rule)
        {
            // Plain INSERT fails when the guid already exists. The error is logged and -1 is
            // returned.
            return Execute(new List<AppRuleData> { rule }, "INSERT INTO tbl_dlp_apprule(" + COLUMNS + ",update_date) VALUES (@guid,@name,@type,@process,@des,@version,@filetype,@icon16,@l1,@l2,@sha256,@sha256o,@ca,@vt,@official,NOW())");
        }

        public static int ModifyAppRule(AppRuleData rule)
        {
            // An update that matches no guid adds 0, so a missing rule returns 0, not -1.
            return Execute(new List<AppRuleData> { rule }, "UPDATE tbl_dlp_apprule SET name=@name,type=@type,process=@process,des=@des,version=@version,filetype=@filetype,icon16=@icon16,l1_ctrl=@l1,l2_ctrl=@l2,sha256=@sha256,sha256_official=@sha256o,control_attributes=@ca,validation_type=@vt,official=@official,update_date=NOW() WHERE guid=@guid");
        }

        private static int Execute(List<AppRuleData> rules, string sql)
        {
            // -1 means Open failed or some statement threw. There is no transaction, so rules
            // written before the failing statement remain in the table.
            int result = -1;
            MySqlConnection conn = DataCon.GetConnection();
            try
            {
                conn.Open();
                // An empty list returns 0 once the connection has opened.
                result = 0;
                foreach (AppRuleData rule in rules)
                {
                    // Each rule gets its own command on the one open connection.
                    using (MySqlCommand cmd = new MySqlCommand(sql, conn))
                    {
                        cmd.Parameters.AddWithValue("@guid", rule.Guid);
                        cmd.Parameters.AddWithValue("@name", rule.Name);
                        cmd.Parameters.AddWithValue("@type", rule.Type);
                        cmd.Parameters.AddWithValue("@process", rule.Process);
                        cmd.Parameters.AddWithValue("@des", rule.Des);
                        cmd.Parameters.AddWithValue("@version", rule.Version);
                        cmd.Parameters.AddWithValue("@filetype", rule.Filetype);
                        cmd.Parameters.AddWithValue("@icon16", rule.Icon16);
                        cmd.Parameters.AddWithValue("@l1", rule.L1Ctrl);
                        cmd.Parameters.AddWithValue("@l2", rule.L2Ctrl);
                        cmd.Parameters.AddWithValue("@sha256", rule.Sha256);
                        cmd.Parameters.AddWithValue("@sha256o", rule.Sha256Official);
                        cmd.Parameters.AddWithValue("@ca", rule.ControlAttributes);
                        cmd.Parameters.AddWithValue("@vt", rule.ValidationType);
                        cmd.Parameters.AddWithValue("@official", rule.Official);
                        result += cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, "DLPAPPS_SAVE_ERROR!!" + ex.Message);
                result = -1;
            }
            conn.Close();
            return result;
        }

        /// <summary>
        /// 库中已有的这些 guid 的规则
        /// </summary>
        public static List<AppRuleData> GetApps(List<string> guids)
        {
            List<AppRuleData> list = new List<AppRuleData>();
            MySqlConnection conn = DataCon.GetConnection();
            using (MySqlCommand cmd = new MySqlCommand())
            {
                List<string> names = new List<string>();
                // One parameter per guid, named @g0, @g1 and so on.
                for (int i = 0; i < guids.Count; i++)
                {
                    names.Add("@g" + i);
                    cmd.Parameters.AddWithValue("@g" + i, guids[i]);
                }
                // For example, 2 guids give "guid IN (@g0,@g1)". An empty list gives "IN (NULL)",
                // which matches no rows and avoids the invalid "IN ()".
                cmd.CommandText = string.Format("SELECT {0} FROM tbl_dlp_apprule WHERE guid IN ({1})", COLUMNS, names.Count == 0 ? "NULL" : string.Join(",", names));
                cmd.Connection = conn;
                try
                {
                    conn.Open();
                    using (MySqlDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            // VersionOld is not read from the table and stays null.
                            list.Add(new AppRuleData
                            {
                                Guid = dr["guid"].ToString(), Name = dr["name"].ToString(), Type = dr["type"].ToString(),
                                Process = dr["process"].ToString(), Des = dr["des"].ToString(), Version = dr["version"].ToString(),
                                Filetype = dr["filetype"].ToString(), Icon16 = dr["icon16"].ToString(), L1Ctrl = dr["l1_ctrl"].ToString(),
                                L2Ctrl = dr["l2_ctrl"].ToString(), Sha256 = dr["sha256"].ToString(), Sha256Official = dr["sha256_official"].ToString(),
                                ControlAttributes = dr["control_attributes"].ToString(), ValidationType = DBHelper.GetInt(dr["validation_type"]),
                                Official = DBHelper.GetInt(dr["official"])
                            });
                        }
                    }
                }
                catch (Exception ex)
                {
                    // After an error, the rules read before it are still returned.
                    Logger.Log(LOG_LEVEL.ERROR, "DLPAPPS_GET_ERROR!!" + ex.Message);
                }
            }
            conn.Close();
            return list;
        }

        /// <summary>
        /// 规则的应用类型（列 type）
        /// </summary>
        public static DataTable GetTypes()
        {
            return Query("SELECT DISTINCT type FROM tbl_dlp_apprule ORDER BY type");
        }

        /// <summary>
        /// 应用类型列表（列 Name）
        /// </summary>
        public static DataTable GetTypeInfo()
        {
            return Query("SELECT DISTINCT type AS Name FROM tbl_dlp_apprule ORDER BY type");
        }

        /// <summary>
        /// 全部规则（列 guid, name, type），按类型
        /// </summary>
        public static DataTable GetRules()
        {
            return Query("SELECT guid, name, type FROM tbl_dlp_apprule ORDER BY type, name");
        }

        private static DataTable Query(string sql)
        {
            DataTable table = new DataTable();
            MySqlConnection conn = DataCon.GetConnection();
            using (MySqlDataAdapter sda = new MySqlDataAdapter(sql, conn))
            {
                try
                {
                    // Fill opens and closes the connection itself. On error the table may be empty
                    // or partly filled.
                    sda.Fill(table);
                }
                catch (Exception ex)
                {
                    Logger.Log(LOG_LEVEL.ERROR, "DLPTYPES_GET_ERROR!!" + ex.Message);
                }
            }
            conn.Close();
            return table;
        }

        /// <summary>
        /// &lt;ControlAttributes DirQuery="0|1" …/&gt;
        /// </summary>
        public static string CreateXml(ControlAttributes attributes)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("ControlAttributes");
            foreach (FieldInfo f in typeof(ControlAttributes).GetFields())
            {
                // GetControlAttributes reads attributes by name, so their order in the XML does
                // not matter.
                root.SetAttribute(f.Name, (string)f.GetValue(attributes));
            }
            doc.AppendChild(root);
            return doc.InnerXml;
        }

        /// <summary>
        /// CreateXml 的逆；空或无效时各项为 "0"
        /// </summary>
        public static ControlAttributes GetControlAttributes(string xml)
        {
            ControlAttributes attributes = new ControlAttributes();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                // Null, empty or malformed text lands in the catch, and every field stays "0".
                doc.LoadXml(xml);
                foreach (FieldInfo f in typeof(ControlAttributes).GetFields())
                {
                    XmlAttribute a = doc.DocumentElement.Attributes[f.Name];
                    // Fields missing from the XML keep "0", and attributes with no matching field
                    // are ignored.
                    if (a != null)
                    {
                        f.SetValue(attributes, a.Value);
                    }
                }
            }
            catch (Exception)
            {
            }
            return attributes;
        }
    }
}
