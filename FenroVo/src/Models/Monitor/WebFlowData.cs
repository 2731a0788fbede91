using System;
using System.Collections;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using NSEC.Core.PO;
using NSEC.Core.Services;
using NSEC.Core.Util;
using NSEC.Util;

namespace FenroVo.Models.Monitor
{
    /// <summary>
    /// 实时流量的一行：速率如 "1.5MB/s"，总量如 "12.5KB"
    /// </summary>
    public class netTraffic
    {
        public string userName { get; set; }
        public string ip { get; set; }
        public string down { get; set; }        //接收速率
        public string up { get; set; }          //发送速率
        public string totalDown { get; set; }   //今天已接收
        public string totalUp { get; set; }     //今天已发送
        public string UID { get; set; }
    }

    /// <summary>
    /// 实时流量：各终端今天的流量（服务器 TrafficStat 每分钟写入 tbl_stat_traffic），速率为总量的增量除以
    /// 距上次变化的时间，显示到总量再次变化
    /// </summary>
    public class WebFlowData
    {
        //上次读取：uid -> {up, down, 总量变化的时刻(ticks，首次读取为 0), 发送速率, 接收速率}
        private static readonly Hashtable last = new Hashtable();

        /// <summary>
        /// Rows hold today's totals by the database server's date. Rows whose uid is not in
        /// TerminalPool are skipped.
        /// </summary>
        public List<netTraffic> NetList
        {
            get
            {
                List<netTraffic> list = new List<netTraffic>();
                try
                {
                    using (MySqlConnection conn = DataCon.GetConnection())
                    using (MySqlCommand cmd = new MySqlCommand("SELECT uid, up, down FROM tbl_stat_traffic WHERE date = CURDATE() ORDER BY uid", conn))
                    {
                        conn.Open();
                        using (MySqlDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                Terminal computer = TerminalPool.GetInstance().GetComputer(reader["uid"].ToString());
                                if (computer == null)
                                {
                                    continue;
                                }
                                long up = Convert.ToInt64(reader["up"]), down = Convert.ToInt64(reader["down"]), now = DateTime.Now.Ticks;
                                // The stored array is replaced on each change, never edited in
                                // place.
                                long[] prev = last[computer.uid] as long[];
                                // Rates are recomputed only when a total changes, so unchanged
                                // totals keep showing the last rate.
                                if (prev == null || prev[0] != up || prev[1] != down)
                                {
                                    //首次读取时不知总量上次变化的时刻，速率从下次变化算起
                                    double seconds = prev == null || prev[2] == 0 ? 0 : TimeSpan.FromTicks(now - prev[2]).TotalSeconds;
                                    // Rates start at the third distinct reading: the first stores
                                    // time 0, the second records the time, and the third has a
                                    // time span. E.g. up going from 1,000,000 to 1,600,000 bytes
                                    // over 60 s gives 10,000 B/s.
                                    prev = new long[] { up, down, prev == null ? 0 : now, Rate(prev == null ? 0 : up - prev[0], seconds), Rate(prev == null ? 0 : down - prev[1], seconds) };
                                    last[computer.uid] = prev;
                                }
                                list.Add(new netTraffic
                                {
                                    userName = computer.userName,
                                    ip = computer.ip,
                                    down = CommonUtil.GetFlowData(prev[4]) + "/s",
                                    up = CommonUtil.GetFlowData(prev[3]) + "/s",
                                    totalDown = CommonUtil.GetFlowData(down),
                                    totalUp = CommonUtil.GetFlowData(up),
                                    UID = computer.uid
                                });
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure is logged, and the rows read so far are still returned.
                    Logger.Log(LOG_LEVEL.ERROR, ex, "WEBFLOW_GET_ERROR!!");
                }
                return list;
            }
        }

        //字节增量换成每秒的字节数（新的一天从 0 开始时不为负）
        private static long Rate(long bytes, double seconds)
        {
            // A zero span or a negative delta gives 0, and the division truncates. E.g. 1000 bytes
            // in 3 s gives 333.
            return seconds > 0 && bytes > 0 ? (long)(bytes / seconds) : 0;
        }
    }
}
