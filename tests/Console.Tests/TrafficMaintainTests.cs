using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using FenroVo.Views.Net;
using FenroVo.Views.ReportForm;
using MySql.Data.MySqlClient;
using NSEC.Core.Services;
using NSEC.Core.Util;
using Xunit;

namespace Console.Tests
{
    /// <summary>Traffic statistics of a period, the unit-aware sort of the live traffic list, the agent stand-in answering EvleBex.NSec.Core's client.</summary>
    [Collection("db")]
    public class TrafficMaintainTests : IDisposable
    {
        public void Dispose()
        {
            Sql("DELETE FROM tbl_computer WHERE uid LIKE 't17-%'; DELETE FROM tbl_session WHERE uid LIKE 't17-%'; DELETE FROM tbl_stat_traffic WHERE uid LIKE 't17-%'");
            if (Directory.Exists(Path.Combine(Path.GetTempPath(), "t17-agent")))
            {
                Directory.Delete(Path.Combine(Path.GetTempPath(), "t17-agent"), true);
            }
        }

        /// <summary>
        /// Unlike the other test classes, this returns nothing; every statement here is a write.
        /// </summary>
        static void Sql(string sql)
        {
            using (MySqlConnection conn = DataCon.GetConnection())
            using (MySqlCommand cmd = new MySqlCommand(sql, conn))
            {
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        static object Field(object o, string name)
        {
            // Looks only at fields declared on the page's own type, not on its base types.
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        //两台终端：A 今天 3KB、两天前 1MB、二十天前 5MB；B 五天前 3MB
        [Fact]
        public void TrafficStat_OfTodayAndTheWeek_SumsEachTerminalsDays_WithItsShare()
        {
            TestEnv.Start();
            // The whole traffic table is emptied, so each share is taken over these rows alone.
            Sql(@"DELETE FROM tbl_stat_traffic; DELETE FROM tbl_computer WHERE uid IN ('t17-a','t17-b'); DELETE FROM tbl_session WHERE uid IN ('t17-a','t17-b');
INSERT INTO tbl_computer (uid, ip, user_name, dept, mark) VALUES ('t17-a','127.0.0.1','周一','-1',128), ('t17-b','127.0.0.1','吴二','-1',128);
INSERT INTO tbl_stat_traffic (uid, date, up, down) VALUES ('t17-a', CURDATE(), 1024, 2048), ('t17-a', CURDATE() - INTERVAL 2 DAY, 524288, 524288),
('t17-a', CURDATE() - INTERVAL 20 DAY, 5242880, 0), ('t17-b', CURDATE() - INTERVAL 5 DAY, 1048576, 2097152);");
            // Up to 60 waits of 200 ms, so about 12 s, for the terminal cache to pick up t17-b.
            for (int i = 0; i < 60 && TerminalPool.GetInstance().GetComputer("t17-b") == null; i++)
            {
                Thread.Sleep(200);
            }
            using (TrafficStat page = new TrafficStat())
            {
                page.CreateControl();
                GridControl grid = (GridControl)Field(page, "gcTrafficInfo");
                ((TileItem)Field(page, "tiToday")).OnItemClick();
                TrafficStatInfo today = ((List<TrafficStatInfo>)grid.DataSource).Single();
                // Today only A has traffic: 1024 up and 2048 down make 3 KB in all, which is 100 %
                // of the total.
                Assert.Equal(new object[] { "周一", "1KB", "2KB", "3KB", 100.0 }, new object[] { today.name, today.up, today.down, today.total, today.rate });

                ((TileItem)Field(page, "tiWeek")).OnItemClick();
                List<TrafficStatInfo> week = ((List<TrafficStatInfo>)grid.DataSource).OrderBy(t => t.name).ToList();
                Assert.Equal(new[] { "吴二", "周一" }, week.Select(t => t.name));
                Assert.Equal(new[] { "3MB", "1MB" }, week.Select(t => t.total));
                // For the week, A has 3072 + 1048576 = 1051648 bytes (the row from 20 days ago is
                // outside the week) and B has 3145728. That gives 3145728 / 4197376 = 74.9 % for B
                // and 25.1 % for A.
                Assert.Equal(new[] { 74.9, 25.1 }, week.Select(t => t.rate));
            }
        }

        [Fact]
        public void TrafficList_SortsRatesAndTotals_ByTheirUnit()
        {
            using (NetTrafficList page = new NetTrafficList())
            {
                GridView view = (GridView)Field(page, "gvWebFlow");
                MethodInfo sort = typeof(NetTrafficList).GetMethod("gvWebFlow_CustomColumnSort", BindingFlags.NonPublic | BindingFlags.Instance);
                Func<string, string[], string[]> sorted = (field, values) =>
                {
                    List<string> list = values.ToList();
                    list.Sort((x, y) =>
                    {
                        CustomColumnSortEventArgs e = new CustomColumnSortEventArgs { Column = view.Columns[field], Value1 = x, Value2 = y };
                        sort.Invoke(page, new object[] { view, e });
                        // The handler must mark every comparison as handled, or the grid would
                        // fall back to comparing the text.
                        Assert.True(e.Handled);
                        return e.Result;
                    });
                    return list.ToArray();
                };
                // As text, "12KB/s" would sort before "900KB/s" and "1.5MB/s" before "900KB/s".
                // The expected order follows the value once units are applied.
                Assert.Equal(new[] { "0KB/s", "12KB/s", "900KB/s", "1.5MB/s", "20MB/s" }, sorted("down", new[] { "900KB/s", "20MB/s", "0KB/s", "1.5MB/s", "12KB/s" }));
                // 1000KB sorts below 1.2MB, which is 1200 KB or more whichever multiplier is used.
                Assert.Equal(new[] { "300KB", "1000KB", "1.2MB", "2MB" }, sorted("totalUp", new[] { "1.2MB", "1000KB", "2MB", "300KB" }));
            }
        }

        /// <summary>
        /// The agent stand-in listening on a port of its own, registered as terminal t17-c with that port:
        /// EvleBex.NSec.Core's NetStatus asks it for its connections, EvleBex.NSec.Core's Autoruns lists and deletes a startup entry.
        /// </summary>
        [Fact]
        public void AgentStandIn_AnswersConnections_AndDeletesAStartupEntry()
        {
            TestEnv.Start();
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Climbs until the folder holding Security.sln is found. If none is found, root
            // becomes null and Path.Combine throws.
            while (!File.Exists(Path.Combine(root, "Security.sln")))
            {
                root = Path.GetDirectoryName(root);
            }
            string dir = Path.Combine(Path.GetTempPath(), "t17-agent");
            Directory.CreateDirectory(Path.Combine(dir, "autostart"));
            File.WriteAllText(Path.Combine(dir, "autostart", "sync.desktop"), "[Desktop Entry]\nName=文件同步\nExec=/usr/bin/sync -d\n");
            // Port 0 makes the system pick a free port. The listener is stopped at once so the
            // agent can bind that port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            // serv_port is how the client finds the agent for t17-c.
            Sql(string.Format(@"DELETE FROM tbl_computer WHERE uid = 't17-c'; DELETE FROM tbl_session WHERE uid = 't17-c';
INSERT INTO tbl_computer (uid, ip, user_name, dept, mark) VALUES ('t17-c','127.0.0.1','郑三','-1',128);
INSERT INTO tbl_session (uid, active_status, serv_port) VALUES ('t17-c', 1, {0});", port));

            // Standard output is redirected so the test can wait for the agent's first line.
            using (Process agent = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" 127.0.0.1 listen {1} -dir \"{2}\"", Path.Combine(root, "bin", "agent", "Agent.exe"), port, dir)) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                try
                {
                    // Waits up to 10 s until the cached terminal carries this run's port, not one
                    // left from an earlier run.
                    for (int i = 0; i < 100 && (TerminalPool.GetInstance().GetComputer("t17-c") == null || TerminalPool.GetInstance().GetComputer("t17-c").servPort != port); i++)
                    {
                        Thread.Sleep(100);
                    }
                    // Blocks until the agent prints its first line, so it is listening before it
                    // is queried.
                    agent.StandardOutput.ReadLine();    //listening on ...
                    var connections = new EvleBex.NSec.Core.Models.MaintainCenter.NetStatus("t17-c").GetNetStatusSyn();
                    // The agent's own listening socket must be reported, so its pid must equal the
                    // process started here.
                    var listening = connections.Single(c => c.local.EndsWith(":" + port) && c.state == "LISTENING");
                    Assert.Equal(new object[] { "TCP", agent.Id }, new object[] { listening.protocol, listening.pid });

                    var autoruns = new EvleBex.NSec.Core.Models.MaintainCenter.Autoruns("t17-c");
                    string xml;
                    Assert.True(autoruns.GetAutoruns(out xml));
                    var entry = FenroVo.Models.AutoRuns.GetAutoRuns(xml).Single();
                    Assert.Equal(new[] { "sync.desktop", "文件同步", "/usr/bin/sync -d" }, new[] { entry.name, entry.des, entry.path });
                    // An entry is addressed as its uri and its name joined by ':'.
                    Assert.True(autoruns.DeleteAutorun(entry.uri + ":" + entry.name));
                    Assert.False(File.Exists(Path.Combine(dir, "autostart", "sync.desktop")));
                    Assert.True(autoruns.GetAutoruns(out xml));
                    Assert.Empty(FenroVo.Models.AutoRuns.GetAutoRuns(xml));
                }
                finally
                {
                    // Killed in finally so the agent never outlives the test. The temp folder is
                    // removed in Dispose.
                    agent.Kill();
                }
            }
        }
    }
}
