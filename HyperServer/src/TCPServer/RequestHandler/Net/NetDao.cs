/*
 * Reads and writes per-client network data in MySQL through connections borrowed from the shared
 * DBCPool. It covers a web ban list lookup, a batch insert of unauthenticated connection records,
 * and two replace-style saves that delete a client's rows by uid and then insert the new set. Each
 * method takes one pooled connection, uses it for all of its statements, and hands it back with
 * ReleaseConnection before returning. Database exceptions are caught inside each method rather
 * than thrown, so callers see only the returned DataSet, count or flag.
 */
using Common.DB;
using HyperServer.TCPServer.RequestHandler.Net.PO;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Collections.Generic;
using NSEC.Util;
using HyperServer.PO.Record;

namespace HyperServer.TCPServer.RequestHandler.Net
{
    static class NetDao
    {
        /// <summary>
        /// 获取网络访问控制名单
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        public static DataSet GetWebBanList(string uid)
        {
            // Borrowed from the pool and released after the try, so it goes back on both the
            // success and the failure path.
            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DB_Type_MySQL);
            DataSet ds = new DataSet();
            // SELECT * returns every column of tbl_webbanlist, so the shape of the filled table
            // follows the table's schema; uid is bound as a parameter rather than spliced into the
            // text.
            string sql = "SELECT * FROM tbl_webbanlist WHERE uid=@uid;";


            try
            {
                using (var cmd = new MySqlCommand(sql, conn))
                {
                    cmd.Parameters.AddWithValue("@uid", uid);
                    using (var ada = new MySqlDataAdapter(cmd))
                    {
                        // Fill adds a table holding every row that matches uid, and a uid with no
                        // rows still yields a table with zero rows; an exception here is swallowed
                        // below and may leave the DataSet without that table.
                        ada.Fill(ds);
                    }
                }
            }
            catch
            {

            }

            // Reached whether or not Fill threw, because the empty catch absorbs the exception.
            DBCPool.GetInstance().ReleaseConnection(conn);
            return ds;
        }

        /// <summary>
        /// 保存非授信连引
        /// </summary>
        /// <param name="records"></param>
        /// <returns></returns>
        public static int SaveUnAuthedConnectionRecords(List<UnAuthedConnection> records)
        {
            // Null or empty input returns 0 without borrowing a connection, which also avoids
            // building an INSERT with no VALUES groups.
            if (records == null || records.Count == 0)
            {
                return 0;
            }

            int nmemb = 0;
            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DB_Type_MySQL);
            MySqlCommand comm = new MySqlCommand();

            // INSERT IGNORE makes MySQL skip rows that would break a unique key instead of failing
            // the whole statement, so the returned count can be below records.Count.
            string sql = @"INSERT IGNORE INTO tbl_record_unauthedconnection (uid, pid, process_name, image_description, description, protocol, ip, port, state, time) VALUES ";
            for (int i = 0; i < records.Count; i++)
            {
                // Each record gets its own suffixed placeholders so one statement carries the
                // whole batch; with two records the text ends in (@uid0, ..., @time0), (@uid1,
                // ..., @time1), and ten parameters are added per record, twenty in all.
                sql += string.Format(@" (@uid{0}, @pid{0}, @process_name{0}, @image_description{0}, @description{0}, @protocol{0}, @ip{0}, @port{0}, @state{0}, @time{0}),", i);
                comm.Parameters.AddWithValue("@uid" + i, records[i].uid);
                comm.Parameters.AddWithValue("@pid" + i, records[i].pid);
                comm.Parameters.AddWithValue("@process_name" + i, records[i].process_name);
                comm.Parameters.AddWithValue("@image_description" + i, records[i].image_description);
                comm.Parameters.AddWithValue("@description" + i, records[i].description);
                comm.Parameters.AddWithValue("@protocol" + i, records[i].protocol);
                comm.Parameters.AddWithValue("@ip" + i, records[i].ip);
                comm.Parameters.AddWithValue("@port" + i, records[i].port);
                comm.Parameters.AddWithValue("@state" + i, records[i].state);
                comm.Parameters.AddWithValue("@time" + i, records[i].time);
            }

            // Drops the comma left after the last value group; without this the statement would
            // not parse.
            sql = sql.Substring(0, sql.Length - 1);

            try
            {
                comm.CommandText = sql;
                comm.Connection = conn;
                // ExecuteNonQuery returns the rows actually inserted; on an exception nmemb stays
                // 0 and only the message is logged.
                nmemb = comm.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                Logger.Log(LOG_LEVEL.LOG_LEVEL_ERROR, "NetDao", "SaveUnAuthedConnectionRecords " + e.Message);
            }

            // Dispose and release run after the catch, so the connection is returned even when the
            // insert failed.
            comm.Dispose();
            DBCPool.GetInstance().ReleaseConnection(conn);

