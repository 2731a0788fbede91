/*
 * Builds per-user network traffic figures the same way ImReport builds IM counts. A parameterised
 * MySQL query sums up, down and up plus down per uid for a date-range code and an optional uid
 * list. Each row is matched with the terminal pool and filtered by the token's departments. It
 * becomes a TrafficData row with formatted sizes from CommonUtil.GetFlowData and a percent share
 * of the overall total. TrafficData keeps both the display strings and the raw total that the
 * share needs.
 */
using MySql.Data.MySqlClient;
using NSEC.Core.Models.Monitor;
using NSEC.Core.PO;
using NSEC.Core.Util;
using NSEC.Util;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Text;

namespace NSEC.Core.Models.Reportform
{
    public static class TrafficStatReport
    {
        /// <summary>
        /// Uses the same date codes as ImReport.ImTimesData: 0 today, 1 three days, 2 seven days, 3
        /// one month back, 4 previous calendar month and 5 para.Timestart to para.Timeend. A query
        /// or connection failure is swallowed without logging, and any rows read so far are
        /// returned.
        /// </summary>
        public static List<TrafficData> GetTrafficData(int date, OperBackgroundPara para)
        {
            List<TrafficData> list = new List<TrafficData>();

            MySqlConnection connection = NSEC.Core.Util.DataCon.GetConnection();
            MySqlCommand cmd = new MySqlCommand();
            StringBuilder condition = new StringBuilder();

            // total is up plus down for each uid, so 100 up and 300 down give 400.
            condition.Append(" SELECT uid,SUM(up)up,SUM(down)down,(SUM(up)+SUM(down))total FROM tbl_stat_traffic WHERE");
            switch (date)
            {
                case 0: // 今天
                    condition.Append(" DATE_SUB(CURDATE(), INTERVAL 0 DAY) <= date(date)");
                    break;
                case 1:  // 近三天
                    condition.Append(" DATE_SUB(CURDATE(), INTERVAL 2 DAY) <= date(date)");
                    break;
                case 2:// 近一周
                    condition.Append(" DATE_SUB(CURDATE(), INTERVAL 6 DAY) <= date(date)");
                    break;
                case 3: // 近一月
                    condition.Append(" DATE_SUB(CURDATE(), INTERVAL 1 MONTH) <= date(date)");
                    break;
                case 4:  // 上月
                    condition.Append(" PERIOD_DIFF(DATE_FORMAT(NOW(),'%Y%m'),DATE_FORMAT(date,'%Y%m')) = 1");
                    break;
                case 5: // 自定义
                    condition.Append(" date >= @start AND date <= @end");
                    cmd.Parameters.AddWithValue("@start", para.Timestart);
                    cmd.Parameters.AddWithValue("@end", para.Timeend);
                    break;
            }

            // 用户ID集
            if (para.Uids != null && para.Uids.Count > 0)
            {
                // Each uid is bound to its own @UserID placeholder, and the last one closes the
                // parenthesis. A null or empty list adds no filter.
                condition.Append(" AND uid IN ( ");
                for (int i = 0; i < para.Uids.Count; i++)
                {
                    condition.Append(i == para.Uids.Count - 1 ? string.Format("@UserID{0} )", i) : string.Format("@UserID{0},", i));
                    cmd.Parameters.AddWithValue("@UserID" + i, para.Uids[i]);
                }
            }

            condition.Append(" GROUP BY uid");

            double totalBytes = 0;
            try
            {
                cmd.CommandText = condition.ToString();
                cmd.Connection = connection;
                connection.Open();

                using (MySqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        try
                        {
                            // Unknown terminals and departments the token may not see are skipped
                            // before their totals are added, so rates are shares among returned
                            // rows only.
                            Terminal mc = NSEC.Core.Services.TerminalPool.GetInstance().GetComputer(reader["uid"].ToString());
                            if (mc == null)
                                continue;
                            // 非超级管理员，只能看本部门等数据
                            if (!AppProfile.Token.SuperAdmin && AppProfile.Token.Orgs != null && AppProfile.Token.Orgs.Count > 0 && !AppProfile.Token.Orgs.Contains(mc.deptID))
                                continue;

                            // uid comes from the terminal rather than the query row. up, down and
                            // total are formatted for display, and totalTmp keeps the raw number
                            // so it can be summed and divided below.
                            var info = new TrafficData
                            {
                                uid = mc.uid,
                                dept = mc.deptName,
                                name = mc.userName,
                                ip = mc.ip,
                                up = CommonUtil.GetFlowData(Convert.ToDouble(reader["up"])),
                                down = CommonUtil.GetFlowData(Convert.ToDouble(reader["down"])),
                                total = CommonUtil.GetFlowData(Convert.ToDouble(reader["total"])),
                                totalTmp = Convert.ToDouble(reader["total"]) // 临时数据
                            };

                            // Running sum of raw totals across the kept rows; it is the
                            // denominator for rate.
                            totalBytes += info.totalTmp;

                            list.Add(info);
                        }
                        catch
                        {

                        }
                    }
                    reader.Close();
                }
            }
            catch
            {
            }
            finally
            {
                cmd.Dispose();
                connection.Close();
                connection.Dispose();
                condition = null;
            }

            // For example, a row total of 400 out of 1600 gives 0.25, which becomes 25. When
            // nothing was kept, rate keeps its default.
            if (totalBytes > 0)
            {
                foreach (TrafficData info in list)
                {
                    double tmpNum = info.totalTmp / totalBytes;
                    info.rate = Math.Round(tmpNum, 3) * 100;
                }
            }

            return list;
        }
    }

    public class TrafficData
    {
        public string dept { get; set; }

        public string name { get; set; }

        public string ip { get; set; }

        public string uid { get; set; }
        
        public string up { get; set; }
        
        public string down { get; set; }

        public string total { get; set; }
        
        /// <summary>
        /// Raw summed up plus down from the query; only GetTrafficData's share calculation reads
        /// it.
        /// </summary>
        public double totalTmp { get; set; }

        /// <summary>
        /// Percent share of all kept rows' raw totals, rounded to one decimal place through the
        /// three-decimal rounding before multiplying by 100.
        /// </summary>
        public double rate { get; set; }
    }
}
