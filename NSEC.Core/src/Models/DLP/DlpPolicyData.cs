using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using MySql.Data.MySqlClient;
using NSEC.Core.Util;
using NSEC.Util;

namespace NSEC.Core.Models.DLP
{
    /// <summary>
    /// 加密授权策略（策略 28）的区域：tbl_des_zone 的一行，id 即策略的 Additional，parameter 为策略 XML
    /// </summary>
    public class ZoneData
    {
        /// <summary>
        /// tbl_policy2 的 id
        /// </summary>
        public int PolicyId { get; set; }
        /// <summary>
        /// tbl_des_zone 的 id
        /// </summary>
        public string Guid { get; set; }
        public string Name { get; set; }
        public string Des { get; set; }
        public string Parameter { get; set; }
    }

    /// <summary>
    /// 外发参数（各项为文本，"0" 为不限或不允许）
    /// </summary>
    public class OutFileData
    {
        /// <summary>
        /// 外发文件的有效天数
        /// </summary>
        public string Days = "0";
        /// <summary>
        /// 外发文件可打开的次数
        /// </summary>
        public string Count = "0";
        /// <summary>
        /// 允许打印外发文件
        /// </summary>
        public string Print = "0";
    }

    /// <summary>
    /// 加密授权策略的内容：授权、外发、安全选项（"0"/"1"）、外发参数与授权软件
    /// </summary>
    public class DlpPolicyInfo
    {
        public string ApplyDecrypt = "0";
        public string DirectDecrypt = "0";
        public string BackupDecrypt = "0";
        public string ApplyOutfile = "0";
        public string DirectOutfile = "0";
        public string BackupOutfile = "0";
        public string Delete = "0";
        public string FromNetwork = "0";
        public string Network = "0";
        public string Rar = "0";
        public OutFileData OutFile = new OutFileData();
        /// <summary>
        /// 勾选的授权软件（ItemId 为 tbl_dlp_apprule 的 guid）
        /// </summary>
        public List<DlpRuleTreeData> Apps = new List<DlpRuleTreeData>();
    }

    /// <summary>
    /// 加密授权策略的数据访问（tbl_des_zone）与策略 XML：
    /// &lt;dlp&gt;&lt;decrypt apply direct backup/&gt;&lt;outfile apply direct backup days count print/&gt;
    /// &lt;security delete fromnetwork network rar/&gt;&lt;apps&gt;&lt;app id/&gt;…&lt;/apps&gt;&lt;/dlp&gt;
    /// </summary>
    public static class DlpPolicyData
    {
        /// <summary>
        /// 区域（id, name, parameter）
        /// </summary>
        public static DataTable GetDesZone(string id)
        {
            // Returns an empty table when no row matches or the query fails; a failure is only
            // logged.
            DataTable table = new DataTable();
            MySqlConnection conn = DataCon.GetConnection();
            using (MySqlCommand cmd = new MySqlCommand("SELECT id, name, parameter FROM tbl_des_zone WHERE id = @id", conn))
            {
                cmd.Parameters.AddWithValue("@id", id);
                try
                {
                    using (MySqlDataAdapter sda = new MySqlDataAdapter(cmd))
                    {
                        // Fill opens the closed connection itself and closes it again, which is
                        // why it is never opened here.
                        sda.Fill(table);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LOG_LEVEL.ERROR, "DESZONE_GET_ERROR!!" + ex.Message);
                }
            }
            conn.Close();
            return table;
        }

        /// <summary>
        /// Writes no XML declaration, and values go in verbatim, so the flags should be "0"/"1" and
        /// days/count numeric text. GetPolicyXml reads each element by path, so element order
        /// carries no meaning.
        /// </summary>
        public static string CreateXml(DlpPolicyInfo info)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("dlp");
            doc.AppendChild(root);
            XmlElement decrypt = doc.CreateElement("decrypt");
            decrypt.SetAttribute("apply", info.ApplyDecrypt);
            decrypt.SetAttribute("direct", info.DirectDecrypt);
            decrypt.SetAttribute("backup", info.BackupDecrypt);
            root.AppendChild(decrypt);
            XmlElement outfile = doc.CreateElement("outfile");
            outfile.SetAttribute("apply", info.ApplyOutfile);
            outfile.SetAttribute("direct", info.DirectOutfile);
            outfile.SetAttribute("backup", info.BackupOutfile);
            outfile.SetAttribute("days", info.OutFile.Days);
            outfile.SetAttribute("count", info.OutFile.Count);
            outfile.SetAttribute("print", info.OutFile.Print);
            root.AppendChild(outfile);
            XmlElement security = doc.CreateElement("security");
            security.SetAttribute("delete", info.Delete);
            security.SetAttribute("fromnetwork", info.FromNetwork);
            security.SetAttribute("network", info.Network);
            security.SetAttribute("rar", info.Rar);
            root.AppendChild(security);
            XmlElement apps = doc.CreateElement("apps");
            // Only ItemId is stored and Flg is ignored, so UnCheck entries are written the same as
            // Check ones. An empty Apps list gives <apps />.
            foreach (DlpRuleTreeData app in info.Apps)
            {
                XmlElement item = doc.CreateElement("app");
                item.SetAttribute("id", app.ItemId);
                apps.AppendChild(item);
            }
            root.AppendChild(apps);
            return doc.InnerXml;
        }

