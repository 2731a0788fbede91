using System;
using System.Collections.Generic;
using System.Data;
using Common.DB;
using MySql.Data.MySqlClient;
using NSEC.Util;

namespace HyperServer.TCPServer.RequestHandler.Manager
{
    /// <summary>
    /// 控制台请求用到的数据（参数 @p0、@p1 …）；出错时返回 null 或 false
    /// </summary>
    static class ManagerDao
    {
        private static DataTable Query(string sql, params object[] args)
        {
            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DB);
            // No connection gives null, the same as a failed query.
            if (conn == null)
            {
                return null;
            }
            DataTable dt = new DataTable();
            try
            {
                using (MySqlCommand cmd = new MySqlCommand(sql, conn))
                {
                    for (int i = 0; i < args.Length; i++)
                    {
                        cmd.Parameters.AddWithValue("@p" + i, args[i]);
                    }
                    using (MySqlDataAdapter adap = new MySqlDataAdapter(cmd))
                    {
                        adap.Fill(dt);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Log(LOG_LEVEL.ERROR, "ManagerDao", e.Message);
                dt = null;
            }
            // Released on both paths, because the catch takes every exception.
            DBCPool.GetInstance().ReleaseConnection(conn);
            return dt;
        }

        private static string Scalar(string sql, params object[] args)
        {
            DataTable dt = Query(sql, args);
            // Empty string when there is no row or the query failed.
            return dt != null && dt.Rows.Count > 0 ? DBHelper.GetString(dt.Rows[0][0]) : string.Empty;
        }

        /// <summary>
        /// 终端的资产（tbl_om_assets：1 操作系统，3 CPU，4 内存）
        /// </summary>
        public static string GetAssetsMark(string uid, int type)
        {
            // Matching rows are joined into one string. For example, rows "X" and "Y" give "X, Y".
            return Scalar("SELECT GROUP_CONCAT(mark SEPARATOR ', ') FROM tbl_om_assets WHERE uid = @p0 AND type = @p1;", uid, type);
        }

        /// <summary>
        /// 终端最后通信时间（tbl_session）
        /// </summary>
        public static string GetSessionUpdateTime(string uid)
        {
            return Scalar("SELECT update_time FROM tbl_session WHERE uid = @p0;", uid);
        }

        /// <summary>
        /// 基本统计（tbl_stat_basic），uids 为 null 时为全部终端
        /// </summary>
        public static DataTable GetBasicStat(List<string> uids, List<string> dates)
        {
            List<object> args = new List<object>();
            // Params names each value after the args collected so far. Dates therefore come first:
            // 2 dates and 3 uids give @p0,@p1 and then @p2,@p3,@p4.
            string sql = "SELECT uid, os_run, os_idle, im, web FROM tbl_stat_basic WHERE date IN (" + Params(args, dates) + ")";
            // An empty list is not the same as null: it becomes IN (NULL), which matches no rows.
            if (uids != null)
            {
                sql += " AND uid IN (" + Params(args, uids) + ")";
            }
            return Query(sql + ";", args.ToArray());
        }

        private static string Params(List<object> args, List<string> values)
        {
            List<string> names = new List<string>();
            foreach (string v in values)
            {
                names.Add("@p" + args.Count);
                args.Add(v);
            }
            // "NULL" keeps the IN list valid SQL when there are no values.
            return names.Count == 0 ? "NULL" : string.Join(",", names);
        }

        /// <summary>
        /// 当天全部终端的流量（TrafficStat 写入的 tbl_stat_traffic），字节
        /// </summary>
        public static DataTable GetTodayTraffic()
        {
            return Query("SELECT IFNULL(SUM(up), 0) AS up, IFNULL(SUM(down), 0) AS down FROM tbl_stat_traffic WHERE date = CURDATE();");
        }

        /// <summary>
        /// 报警：当天 rank=3 的泄密追踪记录（与 StatService 的泄密计数相同），新的在前
        /// </summary>
        public static DataTable GetTodayAlerts(int limit)
        {
            // The filter must stay the same as the one in GetTodayAlertCount.
            return Query("SELECT uid, des, date FROM tbl_leaktrack WHERE date(date) = CURDATE() AND rank = 3 ORDER BY date DESC LIMIT @p0;", limit);
        }

        public static int GetTodayAlertCount()
        {
            return DBHelper.GetInt(Scalar("SELECT COUNT(*) FROM tbl_leaktrack WHERE date(date) = CURDATE() AND rank = 3;"));
        }

        public static DataTable GetAdmin(string name)
        {
            return Query("SELECT id, name, password, super_admin FROM tbl_admin WHERE name = @p0;", name);
        }

        /// <summary>
        /// 删除终端的记录：终端、会话、Windows会话、单独的策略
        /// </summary>
        public static bool DeleteTerminal(string uid)
        {
            // Four statements in one command share @p0. They are not wrapped in a transaction
            // here, so a failure partway leaves the earlier deletes in place. The result is false
            // only when the command fails.
            return Query("DELETE FROM tbl_computer WHERE uid = @p0; DELETE FROM tbl_session WHERE uid = @p0; DELETE FROM tbl_win_session WHERE uid = @p0; DELETE FROM tbl_policy WHERE uid = @p0;", uid) != null;
        }
    }
}
