using System;
using Common.DB;
using MySql.Data.MySqlClient;
using NSEC.Util;
using HyperServer.PO;
using HyperServer.Service.Operations;
using HyperServer.Service.Organization;

namespace HyperServer.Service
{
    /// <summary>
    /// 清理标记为删除的终端
    /// </summary>
    internal static class DataCleaner
    {
        public static void CleanData()
        {
            foreach (Terminal t in TerminalPool.GetInstance().GetTerminals())
            {
                if (!t.IsDeleting())
                {
                    continue;
                }
                // One connection per deleted terminal. It is released after both success and
                // failure, because the catch takes every exception.
                MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DB);
                try
                {
                    using (MySqlCommand cmd = new MySqlCommand("DELETE FROM tbl_computer WHERE uid = @uid;", conn))
                    {
                        cmd.Parameters.AddWithValue("@uid", t.uid);
                        cmd.ExecuteNonQuery();
                    }
                    // The terminal leaves the pool and the IM tasks only after its row is deleted.
                    // If the delete throws, the terminal stays marked and is tried again on the
                    // next run.
                    TerminalPool.GetInstance().Remove(t.uid);
                    IMTaskService.GetInstance().DeletePC(t.uid);
                }
                catch (Exception e)
                {
                    Logger.Log(LOG_LEVEL.ERROR, "DataCleaner", "CleanData " + e.Message);
                }
                DBCPool.GetInstance().ReleaseConnection(conn);
            }
        }
    }
}
