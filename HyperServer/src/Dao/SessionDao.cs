using System;
using Common.DB;
using MySql.Data.MySqlClient;
using NSEC.Util;
using HyperServer.PO;

namespace HyperServer.Dao
{
    public static class SessionDao
    {
        /// <summary>
        /// 保存终端会话（tbl_session，每个uid一行）
        /// </summary>
        public static void UpdateSession(ClientSession session)
        {
            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DB);
            // REPLACE removes any row with the same primary or unique key before inserting, which
            // is what keeps one row per uid.
            string sql = "REPLACE INTO tbl_session (uid, mark, active_status, serv_port, user_port, connection_type, update_time) VALUES (@uid, @mark, @status, @servPort, @userPort, @connType, @time);";
            try
            {
                using (MySqlCommand cmd = new MySqlCommand(sql, conn))
                {
                    cmd.Parameters.AddWithValue("@uid", session.uid);
                    cmd.Parameters.AddWithValue("@mark", session.mark);
                    cmd.Parameters.AddWithValue("@status", session.activeStatus);
                    cmd.Parameters.AddWithValue("@servPort", session.servPort);
                    cmd.Parameters.AddWithValue("@userPort", session.userPort);
                    cmd.Parameters.AddWithValue("@connType", session.connectionType);
                    // Sent as text with a 24-hour clock; the DateTime kind is dropped.
                    cmd.Parameters.AddWithValue("@time", session.updateTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                // Errors are only logged; the caller gets no signal that the session was not
                // saved.
                Logger.Log(LOG_LEVEL.ERROR, "SessionDao", "UpdateSession " + e.Message);
            }
            DBCPool.GetInstance().ReleaseConnection(conn);
        }
    }
}
