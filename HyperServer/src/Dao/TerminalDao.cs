using System;
using System.Collections.Generic;
using System.Data;
using Common.DB;
using MySql.Data.MySqlClient;
using NSEC.Util;
using HyperServer.PO;

namespace HyperServer.Dao
{
    public static class TerminalDao
    {
        /// <summary>
        /// 读取所有终端（tbl_computer）
        /// </summary>
        public static List<Terminal> GetAllTerminals()
        {
            // On error the rows added so far are returned, possibly none, so a failure looks like
            // an empty or short table.
            List<Terminal> lstTerminals = new List<Terminal>();
            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DB);
            DataSet ds = new DataSet();
            try
            {
                using (MySqlCommand cmd = new MySqlCommand("SELECT uid, user_name, dept, mark, ip, version, additional FROM tbl_computer;", conn))
                {
                    using (MySqlDataAdapter adap = new MySqlDataAdapter(cmd))
                    {
                        adap.Fill(ds);
                    }
                }
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // detailInfo and winSessions are left null here.
                    lstTerminals.Add(new Terminal
                    {
                        uid = DBHelper.GetString(dr["uid"]),
                        userName = DBHelper.GetString(dr["user_name"]),
                        dept = DBHelper.GetString(dr["dept"]),
                        mark = DBHelper.GetInt(dr["mark"]),
                        ip = DBHelper.GetString(dr["ip"]),
                        version = DBHelper.GetString(dr["version"]),
                        additional = DBHelper.GetString(dr["additional"])
                    });
                }
            }
            catch (Exception e)
            {
                Logger.Log(LOG_LEVEL.ERROR, "TerminalDao", "GetAllTerminals " + e.Message);
            }
            // Runs after the catch, so the connection returns to the pool either way.
            DBCPool.GetInstance().ReleaseConnection(conn);
            return lstTerminals;
        }
    }
}
