/*
 * Replaces a user's stored asset rows inside one MySQL transaction: it deletes the rows whose type
 * lies in 2–16, inserts each supplied entry with a shared timestamp, then commits, or rolls back
 * if any insert throws. A pooled connection is taken first and handed back to the pool at the end.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using Common.DB;
using NSEC.Util;

namespace RequestHandler1.RequestHandler.Operations
{
    class AssetsDao
    {
        public static bool InsertMysql(string uid, List<AssetsInfo> Info)
        {
            bool success = false;
            // Set only when an insert throws, and it decides between rollback and commit, so a
            // failed insert also undoes the delete and the old rows remain.
            bool failed = false;

            // connect mysql
            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DB_TYPE_SLAVE);
            if (conn == null)
            {
                return false;
            }
            MySqlTransaction trans = conn.BeginTransaction();

            // delete old asset
            MySqlCommand cmd = new MySqlCommand("DELETE FROM tbl_om_assets WHERE uid = @uid AND type BETWEEN 2 AND 16;", conn, trans);
            try
            {
                cmd.Parameters.AddWithValue("@uid", uid);
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
            }
            finally
            {
                cmd.Parameters.Clear();
            }

            // Read once so every row written in this call carries the same update_time.
            DateTime dtNow = DateTime.Now;
            // add new asset
            foreach (AssetsInfo info in Info)
            {
                cmd = new MySqlCommand("INSERT INTO tbl_om_assets(" +
            "type, mark, update_time, uid) " +
            "VALUES (@type, @mark, @update_time, @uid)", conn, trans);
                try
                {
                    cmd.Parameters.AddWithValue("@uid", uid);
                    cmd.Parameters.AddWithValue("@type", info.AssetsType);
                    cmd.Parameters.AddWithValue("@mark", info.AssetsMark);
                    cmd.Parameters.AddWithValue("@update_time", dtNow.ToString("yyyy-MM-dd HH:mm:ss"));

                    // execute insert
                    success = (cmd.ExecuteNonQuery() > 0);
                }
                catch (Exception ex)
                {
                    Logger.Log(LOG_LEVEL.ERROR, ex, "AssetsDao!InsertMysql " + uid);
                    failed = true;
                    success = false;
                    break;
                }
                finally
                {
                    cmd.Parameters.Clear();
                }
            }
            try
            {
                if (failed)
                    trans.Rollback();
                else
                    trans.Commit();
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, ex, "AssetsDao!InsertMysql " + uid);
                success = false;
            }
            cmd.Dispose();

            DBCPool.GetInstance().ReleaseConnection(conn);

            return success;
        }
    }
}