            return nmemb;
        }

        /// <summary>
        /// Replaces a client's stored IPSec policy states: it first deletes every
        /// tbl_net_ipsec_state row for policy.uid, then inserts each policy in lstIPSecPolicy as
        /// its own statement and returns the sum of inserted rows.
        /// </summary>
        public static int SaveIPSecPolicies(IPSecPolicies policy)
        {
            if (policy == null)
            {
                return 0;
            }

            int nmemb = 0;
            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DB_Type_MySQL);
            MySqlCommand comm = new MySqlCommand { Connection = conn };


            // The delete runs first so policies absent from the new list do not survive; if it
            // fails the error is ignored and the inserts still run.
            string sql = "DELETE FROM tbl_net_ipsec_state WHERE uid = @uid";
            comm.CommandText = sql;
            comm.Parameters.AddWithValue("@uid", policy.uid);
            try
            {
                comm.ExecuteNonQuery();
            }
            catch
            {
            }
            finally
            {
                // Clearing lets the same command object be reused with the insert's parameter
                // names, which include @uid again.
                comm.Parameters.Clear();
            }


            sql = "INSERT IGNORE INTO tbl_net_ipsec_state (guid, uid, name, des, modify_time, state) ";
            sql += "VALUES (@guid, @uid, @name, @des, @modify_time, @state); ";
            comm.CommandText = sql;

            // One statement per policy, so a failing row only skips that policy; nmemb adds up the
            // successes, and a row dropped by INSERT IGNORE adds 0.
            foreach (IPSecPolicy item in policy.lstIPSecPolicy)
            {
                comm.Parameters.AddWithValue("@guid", item.guid);
                comm.Parameters.AddWithValue("@uid", policy.uid);
                comm.Parameters.AddWithValue("@name", item.name);
                comm.Parameters.AddWithValue("@des", item.des);
                comm.Parameters.AddWithValue("@modify_time", item.modify_time);
                // The state column is filled from the policy's assigned value.
                comm.Parameters.AddWithValue("@state", item.assigned);
                try
                {
                    nmemb += comm.ExecuteNonQuery();
                }
                catch
                {
                }
                finally
                {
                    // Cleared after each row, because the next iteration's AddWithValue calls
                    // would otherwise add a second @guid and the other names again to the same
                    // command.
                    comm.Parameters.Clear();
                }                              
            }

            comm.Dispose();
            DBCPool.GetInstance().ReleaseConnection(conn);

            return nmemb;
        }

        /// <summary>
        /// 存储Net状态
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="lstNetState"></param>
        /// <returns></returns>
        public static bool SaveNetState(string uid, List<NetState> lstNetState)
        {
            // Stays false unless the bulk insert runs without an exception.
            bool assigned = false;

            // An empty list returns false without touching the database, so the client's previous
            // rows are kept rather than deleted.
            if (lstNetState.Count > 0)
            {
                MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DB_Type_MySQL);
                MySqlCommand comm = new MySqlCommand { Connection = conn };

                // Removes the client's old global state rows before the new snapshot is inserted;
                // a failed delete is ignored.
                string sql = "DELETE FROM tbl_net_globalstate WHERE uid = @uid";
                comm.CommandText = sql;
                comm.Parameters.AddWithValue("@uid", uid);
                try
                {
                    comm.ExecuteNonQuery();
                }
                catch
                {
                }
                finally
                {
                    comm.Parameters.Clear();
                }


                sql = "INSERT IGNORE INTO tbl_net_globalstate (uid, image, pid, protocol, local, remote, state, path, time) VALUES ";
                // Builds one multi-row INSERT the same way as SaveUnAuthedConnectionRecords, nine
                // parameters per entry, every row sharing the uid argument.
                for (int i = 0; i < lstNetState.Count; i++)
                {
                    sql += string.Format(" (@uid{0}, @image{0}, @pid{0}, @protocol{0}, @local{0}, @remote{0}, @state{0}, @path{0}, @time{0}),", i);
                    comm.Parameters.AddWithValue("@uid" + i, uid);
                    comm.Parameters.AddWithValue("@image" + i, lstNetState[i].process);
                    comm.Parameters.AddWithValue("@pid" + i, lstNetState[i].pid);
                    comm.Parameters.AddWithValue("@protocol" + i, lstNetState[i].protocol);
                    comm.Parameters.AddWithValue("@local" + i, lstNetState[i].local);
                    comm.Parameters.AddWithValue("@remote" + i, lstNetState[i].remote);
                    comm.Parameters.AddWithValue("@state" + i, lstNetState[i].state);
                    comm.Parameters.AddWithValue("@path" + i, lstNetState[i].path);
                    // The stored time is the server's local clock, formatted as year-month-day
                    // hour:minute:second in 24-hour form; DateTime.Now is read once per row, so
                    // rows of one batch can differ if the loop crosses a second.
                    comm.Parameters.AddWithValue("@time" + i, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                }

                // Strips the trailing comma after the last group.
                sql = sql.Substring(0, sql.Length - 1);

                try
                {
                    comm.CommandText = sql;
                    comm.Connection = conn;
                    comm.ExecuteNonQuery();
                    // True means the statement ran, not that any row was inserted, since INSERT
                    // IGNORE can drop rows without an error.
                    assigned = true;
                }
                catch (Exception e)
                {
                    Logger.Log(LOG_LEVEL.LOG_LEVEL_ERROR, "NetDao", "SaveNetState " + e.Message);
                }

                comm.Dispose();
                DBCPool.GetInstance().ReleaseConnection(conn);
            }

            return assigned;
        }


    }
}
