/*
 * Writes one InternalLogData row into tbl_internal_log using a pooled MySQL connection and returns
 * the affected row count, or -1 when running the insert throws.
 */
using System;
using MySql.Data.MySqlClient;
using Common.DB;
using NSEC.Util;

namespace HyperServer.TCPServer.RequestHandler.Internal
{
    static class InternalDao
    {
        public static int SaveInternalLog(InternalLogData log)
        {
            int num;
            MySqlConnection connection = DBCPool.GetInstance().GetConnection(DB_Type.MYSQL);
            string cmdText = @"INSERT INTO tbl_internal_log(type, uid, message, time, additional) VALUES (@type, @uid, @message, @time, @additional);";
            using (MySqlCommand cmd = new MySqlCommand(cmdText, connection))
            {
                try
                {
                    // The enum is stored as its integer value, so the type column holds numbers,
                    // not names.
                    cmd.Parameters.AddWithValue("@type", (int)log.Type);
                    cmd.Parameters.AddWithValue("@uid", log.Uid);
                    cmd.Parameters.AddWithValue("@message", log.Message);
                    cmd.Parameters.AddWithValue("@time", log.Time);
                    cmd.Parameters.AddWithValue("@additional", log.Additional);

                    num = cmd.ExecuteNonQuery();
                }
                catch
                {
                    // Any exception from adding parameters or executing is swallowed, so callers
                    // see -1 and must treat anything not above zero as failure.
                    num = -1;
                }
                finally
                {
                    cmd.Dispose();
                }
            }

            DBCPool.GetInstance().ReleaseConnection(connection);
            return num;
        }
    }
}
