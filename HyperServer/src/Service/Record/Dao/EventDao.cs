/*
 * Writes batches of records to the core MySQL database as one multi-row INSERT IGNORE per batch.
 * Each batch uses a connection borrowed from the pool and handed back before the method returns.
 * Each method builds one parameter set per record, suffixed with the record's index. A null or
 * empty batch counts as success without touching the database, and failures are logged rather than
 * thrown.
 */
using System;
using System.Collections.Generic;
using HyperServer.Service.Record.PO;
using Common.DB;
using MySql.Data.MySqlClient;
using NSEC.Util;
using System.Data.SqlClient;

namespace HyperServer.Service.Record.Dao
{
    class EventDao
    {
        #region 保存从客户端转发过来的告警
        /// <summary>
        /// Returns true once the statement runs. Because of IGNORE, rows MySQL rejects as
        /// duplicates are skipped silently, so true does not mean every record was stored.
        /// </summary>
        public static bool SaveIVEvents(List<Service.Record.PO.IdentityVerify> records)
        {
            bool result = false;
            if (records == null || records.Count == 0)
            {
                return true;
            }
            MySqlConnection connection = DBCPool.GetInstance().GetConnection(DB_Type.CORE_DB);
            MySqlCommand mySqlCmd = new MySqlCommand();
            string strSql = "INSERT IGNORE INTO tbl_record_identityverify (uid, time, name, result) VALUES ";
            for (int i = 0; i < records.Count; i++)
            {
                // For three records the text gains " (@uid0, ...),", " (@uid1, ...)," and "
                // (@uid2, ...),". Values are bound as parameters rather than spliced into the SQL.
                strSql += string.Format(" (@uid{0}, @time{0}, @name{0}, @result{0}),", i);
                mySqlCmd.Parameters.AddWithValue("@uid" + i, records[i].uid);
                mySqlCmd.Parameters.AddWithValue("@time" + i, records[i].time);
                mySqlCmd.Parameters.AddWithValue("@name" + i, records[i].name);
                mySqlCmd.Parameters.AddWithValue("@result" + i, records[i].result);
            }

            // Drops the comma after the last value group. The early return for an empty list
            // guarantees there is one to drop.
            strSql = strSql.Substring(0, strSql.Length - 1);
            try
            {
                mySqlCmd.CommandText = strSql;
                mySqlCmd.Connection = connection;
                mySqlCmd.ExecuteNonQuery();
                result = true;
            }
            catch (Exception e)
            {
                NSEC.Util.Logger.Log(NSEC.Util.LOG_LEVEL.ERROR, "EventDao", "2-SaveIVEvents " + e.Message);
            }

            // Runs after both success and a caught failure, so the pooled connection is returned
            // even when the insert fails.
            mySqlCmd.Dispose();
            DBCPool.GetInstance().ReleaseConnection(connection);
            return result;
        }

        /// <summary>
        /// Follows the same steps as SaveIVEvents for the asset change table, with five bound
        /// values per record: uid, type, pre, current and time.
        /// </summary>
        public static bool SaveAssetsChangedEvents(List<AssetsChanged> records)
        {
            bool result = false;
            if (records == null || records.Count == 0)
            {
                return true;
            }
            MySqlConnection connection = DBCPool.GetInstance().GetConnection(DB_Type.CORE_DB);
            MySqlCommand mySqlCmd = new MySqlCommand();
            string strSql = "INSERT IGNORE INTO tbl_om_assets_changed (uid, type, pre, current, time) VALUES ";
            for (int i = 0; i < records.Count; i++)
            {
                strSql += string.Format(" (@uid{0}, @type{0}, @pre{0}, @current{0}, @time{0}),", i);
                mySqlCmd.Parameters.AddWithValue("@uid" + i, records[i].uid);
                mySqlCmd.Parameters.AddWithValue("@type" + i, records[i].type);
                mySqlCmd.Parameters.AddWithValue("@pre" + i, records[i].pre);
                mySqlCmd.Parameters.AddWithValue("@current" + i, records[i].current);
                mySqlCmd.Parameters.AddWithValue("@time" + i, records[i].time);
            }

            strSql = strSql.Substring(0, strSql.Length - 1);
            try
            {
                mySqlCmd.CommandText = strSql;
                mySqlCmd.Connection = connection;
                mySqlCmd.ExecuteNonQuery();
                result = true;
            }
            catch (Exception e)
            {
                NSEC.Util.Logger.Log(NSEC.Util.LOG_LEVEL.ERROR, "EventDao", "2-SaveAssetsChangedEvents " + e.Message);
            }

            mySqlCmd.Dispose();
            DBCPool.GetInstance().ReleaseConnection(connection);
            return result;
        }
        #endregion
    }
}
