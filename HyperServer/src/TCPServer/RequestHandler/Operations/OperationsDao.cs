/*
 * Reads and writes the operations tables of the DB_WP MySQL database: distribution tasks and their
 * per-terminal progress, installed software, Windows updates, OS marks, support tickets and
 * account lists. Every method is static and takes a connection from DBCPool, runs parameterized
 * commands, maps rows into PO objects through DBHelper, and hands the connection back with
 * ReleaseConnection before returning. Distribution tasks tie several methods together:
 * CreateDistributionTask stores a task with a target uids list, terminals report progress rows by
 * guid and uid, and a progress state of 2 removes the task from that terminal's list. Database
 * errors are caught inside each method, so callers see an empty list, false, -1 or a smaller count
 * instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Common.DB;
using NSEC.Util;
using System.Data;
using MySql.Data.MySqlClient;
using HyperServer.TCPServer.RequestHandler.Operations.PO;
using System.Xml;

namespace HyperServer.TCPServer.RequestHandler.Operations
{
    /// <summary>
    /// Holds no state of its own; each method takes a pooled connection at its start and releases
    /// it just before returning, so the methods can be called independently and in any order.
    /// </summary>
    class OperationsDao
    {
        /// <summary>
        /// 获取分发任务列表
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        public static List<Distribution_Task> GetDistributionTasks(string uid)
        {
            List<Distribution_Task> lstTasks = new List<Distribution_Task>();
            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DB_WP);

            DataSet ds = new DataSet();
            // A task is offered when its uids column is '*' or contains the uid text anywhere;
            // LOCATE returns a position above zero on a match, which MySQL treats as true, so uid
            // 'A1' matches uids 'A1,B2'.
            string sql = "SELECT * FROM tbl_om_distribution WHERE (uids = '*' OR LOCATE(@uid, uids)) ";
            // Tasks this uid has already reported with state 2 through ReportDistributionTaskState
            // are excluded, so they drop off that terminal's list while staying visible to others.
            sql += " AND guid NOT IN (SELECT guid FROM tbl_om_distribution_process WHERE uid=@uid AND state = 2);";
            try
            {
                using (MySqlCommand cmd = new MySqlCommand(sql, conn))
                {
                    // The single @uid value feeds both the LOCATE test and the subquery.
                    cmd.Parameters.AddWithValue("@uid", uid);
                    using (MySqlDataAdapter adap = new MySqlDataAdapter(cmd))
                    {
                        // Fill puts the result into ds.Tables[0]; if the query throws, the outer
                        // catch skips the mapping loop and the method returns an empty list.
                        adap.Fill(ds);
                    }
                }
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // A row whose columns cannot be read or converted is skipped on its own, so
                    // one bad row does not lose the rest.
                    try
                    {
                        // The uids, size and icon16 columns written by CreateDistributionTask are
                        // not mapped back here.
                        Distribution_Task entity = new Distribution_Task
                        {
                            name = DBHelper.GetString(dr["name"]),
                            guid = DBHelper.GetString(dr["guid"]),
                            type = DBHelper.GetInt(dr["type"]),
                            runas = DBHelper.GetInt(dr["runas"]),
                            raw_name = DBHelper.GetString(dr["raw_name"]),
                            dst_path = DBHelper.GetString(dr["dst_path"]),
                            additional = DBHelper.GetString(dr["additional"]),
                            date = DBHelper.GetString(dr["date"]),
                        };
                        lstTasks.Add(entity);
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            catch { }

            // Released after the try, so the connection goes back to the pool whether or not the
            // query failed.
            DBCPool.GetInstance().ReleaseConnection(conn);
            // Orders by comparing date as a string, not a parsed date, so the order follows the
            // text of the stored value.
            lstTasks = lstTasks
                .OrderByDescending(s => s.date)
                .ToList();
            return lstTasks;
        }

        /// <summary>
        /// 删除分发任务
        /// </summary>
        /// <param name="guids"></param>
        /// <returns>失败返回-1</returns>
        public static int DeleteDistributionTask(List<string> guids)
        {
            int cnt;
            string guid_ph = string.Empty;
            // Both deletes use the same placeholder list {0} and run as one command, progress rows
            // first and then the task rows, so a task's reports are removed together with it.
            string sqlDelProcess = " DELETE FROM tbl_om_distribution_process WHERE guid IN ( {0} ); ";
            sqlDelProcess += " DELETE FROM tbl_om_distribution WHERE guid IN ( {0} );";
            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DB_WP);
            using (MySqlCommand cmdDel = new MySqlCommand())
            {
                // Each guid gets its own numbered parameter; for two guids the list becomes
                // '@guid0,@guid1,' before trimming.
                for (int i = 0; i < guids.Count; ++i)
                {
                    guid_ph += string.Format("@guid{0},", i);
                    cmdDel.Parameters.AddWithValue("@guid" + i, guids[i]);
                }
                // Drops the trailing comma. With an empty guid list nothing is added, the IN
                // clause stays empty, the command fails and the method returns -1.
                if(!string.IsNullOrEmpty(guid_ph))
                    guid_ph = guid_ph.Substring(0, guid_ph.Length - 1);
                cmdDel.Connection = conn;
                cmdDel.CommandText = string.Format(sqlDelProcess, guid_ph);
                try
                {
                    // Returns the affected-row count the driver reports for both statements
                    // together, which is not the number of guids passed in.
                    cnt = cmdDel.ExecuteNonQuery();
                }
                catch (System.Exception ex)
                {
                    // Any exception, including a failed connection, is reported to the caller only
                    // as -1.
                    cnt = -1;
                }
                cmdDel.Dispose();
            }
            DBCPool.GetInstance().ReleaseConnection(conn);
            return cnt;
        }

        /// <summary>
        /// 报告分发任务状态
        /// </summary>
        /// <param name="lstStates"></param>
        /// <returns></returns>
        public static int ReportDistributionTaskState(List<DistributionTaskState> lstStates)
        {
            int cnt = 0;
            // When the row hits an existing unique key, MySQL updates begin_time, end_time and
            // state instead of inserting; source keeps the value from the first insert because it
            // is not in the update list.
            string sqlPlates = "INSERT IGNORE INTO tbl_om_distribution_process (guid, uid, source, begin_time, end_time, state) VALUES ";
            sqlPlates += " (@guid, @uid, @source, @begin, @end, @state) ON DUPLICATE KEY UPDATE ";
            sqlPlates += " begin_time=@begin,end_time=@end,state=@state; ";
            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DB_WP);
            using (MySqlCommand cmdChild = new MySqlCommand())
            {
                // One command is reused for every state; only its parameters change per item.
                cmdChild.CommandText = sqlPlates;
                cmdChild.Connection = conn;
                foreach (var state in lstStates)
                {
                    cmdChild.Parameters.AddWithValue("@guid", state.guid);
                    cmdChild.Parameters.AddWithValue("@uid", state.uid);
                    cmdChild.Parameters.AddWithValue("@source", state.source);
                    cmdChild.Parameters.AddWithValue("@begin", state.begin_time);
                    cmdChild.Parameters.AddWithValue("@end", state.end_time);
                    cmdChild.Parameters.AddWithValue("@state", state.state);
                    try
                    {
                        // Under MySQL's ON DUPLICATE KEY rules an insert adds 1 and an update of
                        // an existing row adds 2, so two states, one new and one updating, give
                        // cnt 3; a failing item adds nothing and the loop continues.
                        cnt += cmdChild.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                    }
                    finally
                    {
                        // Clearing in finally lets the next item add the same parameter names
                        // again, even after a failed execute.
                        cmdChild.Parameters.Clear();
                    }
                }
                cmdChild.Dispose();
            }
            DBCPool.GetInstance().ReleaseConnection(conn);
            return cnt;
        }

        /// <summary>
        /// 获取分发任务状态
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        public static List<DistributionTaskState> GetDistributionTaskState(string guid)
        {
            List<DistributionTaskState> lstTasks = new List<DistributionTaskState>();
            // Returns every progress row stored for one task guid, in the order MySQL returns
            // them; no sorting is applied.
            string sql = "SELECT * FROM tbl_om_distribution_process WHERE guid=@guid;";
            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DB_WP);
            DataSet ds = new DataSet();
            try
            {
                using (MySqlCommand cmd = new MySqlCommand(sql, conn))
                {
                    cmd.Parameters.AddWithValue("@guid", guid);
                    using (MySqlDataAdapter adap = new MySqlDataAdapter(cmd))
                    {
                        adap.Fill(ds);
                    }
                }
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    try
                    {
                        // Times are read back as strings, just as stored by
                        // ReportDistributionTaskState.
                        DistributionTaskState entity = new DistributionTaskState
                        {
                            guid = DBHelper.GetString(dr["guid"]),
                            uid = DBHelper.GetString(dr["uid"]),
                            source = DBHelper.GetString(dr["source"]),
                            begin_time = DBHelper.GetString(dr["begin_time"]),
                            end_time = DBHelper.GetString(dr["end_time"]),
                            state = DBHelper.GetInt(dr["state"]),
                        };
                        lstTasks.Add(entity);
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            catch { }
            DBCPool.GetInstance().ReleaseConnection(conn);
            return lstTasks;
        }

        /// <summary>
        /// Adds one task row with the full column set, including the uids target list that
        /// GetDistributionTasks matches against ('*' for all terminals). Returns true only when
        /// ExecuteNonQuery completes without throwing; any failure while binding or executing
        /// leaves result false.
        /// </summary>
        public static bool CreateDistributionTask(Distribution_Task task)
        {
            bool result = false;
            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DB_WP);
            try
            {
                string sql_insert = "INSERT INTO tbl_om_distribution (guid, name, type, runas, raw_name, size, dst_path, uids, additional, date, icon16) VALUES (@guid, @name, @type, @runas, @raw_name, @size, @dst_path, @uids, @additional, @date, @icon16)";
                using (MySqlCommand cmd = new MySqlCommand(sql_insert, conn))
                {
                    try
                    {
                        cmd.Parameters.AddWithValue("@guid", task.guid);
                        cmd.Parameters.AddWithValue("@name", task.name);
                        cmd.Parameters.AddWithValue("@type", task.type);
                        cmd.Parameters.AddWithValue("@runas", task.runas);
                        cmd.Parameters.AddWithValue("@raw_name", task.raw_name);
                        cmd.Parameters.AddWithValue("@size", task.size);
                        cmd.Parameters.AddWithValue("@dst_path", task.dst_path);
                        cmd.Parameters.AddWithValue("@uids", task.uids);
                        cmd.Parameters.AddWithValue("@additional", task.additional);
                        cmd.Parameters.AddWithValue("@date", task.date);
                        cmd.Parameters.AddWithValue("@icon16", task.icon16);
                        cmd.ExecuteNonQuery();
                        cmd.Parameters.Clear();
                        result = true;
                    }
                    catch (Exception ex)
                    {
                        cmd.Parameters.Clear();
                    }
                }
            }
            catch (Exception e)
            {
            }
            DBCPool.GetInstance().ReleaseConnection(conn);
            return result;
        }
        /// <summary>
        /// 插入终端安装软件信息
        /// </summary>
        /// <returns></returns>
        public static int InsertInstalledSoftwares(string uid, List<InstalledSoftware> lstInstalledSoftwares)
        {
            // An empty list returns 0 before the delete, so a terminal that reports no software
            // keeps its previously stored rows.
            if (lstInstalledSoftwares.Count == 0)
            {
                return 0;
            }
            int cnt = 0;
            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DB_WP);
            // cmdDel serves first for the delete and then for every insert, switching CommandText
            // between the two phases.
            MySqlCommand cmdDel = new MySqlCommand();
            cmdDel.Connection = conn;
            //第一步，删除该UID原有数据
            string sqlDel = "DELETE FROM tbl_om_installed_software WHERE uid = @uid";
            // Removes all stored software for this uid first, so the table then holds only the
            // newly reported list; if this delete fails the error is ignored and the inserts still
            // run.
            cmdDel.CommandText = sqlDel;
            cmdDel.Parameters.AddWithValue("@uid", uid);
            try
            {
                cmdDel.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
            }
            finally
            {
                // Clearing is needed because each insert adds @uid again under the same name.
                cmdDel.Parameters.Clear();
            }
            //第二步，插入新数据
            string sqlInsertInstalledSoftwares = "INSERT IGNORE INTO tbl_om_installed_software (uid, name, version, publisher, install, installed_time, size, help_url, support_url) VALUES ";
            sqlInsertInstalledSoftwares += "(@uid, @name, @version, @publisher, @install, @installed_time, @size, @help_url, @support_url);";

            cmdDel.CommandText = sqlInsertInstalledSoftwares;
            foreach (var installedSoftware in lstInstalledSoftwares)
            {
                cmdDel.Parameters.AddWithValue("@uid", uid);
                cmdDel.Parameters.AddWithValue("@name", installedSoftware.name);
                cmdDel.Parameters.AddWithValue("@version", installedSoftware.version);
                cmdDel.Parameters.AddWithValue("@publisher", installedSoftware.publisher);
                cmdDel.Parameters.AddWithValue("@install", installedSoftware.install);
                cmdDel.Parameters.AddWithValue("@installed_time", installedSoftware.installed_time);
                cmdDel.Parameters.AddWithValue("@size", installedSoftware.size);
                cmdDel.Parameters.AddWithValue("@help_url", installedSoftware.help_url);
                cmdDel.Parameters.AddWithValue("@support_url", installedSoftware.support_url);
                try
                {
                    // cnt adds 1 per inserted row; a row skipped by IGNORE or one that throws adds
                    // 0, so cnt can end below the list length.
                    cnt += cmdDel.ExecuteNonQuery();
                }
                catch (System.Exception ex)
                {
                    //插入信息失败
                }
                finally
                {
                    cmdDel.Parameters.Clear();
                }
            }
            cmdDel.Dispose();
            DBCPool.GetInstance().ReleaseConnection(conn);
            return cnt;
        }
        /// <summary>
        /// 插入主机补丁信息
        /// </summary>
        /// <param name="lstUpdates"></param>
        /// <returns></returns>
        public static int InsertWindowsUpdate(string uid, List<WindowsUpdate_Data> lstUpdates)
        {
            int cnt = 0;
            // An empty list skips the whole body, including taking a connection, and returns 0,
            // leaving stored updates in place.
            if (lstUpdates.Count > 0)
            {
                MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DB_WP);
                MySqlCommand cmdDel = new MySqlCommand();
                cmdDel.Connection = conn;
                //第一步，删除该UID原有数据
                string sqlDel = "DELETE FROM tbl_om_updates WHERE uid = @uid";
                // Replaces the uid's updates: old rows are deleted first, and a failed delete is
                // ignored before the inserts run.
                cmdDel.CommandText = sqlDel;
                cmdDel.Parameters.AddWithValue("@uid", uid);
                try
                {
                    cmdDel.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                }
                finally
                {
                    cmdDel.Parameters.Clear();
                }
                // Placeholder names differ from column names (@supporturl fills support_url,
                // @moreinfourls fills moreinfo_urls, @securityids fills security_bulletin_ids);
                // values bind by position, so the column list and placeholder list must keep the
                // same order.
                string sqlInsertUpdates = "INSERT IGNORE INTO tbl_om_updates (uid, title, description, deadline, installed, support_url, moreinfo_urls ";
                sqlInsertUpdates += " , type, update_id, bundled_updates, revision_number, msrc_severity, security_bulletin_ids, kbarticles_ids ) VALUES ";
                sqlInsertUpdates += " (@uid, @title, @description, @deadline, @installed, @supporturl, @moreinfourls ";
                sqlInsertUpdates += " , @type, @updateid, @bundled_updates, @revisionnumber, @msrc_severity, @securityids, @kbarticlesids);";


                cmdDel.CommandText = sqlInsertUpdates;
                foreach (var entity in lstUpdates)
                {
                    // @uid is added again on every pass because the finally block clears all
                    // parameters after each row.
                    cmdDel.Parameters.AddWithValue("@uid", uid);
                    cmdDel.Parameters.AddWithValue("@title", entity.title);
                    cmdDel.Parameters.AddWithValue("@description", entity.description);
                    cmdDel.Parameters.AddWithValue("@deadline", entity.deadline);
                    cmdDel.Parameters.AddWithValue("@installed", entity.installed);
                    cmdDel.Parameters.AddWithValue("@supporturl", entity.support_url);
                    cmdDel.Parameters.AddWithValue("@moreinfourls", entity.moreinfo_urls);
                    cmdDel.Parameters.AddWithValue("@type", entity.type);
                    cmdDel.Parameters.AddWithValue("@updateid", entity.update_id);
                    cmdDel.Parameters.AddWithValue("@bundled_updates", entity.bundled_updates);
                    cmdDel.Parameters.AddWithValue("@revisionnumber", entity.revision_number);
                    cmdDel.Parameters.AddWithValue("@msrc_severity", entity.msrc_severity);
                    cmdDel.Parameters.AddWithValue("@securityids", entity.security_bulletin_ids);
                    cmdDel.Parameters.AddWithValue("@kbarticlesids", entity.kbarticles_ids);
                    try
                    {
                        // A row skipped by IGNORE or one that throws adds nothing, so the returned
                        // count can be below lstUpdates.Count.
                        cnt += cmdDel.ExecuteNonQuery();
                    }
                    catch
                    {
                        //插入信息失败
                    }
                    finally
                    {
                        cmdDel.Parameters.Clear();
                    }
                }
                cmdDel.Dispose();
                DBCPool.GetInstance().ReleaseConnection(conn);
            }
            return cnt;
        }
        /// <summary>
        /// 对终端作OS Mark
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="os_mark"></param>
        /// <param name="os_bit"></param>
        public static void UpdateOSMark(string uid, string os_mark, string os_bit)
        {
            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DB_WP);
            MySqlCommand cmdDel = new MySqlCommand();
            cmdDel.Connection = conn;
            //第一步，删除该UID原有数据
            string sqlDel = "DELETE FROM tbl_om_assets WHERE uid = @uid AND type = 1";
            // Only asset rows of type 1 for this uid are deleted; rows of other types stay.
            cmdDel.CommandText = sqlDel;
            cmdDel.Parameters.AddWithValue("@uid", uid);
            try
            {
                cmdDel.ExecuteNonQuery();
            }
            catch (Exception ex)
            {

            }
            finally
            {
                cmdDel.Parameters.Clear();
            }

            // A null os_bit becomes empty so the attribute is still written, giving os_bit="".
            if (os_bit == null) os_bit = string.Empty;
            // Builds a one-element XML string for the additional column; for os_bit "64" InnerXml
            // is <os os_bit="64" />, and special characters in the value are escaped when
            // serialized.
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("os");
            doc.AppendChild(root);
            root.SetAttribute("os_bit", os_bit);
            string additional_xml = doc.InnerXml;
            //第二步，插入最新数据
            sqlDel = "INSERT IGNORE INTO tbl_om_assets (uid, type, mark, additional) VALUES (@uid, 1, @mark, @additional);";
            // Type 1 is written as a literal to match the delete filter above, so the new mark
            // takes the place of the rows just removed.
            cmdDel.CommandText = sqlDel;
            try
            {
                // The @uid parameter was cleared after the delete, so it is added again here along
                // with the mark and XML.
                cmdDel.Parameters.AddWithValue("@uid", uid);
                cmdDel.Parameters.AddWithValue("@mark", os_mark);
                cmdDel.Parameters.AddWithValue("@additional", additional_xml);
                cmdDel.ExecuteNonQuery();
            }
            catch (Exception ex)
            {

            }
            cmdDel.Dispose();
            DBCPool.GetInstance().ReleaseConnection(conn);
        }
        /// <summary>
        /// 提交客户问题单
        /// </summary>
        /// <param name="ticket"></param>
        /// <returns></returns>
        public static bool ReportTicket(TicketInfo ticket)
        {
            // result turns true only when the insert completes without an exception.
            bool result = false;
            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DB_WP);
            MySqlCommand cmdDel = new MySqlCommand();
            cmdDel.Connection = conn;
            try
            {
                // With IGNORE, a row MySQL rejects for a duplicate key is skipped without an
                // exception, so true means the statement ran, not that a row was stored. The
                // result column is not written here, though GetAllTicketInfo reads it.
                string sqlDel = "INSERT IGNORE INTO tbl_om_supportticket (id, uid, type, title, content, tel, time, state) VALUES (@id, @uid, @type, @title, @content, @tel, @time, @state);";
                cmdDel.CommandText = sqlDel;
                cmdDel.Parameters.AddWithValue("@id", ticket.id);
                cmdDel.Parameters.AddWithValue("@uid", ticket.uid);
                cmdDel.Parameters.AddWithValue("@type", ticket.type);
                cmdDel.Parameters.AddWithValue("@title", ticket.title);
                cmdDel.Parameters.AddWithValue("@content", ticket.content);
                cmdDel.Parameters.AddWithValue("@tel", ticket.tel);
                cmdDel.Parameters.AddWithValue("@time", ticket.time);
                cmdDel.Parameters.AddWithValue("@state", ticket.state);
                cmdDel.ExecuteNonQuery();
                result = true;
            }
            catch
            { }
            cmdDel.Dispose();
            DBCPool.GetInstance().ReleaseConnection(conn);
            return result;
        }
        /// <summary>
        /// 获取用户提交的问题单
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        public static List<TicketInfo> GetAllTicketInfo(string uid)
        {
            List<TicketInfo> lstTicket = new List<TicketInfo>();
            // Returns every ticket for the uid in database order; a failed query yields an empty
            // list.
            string sql = "SELECT * FROM tbl_om_supportticket WHERE uid=@uid;";
            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DB_WP);
            DataSet ds = new DataSet();
            try
            {
                using (MySqlCommand cmd = new MySqlCommand(sql, conn))
                {
                    cmd.Parameters.AddWithValue("@uid", uid);
                    using (MySqlDataAdapter adap = new MySqlDataAdapter(cmd))
                    {
                        adap.Fill(ds);
                    }
                }
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    try
                    {
                        // result comes from a column ReportTicket never sets, so it holds whatever
                        // the table stores for that row, converted by DBHelper.GetString.
                        TicketInfo entity = new TicketInfo
                        {
                            id = DBHelper.GetString(dr["id"]),
                            uid = DBHelper.GetString(dr["uid"]),
                            type = DBHelper.GetInt(dr["type"]),
                            title = DBHelper.GetString(dr["title"]),
                            content = DBHelper.GetString(dr["content"]),
                            tel = DBHelper.GetString(dr["tel"]),
                            time = DBHelper.GetString(dr["time"]),
                            state = DBHelper.GetInt(dr["state"]),
                            result = DBHelper.GetString(dr["result"])
                        };
                        lstTicket.Add(entity);
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            catch { }
            DBCPool.GetInstance().ReleaseConnection(conn);
            return lstTicket;
        }
        /// <summary>
        /// Replaces a terminal's Windows accounts (account_type 0) with the given list, leaving
        /// account_type 1 rows, which GetIdentityAccounts reads, untouched.
        /// </summary>
        public static void UpdateWindowsAccountsInfo(string uid, List<WindowsAccount> lstAccounts)
        {
            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DB_WP);
            MySqlCommand cmdDel = new MySqlCommand();
            cmdDel.Connection = conn;
            //第一步，删除该UID原有数据
            string sqlDel = "DELETE FROM tbl_om_accounts WHERE uid = @uid AND account_type = 0";
            cmdDel.CommandText = sqlDel;
            cmdDel.Parameters.AddWithValue("@uid", uid);
            try
            {
                cmdDel.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
            }
            finally
            {
                cmdDel.Parameters.Clear();
            }

            // All accounts go into one multi-row INSERT, each row with its own numbered
            // parameters.
            string sql = "INSERT IGNORE INTO tbl_om_accounts (uid, sid, account_type, account_name) VALUES ";
            
            for (int i = 0; i < lstAccounts.Count; ++i)
            {
                // For two accounts the text grows to '... VALUES  (@uid0, @sid0, @account_type0,
                // @account_name0), (@uid1, @sid1, @account_type1, @account_name1),'.
                sql += string.Format(" (@uid{0}, @sid{0}, @account_type{0}, @account_name{0}),", i);
                cmdDel.Parameters.AddWithValue("@uid" + i, uid);
                cmdDel.Parameters.AddWithValue("@sid" + i, lstAccounts[i].sid);
                // account_type is fixed at 0 here, matching the delete filter.
                cmdDel.Parameters.AddWithValue("@account_type" + i, 0);
                cmdDel.Parameters.AddWithValue("@account_name" + i, lstAccounts[i].name);
            }
            // Removes the trailing comma. With an empty list it removes the space after VALUES
            // instead, the statement has no rows and fails into the catch, after the old rows were
            // already deleted.
            sql = sql.Substring(0, sql.Length - 1);
            try
            {
                cmdDel.CommandText = sql;
                cmdDel.Connection = conn;
                cmdDel.ExecuteNonQuery();
            }
            catch (System.Exception ex)
            {
                // Only a failure of the insert is logged, with the exception message; a failed
                // delete above passes silently.
                Logger.Log(LOG_LEVEL.ERROR, "MonitorDao", "2-WebRecords " + ex.Message);
            }
            cmdDel.Dispose();
            DBCPool.GetInstance().ReleaseConnection(conn);
        }
        public static List<IdentityAccount> GetIdentityAccounts()
        {
            List<IdentityAccount> lstAccounts = new List<IdentityAccount>();
            // Reads account_type 1 rows across all terminals rather than for one uid, including
            // the password and staff_name columns.
            string sql = "SELECT * FROM tbl_om_accounts WHERE account_type=1;";
            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DB_WP);
            DataSet ds = new DataSet();
            try
            {
                using (MySqlCommand cmd = new MySqlCommand(sql, conn))
                {
                    using (MySqlDataAdapter adap = new MySqlDataAdapter(cmd))
                    {
                        adap.Fill(ds);
                    }
                }
                // A row missing any mapped column or failing conversion is skipped; a failed query
                // returns an empty list.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    try
                    {
                        // valid and expiration become true only when the stored integer is exactly
                        // 1; any other value, such as 0 or 2, gives false.
                        IdentityAccount entity = new IdentityAccount
                        {
                            sid = DBHelper.GetString(dr["sid"]),
                            name = DBHelper.GetString(dr["account_name"]),
                            password = DBHelper.GetString(dr["password"]),
                            real_name = DBHelper.GetString(dr["staff_name"]),
                            valid = DBHelper.GetInt(dr["valid"]) == 1,
                            expiration = DBHelper.GetInt(dr["expiration"]) == 1,
                            expiration_date = DBHelper.GetString(dr["expiration_date"]),
                        };
                        lstAccounts.Add(entity);
                    }
                    catch { }
                }
            }
            catch { }

            DBCPool.GetInstance().ReleaseConnection(conn);
            return lstAccounts;
        }
    }
}