        /// <summary>
        /// CreateXml 的逆；缺少的项取默认值
        /// </summary>
        public static DlpPolicyInfo GetPolicyXml(string parameter)
        {
            // All fields start at "0". If parsing throws, the fields set before the exception are
            // kept and the rest stay at their defaults.
            DlpPolicyInfo info = new DlpPolicyInfo();
            try
            {
                XmlDocument doc = new XmlDocument();
                // With a null resolver, DTDs and external entities in the stored text are not
                // fetched while loading.
                doc.XmlResolver = null;
                doc.LoadXml(parameter);
                XmlNode node = doc.SelectSingleNode("dlp/decrypt");
                if (node != null)
                {
                    info.ApplyDecrypt = CommonUtil.IsNullAttributes(node.Attributes["apply"], "0");
                    info.DirectDecrypt = CommonUtil.IsNullAttributes(node.Attributes["direct"], "0");
                    info.BackupDecrypt = CommonUtil.IsNullAttributes(node.Attributes["backup"], "0");
                }
                node = doc.SelectSingleNode("dlp/outfile");
                if (node != null)
                {
                    info.ApplyOutfile = CommonUtil.IsNullAttributes(node.Attributes["apply"], "0");
                    info.DirectOutfile = CommonUtil.IsNullAttributes(node.Attributes["direct"], "0");
                    info.BackupOutfile = CommonUtil.IsNullAttributes(node.Attributes["backup"], "0");
                    info.OutFile.Days = CommonUtil.IsNullAttributes(node.Attributes["days"], "0");
                    info.OutFile.Count = CommonUtil.IsNullAttributes(node.Attributes["count"], "0");
                    info.OutFile.Print = CommonUtil.IsNullAttributes(node.Attributes["print"], "0");
                }
                node = doc.SelectSingleNode("dlp/security");
                if (node != null)
                {
                    info.Delete = CommonUtil.IsNullAttributes(node.Attributes["delete"], "0");
                    info.FromNetwork = CommonUtil.IsNullAttributes(node.Attributes["fromnetwork"], "0");
                    info.Network = CommonUtil.IsNullAttributes(node.Attributes["network"], "0");
                    info.Rar = CommonUtil.IsNullAttributes(node.Attributes["rar"], "0");
                }
                // Every stored app comes back flagged Check; an app without an id gets an empty
                // ItemId.
                foreach (XmlNode app in doc.SelectNodes("dlp/apps/app"))
                {
                    info.Apps.Add(new DlpRuleTreeData { Flg = DlpRuleTreeData.OperationType.Check, ItemId = CommonUtil.IsNullAttributes(app.Attributes["id"], "") });
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, "DLPPOLICY_XML_ERROR!!" + ex.Message);
            }
            return info;
        }

        /// <summary>
        /// 修改已有策略：区域的名称与参数，策略的名称与更新时间（一个事务）；返回影响行数，出错 -1
        /// </summary>
        public static int Policy_Update(ZoneData data)
        {
            int result = -1;
            MySqlConnection conn = DataCon.GetConnection();
            // Both statements run in one command, so the result is the total of rows affected by
            // both UPDATEs, not a count per table.
            using (MySqlCommand cmd = new MySqlCommand("UPDATE tbl_des_zone SET name = @name, des = @des, parameter = @parameter WHERE id = @id; UPDATE tbl_policy2 SET name = @name, update_date = NOW() WHERE id = @policyId;", conn))
            {
                cmd.Parameters.AddWithValue("@id", data.Guid);
                // The same @name goes to the zone and to the policy, so the two names stay equal.
                cmd.Parameters.AddWithValue("@name", data.Name);
                cmd.Parameters.AddWithValue("@des", data.Des);
                cmd.Parameters.AddWithValue("@parameter", data.Parameter);
                cmd.Parameters.AddWithValue("@policyId", data.PolicyId);
                MySqlTransaction tran = null;
                try
                {
                    conn.Open();
                    // The transaction makes both updates commit or roll back together.
                    tran = conn.BeginTransaction();
                    cmd.Transaction = tran;
                    result = cmd.ExecuteNonQuery();
                    tran.Commit();
                }
                catch (Exception ex)
                {
                    if (tran != null)
                    {
                        tran.Rollback();
                    }
                    Logger.Log(LOG_LEVEL.ERROR, "DLPPOLICY_UPDATE_ERROR!!" + ex.Message);
                    // Any failure returns -1, including a failure to open the connection before
                    // the transaction exists.
                    result = -1;
                }
            }
            conn.Close();
            return result;
        }
    }
}
