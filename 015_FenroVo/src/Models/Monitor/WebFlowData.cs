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
    /// 实时流量：各终端今天的流量（服务器 TrafficStat 写入 tbl_stat_traffic），速率为与上次读取之差除以间隔
    /// </summary>
    public class WebFlowData
    {
        //上次读取：uid -> {up, down, 时刻(ticks)}
        private static readonly Hashtable last = new Hashtable();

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
                                long[] prev = last[computer.uid] as long[];
                                last[computer.uid] = new long[] { up, down, now };
                                double seconds = prev == null ? 0 : TimeSpan.FromTicks(now - prev[2]).TotalSeconds;
                                list.Add(new netTraffic
                                {
                                    userName = computer.userName,
                                    ip = computer.ip,
                                    down = Rate(prev == null ? 0 : down - prev[1], seconds),
                                    up = Rate(prev == null ? 0 : up - prev[0], seconds),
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
                    Logger.Log(LOG_LEVEL.ERROR, ex, "WEBFLOW_GET_ERROR!!");
                }
                return list;
            }
        }

        //字节增量换成每秒的速率（新的一天从 0 开始时不为负）
        private static string Rate(long bytes, double seconds)
        {
            return CommonUtil.GetFlowData(seconds > 0 && bytes > 0 ? bytes / seconds : 0) + "/s";
        }
    }
}
