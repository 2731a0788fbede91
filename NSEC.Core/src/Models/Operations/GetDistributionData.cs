/*
 * Lists and saves distribution tasks in tbl_om_distribution, and converts a task's extra settings
 * to and from a Base64 string holding XML. GetAllDatas builds each DistributionData from a row
 * with a progress count joined in from tbl_om_distribution_process. UpdateTasks inserts or
 * overwrites one task by its key. CreateXml and GetAdditional use the same distribution element,
 * so text produced by one can be read by the other.
 */
using MySql.Data.MySqlClient;
using NSEC.Core.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Xml;

namespace NSEC.Core.Models.Operations
{
    public class GetDistributionData
    {
        /// <summary>
        /// Returns every distribution task, newest date first, or only software tasks when type is
        /// DisType.Software; any failure returns an empty list.
        /// </summary>
        public static List<DistributionData> GetAllDatas(DisType type)
        {
            MySqlCommand cmd = new MySqlCommand();
            string cmdString = "SELECT T01.*,(CASE WHEN T02.count IS NULL THEN 0 ELSE T02.count END)rate  FROM tbl_om_distribution T01 ";
            // rate is the number of process rows for the task's guid in state 2 or 3. A task with
            // no such rows gets 0 from the CASE rather than NULL from the LEFT JOIN.
            cmdString += " LEFT JOIN (SELECT COUNT(*)count,guid FROM tbl_om_distribution_process WHERE state = 2 OR state = 3 GROUP BY guid) T02 ON T01.guid = T02.guid ";
            if (type == DisType.Software)
            {
                // Software tasks are those stored with a type number of 10 or less; other DisType
                // values apply no filter.
                cmdString += " WHERE type<=10 ";
            }
            cmdString += " ORDER BY date DESC; ";

            List<DistributionData> list = new List<DistributionData>();
            MySqlConnection cnn = DataCon.GetConnection();
            try
            {
                cnn.Open();
                cmd.CommandText = cmdString;
                cmd.Connection = cnn;
                using (MySqlDataAdapter adapter = new MySqlDataAdapter(cmd))
                {
                    DataSet ds = new DataSet();
                    adapter.Fill(ds);
                    if (ds.Tables.Count > 0)
                    {
                        list.AddRange(ds.Tables[0].Rows.Cast<DataRow>().Select(row => new DistributionData(row)));
                    }
                }
            }
            catch { }
            cmd.Dispose();
            cnn.Close();
            return list;
        }

        /// <summary>
        /// Inserts the task, or updates every field and sets date to NOW() when its key already
        /// exists. It returns the affected-row count, or -1 if any step fails, including a null
        /// Icon16 that Convert.ToBase64String rejects.
        /// </summary>
        public static int UpdateTasks(DistributionData item)
        {
            string cmdString = "INSERT IGNORE INTO tbl_om_distribution(guid,name,type,raw_name,dst_path,runas,uids,additional,date,icon16,size) ";
            cmdString += " VALUES (@guid,@name,@type,@rawname,@dstpath,@runas,@uids,@additional,NOW(),@icon16,@size) ON DUPLICATE KEY ";
            cmdString += " UPDATE name=@name,type=@type,raw_name=@rawname,dst_path=@dstpath,runas=@runas,uids=@uids,additional=@additional,date=NOW(),icon16=@icon16,size=@size";
            int ret = 1;
            MySqlConnection cnn = DataCon.GetConnection();
            using (MySqlCommand cmd = new MySqlCommand())
            {
                cmd.Connection = cnn;
                try
                {
                    cmd.Parameters.AddWithValue("@guid", item.Guid);
                    cmd.Parameters.AddWithValue("@name", item.Name);
                    cmd.Parameters.AddWithValue("@type", Convert.ToInt32(item.Type));
                    cmd.Parameters.AddWithValue("@rawname", item.RawName);
                    cmd.Parameters.AddWithValue("@dstpath", item.DstPath);
                    cmd.Parameters.AddWithValue("@runas", (int)item.Runas);
                    cmd.Parameters.AddWithValue("@uids", item.Uids);
                    cmd.Parameters.AddWithValue("@additional", item.Additional);
                    // The icon bytes are stored as Base64 text.
                    cmd.Parameters.AddWithValue("@icon16", Convert.ToBase64String(item.Icon16));
                    cmd.Parameters.AddWithValue("@size", item.Size);

                    cnn.Open();
                    cmd.CommandText = cmdString;
                    ret = cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                }
                catch { ret = -1; }
                cmd.Dispose();
            }
            cnn.Close();
            return ret;
        }

        /// <summary>
        /// Writes note, msg, execute, cmd and os as attributes of one distribution element, then
        /// returns the XML as UTF-8 bytes in Base64.
        /// </summary>
        public static string CreateXml(DisAdditional data)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement element = doc.CreateElement("distribution");
            doc.AppendChild(element);
            element.SetAttribute("note", data.note);
            element.SetAttribute("msg", data.msg);
            element.SetAttribute("execute", data.execute);
            element.SetAttribute("cmd", data.cmd);
            element.SetAttribute("os", data.os);
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(doc.InnerXml));
        }

        /// <summary>
        /// Decodes the Base64 from CreateXml and reads note, msg, execute and cmd; os is not read
        /// back. A null or empty string returns a default DisAdditional. Bad Base64, malformed XML
        /// or a missing attribute throw to the caller, because this method has no catch.
        /// </summary>
        public static DisAdditional GetAdditional(string xml)
        {
            DisAdditional info = new DisAdditional();
            if (!string.IsNullOrEmpty(xml))
            {
                xml = Encoding.UTF8.GetString(Convert.FromBase64String(xml));
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(xml);
                XmlNode node = doc.SelectSingleNode("distribution");
                if (node != null && node.Attributes != null)
                {
                    info.note = node.Attributes["note"].Value;
                    info.msg = node.Attributes["msg"].Value;
                    info.execute = node.Attributes["execute"].Value;
                    info.cmd = node.Attributes["cmd"].Value;
                }
            }
            return info;
        }

    }
}
