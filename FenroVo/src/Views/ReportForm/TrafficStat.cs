/*
 * Builds per-user traffic totals from tbl_stat_traffic for a chosen period, and attaches each
 * uid's terminal ip, department and user name. TrafficStatInfos picks the SQL by flag, runs it and
 * maps the rows, skipping terminals outside the current token's organizations. infos calls it,
 * then sets each row's share of the overall total through GetTotal. Each result holds its byte
 * counts both as formatted text and as numbers.
 */
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using NSEC.Core.Models.Monitor;
using NSEC.Core.PO;
using NSEC.Core.Services;
using NSEC.Core.Util;

namespace FenroVo.Views.ReportForm
{
    public class TrafficStatData
    {
        /// <summary>
        ///     查询流量排行
        /// </summary>
        public static List<TrafficStatInfo> TrafficStatInfos(int flg, OperBackgroundPara _para)
        {
            var items = new List<TrafficStatInfo>();
            var con = DataCon.GetConnection();
            using (var cmd = new MySqlCommand())
            {
                var sqlStr = string.Empty;
                // Flag 5 sums an explicit inclusive range taken from _para. The other flags use a
                // window measured from the current date.
                if (flg == 5)//按日期从点到点查询
                {
                    var sb = new System.Text.StringBuilder();
                    sb.Append(@"SELECT uid,SUM(up) AS up,SUM(down)AS down , SUM(up+down) AS total FROM tbl_stat_traffic  WHERE date >= @Timestart AND date <= @Timeend");
                    cmd.Parameters.AddWithValue("@Timestart", _para.Timestart);
                    cmd.Parameters.AddWithValue("@Timeend", _para.Timeend);
                    if (_para.Uids != null && _para.Uids.Count > 0)
                    {
                        sb.Append(" AND uid IN ( ");
                        for (int i = 0; i < _para.Uids.Count; i++)
                        {
                            // Each uid gets its own parameter, so three uids give IN (
                            // @UserID0,@UserID1,@UserID2 ). Only the last one closes the
                            // parenthesis.
                            sb.Append(i == _para.Uids.Count - 1 ? string.Format("@UserID{0} ) ", i) : string.Format("@UserID{0},", i));
                            cmd.Parameters.AddWithValue("@UserID" + i, _para.Uids[i]);
                        }
                    }
                    sb.Append(" GROUP BY uid;");
                    sqlStr = sb.ToString();
                }
                else
                {
                    var days = 0;
                    // Days back from today, with today included: flag 0 is today only, 1 the last
                    // three days, 2 the last seven and 3 the last thirty. Any other flag leaves
                    // days at 0.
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

                    if (flg == 4)
                    {
                        // Flag 4 keeps rows whose year-month is exactly one month before the
                        // current one, which is the whole previous calendar month.
                        sqlStr = @"SELECT uid,SUM(up) AS up,SUM(down)AS down , SUM(up+down) AS total FROM tbl_stat_traffic WHERE PERIOD_DIFF( date_format( now( ) , '%Y%m' ) , date_format( date, '%Y%m' ) ) =1 GROUP BY uid;";
                    }
                    else
                    {
                        // With days 6 and today the 10th, the lower bound is the 4th, so the 4th
                        // through today are summed. DATE(date) drops any time part before the
                        // comparison.
                        sqlStr = @"SELECT uid,SUM(up) AS up,SUM(down)AS down , SUM(up+down) AS total FROM tbl_stat_traffic WHERE DATE_SUB(CURDATE(), INTERVAL @days DAY) <= DATE(date) GROUP BY uid;";
                        cmd.Parameters.AddWithValue("@days", days);
                    }
                }
                try
                {
                    con.Open();
                    cmd.CommandText = sqlStr;
                    cmd.Connection = con;
                    MySqlDataReader reader = cmd.ExecuteReader();

                    while (reader.Read())
                    {
                        // Rows whose uid has no terminal in TerminalPool are dropped.
                        Terminal computer = TerminalPool.GetInstance().GetComputer(reader["uid"].ToString());
                        if (computer != null)
                        {
                            // Non-super-admins with a non-empty org list see only terminals whose
                            // deptID is in that list. A null or empty list applies no restriction.
                            if (!NSEC.Core.AppProfile.Token.SuperAdmin
                                && NSEC.Core.AppProfile.Token.Orgs != null && NSEC.Core.AppProfile.Token.Orgs.Count > 0
                                && !NSEC.Core.AppProfile.Token.Orgs.Contains(computer.deptID)) continue;
                            var info = new TrafficStatInfo();
                            info.uid = reader["uid"].ToString();
                            info.ip = computer.ip;
                            info.dept = computer.deptName;
                            info.name = computer.userName;
                            // The strings formatted by CommonUtil.GetFlowData are for display,
                            // while the raw numbers below feed the rate computed in infos.
                            info.up = CommonUtil.GetFlowData(System.Convert.ToDouble(reader["up"]));
                            info.down = CommonUtil.GetFlowData(System.Convert.ToDouble(reader["down"]));
                            info.total = CommonUtil.GetFlowData(System.Convert.ToDouble(reader["total"]));
                            info.upNumber = System.Convert.ToDouble(reader["up"]);
                            info.downNumber = System.Convert.ToDouble(reader["down"]);
                            info.totalNumber = System.Convert.ToDouble(reader["total"]);

                            items.Add(info);
                        }
                    }

                } catch (System.Exception) {
                    // A failed read shows the error, as the record pages do, and no partial list.
                    items.Clear();
                    DevExpress.XtraEditors.XtraMessageBox.Show("读取数据库失败", "错误",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                } finally {
                    cmd.Dispose();
                    con.Dispose();
                    con.Close();
                }
            }
                        
            // After a failed read the list comes back empty rather than null.
            return items;
        }

        public static List<TrafficStatInfo> infos(int flg, OperBackgroundPara _para)
        {
            var items = TrafficStatInfos(flg, _para);

            var total = GetTotal(items);
            foreach (var item in items)
            {
                // Rate is the percent of the summed total, rounded to one decimal: totals of 300
                // and 100 give 75 and 25. If every total is zero, 0/0 makes each rate NaN.
                item.rate = System.Math.Round(item.totalNumber / total * 100, 1);
            }
            return items;
        }


        /// <summary>
        /// Adds totalNumber over all rows; an empty list gives 0.
        /// </summary>
        private static double GetTotal(List<TrafficStatInfo> info)
        {
            double totalvalue = 0;
            for (int i = 0; i < info.Count; i++)
            {
                totalvalue += info[i].totalNumber;
            }
            return totalvalue;
        }

    }

    /// <summary>
    /// One row of the traffic ranking, with terminal details and with up, down and total held both
    /// as formatted text and as numbers.
    /// </summary>
    public class TrafficStatInfo
    {
        public string uid { get; set;}
        public string ip { get; set; }

        public string name { get; set; }

        public string dept { get; set; }

        public string up { get; set; }

        public double upNumber { get; set; }

        public string down { get; set; }

        public double downNumber { get; set; }

        /// <summary>
        /// Percent of the overall total, set by infos. Rows taken straight from TrafficStatInfos
        /// keep 0.
        /// </summary>
        public double rate { get; set; }

        public double totalNumber { set; get; }
        public string total { get; set; }
        public double totalTmp { get; set; }
    }
}
