/*
 * Reads asset-change rows from tbl_om_assets_changed for a time window chosen by flg and turns
 * each into a HardWareAlarmInfo, filling user name, IP and department from the terminal pool entry
 * for the row's uid. Flag 4 filters by the caller's start and end times and an optional uid list.
 * Flags 0 to 3 use a day window counted back from the current date. Rows without a pooled terminal
 * are dropped, and for a SuperAdmin token with a non-empty Orgs list, so are rows outside those
 * departments.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MySql.Data.MySqlClient;
using NSEC.Core;
using NSEC.Core.Models.Monitor;
using NSEC.Core.PO;
using NSEC.Core.Util;
using DevExpress.XtraBars.Docking2010;
using NSEC.Core.Models;
using NSEC.Core.Services;


namespace FenroVo.Views.Operations
{

    public class HardWareAlarmData
    {
        /// <summary>
        /// Returns the matched alarms in reader order, or an empty or partial list if the query
        /// fails.
        /// </summary>
        public static List<HardWareAlarmInfo> hardware(int flg, OperBackgroundPara _para)
        {
            List<HardWareAlarmInfo> alarms = new List<HardWareAlarmInfo>();
            MySqlConnection conn = DataCon.GetConnection();
            MySqlCommand cmd = new MySqlCommand();
            String sql = "";

            if (flg == 4)
            {

                StringBuilder sb_SQL = new StringBuilder();
                sb_SQL.Append("SELECT * FROM tbl_om_assets_changed where time >= @Timestart AND time <= @Timeend");
                cmd.Parameters.AddWithValue("@Timestart", _para.Timestart);
                cmd.Parameters.AddWithValue("@Timeend", _para.Timeend);
                if (_para.Uids != null && _para.Uids.Count > 0)
                {
                    sb_SQL.Append(" AND uid IN ( ");
                    for (var i = 0; i < _para.Uids.Count; i++)
                    {
                        // Each uid gets its own numbered parameter, so three uids give
                        // "@UserID0,@UserID1,@UserID2 )".
                        sb_SQL.Append(i == _para.Uids.Count - 1 ? string.Format("@UserID{0} )", i) : string.Format("@UserID{0},", i));
                        cmd.Parameters.AddWithValue("@UserID" + i, _para.Uids[i]);
                    }
                }
                sql = sb_SQL.ToString();
            }
            else
            {
                // Any flg other than 0 to 4 keeps days at 0, the same window as flg 0.
                int days = 0;
                switch (flg)
                {
                    case 0:
                        days = 0;
                        break;
                    case 1:
                        days = 2;
                        break;
                    case 2:
                        days = 6;
                        break;
                    case 3:
                        days = 29;
                        break;
                }
                // DATE(time) drops the time of day, so days = 6 (flg 2) matches today plus the six
                // previous calendar dates, seven days in all.
                sql = "SELECT * FROM tbl_om_assets_changed WHERE DATE_SUB(CURDATE(), INTERVAL @days DAY) <= DATE(time);";
                cmd.Parameters.AddWithValue("@days", days);
            }
            // An exception stops reading and is swallowed, so callers get whatever rows were
            // collected before it.
            try
            {
                
                conn.Open();
                cmd.CommandText = sql;
                cmd.Connection = conn;
                MySqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    // Rows whose uid has no terminal in the pool are skipped, because their
                    // display fields come from that terminal.
                    NSEC.Core.PO.Terminal pc = NSEC.Core.Services.TerminalPool.GetInstance().GetComputer(reader["uid"].ToString());
                    if (pc != null)
                    {
                        if (AppProfile.Token.SuperAdmin)
                        {
                          // An empty or null Orgs list applies no department filter.
                          if(AppProfile.Token.Orgs != null && AppProfile.Token.Orgs.Count > 0 && !AppProfile.Token.Orgs.Contains(pc.deptID))
                        
              {
                        continue;
                    }
                }
                        HardWareAlarmInfo info = new HardWareAlarmInfo
                        {
                            id = reader["id"].ToString(),
                            uid = reader["uid"].ToString(),
                            username = pc.userName,
                            ip = pc.ip,
                            deptName = pc.deptName,
                            type = CommonUtil.GetNullDbValue(reader["type"]),
                            before = empty(CommonUtil.GetNullDbValue(reader["pre"])),
                            after = empty(CommonUtil.GetNullDbValue(reader["current"])),
                            time = Convert.ToDateTime(reader["time"])
                        };
                        alarms.Add(info);
                    }
                }
                reader.Close();
            }
            catch (Exception)
            {
            }
            finally
            {
                
                // Runs on both success and failure, so the connection is closed either way.
                cmd.Dispose();
                conn.Close();
                conn.Dispose();
            }
            return alarms;
        }
        private static string empty(string value)
        {
            return string.IsNullOrEmpty(value) ? "-" : value;
        }
    }
}
