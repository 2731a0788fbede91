using System;
using System.Collections;
using System.Data;
using Common.DB;
using MySql.Data.MySqlClient;
using NSEC.Util;
using HyperServer.PO;

namespace HyperServer.TCPServer.RequestHandler.OS
{
    public static class OSDao
    {
        /// <summary>
        /// 读取终端的Windows会话（tbl_win_session），uid -> TerminalWinSessions
        /// </summary>
        public static Hashtable GetWinSessionInfo()
        {
            // Maps uid to the list of all its sessions.
            Hashtable ht = new Hashtable();
            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DB);
            DataSet ds = new DataSet();
            try
            {
                using (MySqlCommand cmd = new MySqlCommand("SELECT uid, session_id, agent_pid, agent_port, user_name FROM tbl_win_session;", conn))
                {
                    using (MySqlDataAdapter adap = new MySqlDataAdapter(cmd))
                    {
                        adap.Fill(ds);
                    }
                }
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    WinSession s = new WinSession
                    {
                        uid = DBHelper.GetString(dr["uid"]),
                        session_id = DBHelper.GetInt(dr["session_id"]),
                        agent_pid = DBHelper.GetInt(dr["agent_pid"]),
                        agent_port = DBHelper.GetInt(dr["agent_port"]),
                        user_name = DBHelper.GetString(dr["user_name"])
                    };
                    // Rows of the same uid are grouped in the order the database returns them.
                    // There is no ORDER BY, so "first session" follows that order.
                    TerminalWinSessions sessions = ht[s.uid] as TerminalWinSessions;
                    if (sessions == null)
                    {
                        sessions = new TerminalWinSessions();
                        ht[s.uid] = sessions;
                    }
                    sessions.lstWinSessions.Add(s);
                }
            }
            catch (Exception e)
            {
                // On failure the error is only logged. The table read so far is returned, possibly
                // empty, never null.
                Logger.Log(LOG_LEVEL.ERROR, "OSDao", "GetWinSessionInfo " + e.Message);
            }
            // Runs on both paths because the catch swallows every exception.
            DBCPool.GetInstance().ReleaseConnection(conn);
            return ht;
        }
    }
}
