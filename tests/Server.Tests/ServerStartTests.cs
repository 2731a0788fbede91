using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using Common.PO;
using Common.Service;
using HyperServer.PO;
using HyperServer.Service.Net;
using HyperServer.Service.Organization;
using HyperServer.Service.Others;
using Xunit;

namespace Server.Tests
{
    [Collection("db")]
    public class ServerStartTests : IDisposable
    {
        public void Dispose()
        {
            TestDb.Scalar("DELETE FROM tbl_policy2 WHERE policy_id IN (9101, 9102)");
            TestDb.Scalar("DELETE FROM tbl_computer WHERE uid IN ('T-1', 'T-2', 'T-3')");
            TestDb.Scalar("DELETE FROM tbl_stat_traffic WHERE uid = 'T-traffic'");
            TestDb.Scalar("DELETE FROM tbl_stat_basic WHERE uid = 'T-stat'");
        }

        [Fact]
        public void TSConsoleHost_StartsServerAndPrintsCounters()
        {
            using (Process p = StartHost())
            {
                System.Text.StringBuilder err = new System.Text.StringBuilder();
                p.ErrorDataReceived += (s, e) => err.AppendLine(e.Data);
                p.BeginErrorReadLine();
                string line = p.StandardOutput.ReadLine();
                string second = p.StandardOutput.ReadLine();
                if (!p.HasExited) p.Kill();
                Assert.True(line != null, err.ToString());
                Assert.Matches(new Regex(@"^CPU:\d+% WC:\d+ TWC:\d+ PRFC:\d+$"), line);
                Assert.Matches(new Regex(@"^CPU:\d+% WC:\d+ TWC:\d+ PRFC:\d+$"), second);
            }
        }

        [Fact]
        public void Start_LoadsPoliciesAndTerminals_FromDatabase()
        {
            TestDb.Scalar("DELETE FROM tbl_policy2 WHERE policy_id IN (9101, 9102)");
            TestDb.Scalar("INSERT INTO tbl_policy2 (policy_id, uids, state, update_date, additional, name, des) VALUES (9101, '*', 1, NOW(), '<a/>', 'all', ''), (9102, 'T-1;T-2;', 1, NOW(), '<b/>', 'two', '')");
            TestDb.Scalar("DELETE FROM tbl_computer WHERE uid LIKE 'T-%' OR dept = 7");
            TerminalPool.GetInstance().Refresh();
            int nis = TerminalPool.GetInstance().GetTotalNISAuthCount();
            int des = TerminalPool.GetInstance().GetTotalDESAuthCount();
            TestDb.Scalar("INSERT INTO tbl_computer (uid, user_name, dept, mark, ip, version, additional) VALUES ('T-1', 'pc1', '7', 128, '', '1', ''), ('T-2', 'pc2', '7', 257, '', '1', ''), ('T-3', 'pc3', '8', 0, '', '1', '')");

            global::HyperServer.HyperServer.GetInstance().Start();
            PolicyPool.GetInstance().Refresh(true);

            Assert.Equal(ServerState.Running, global::HyperServer.HyperServer.GetInstance().serverState);
            Assert.True(TestDb.WaitFor(() => PolicyPool.GetInstance().GetPolicyInfo(9102) != null, 10));
            // "*" reaches every terminal, a uid list only the terminals it names
            Assert.Contains(PolicyPool.GetInstance().GetUserPolicies("T-2"), p => p.policy_id == 9102);
            Assert.Contains(PolicyPool.GetInstance().GetUserPolicies("T-3"), p => p.policy_id == 9101);
            Assert.DoesNotContain(PolicyPool.GetInstance().GetUserPolicies("T-3"), p => p.policy_id == 9102);

            TerminalPool.GetInstance().Refresh();
            Assert.Equal(2, TerminalPool.GetInstance().GetTerminalsByDeptID("7").Count);
            Assert.Equal(nis + 1, TerminalPool.GetInstance().GetTotalNISAuthCount());
            Assert.Equal(des + 1, TerminalPool.GetInstance().GetTotalDESAuthCount());
            Assert.True(TerminalPool.GetInstance().GetComputer("T-2").IsDeleting());
        }

        [Fact]
        public void TrafficStat_AddsUpPerTerminalAndDay()
        {
            TestDb.Scalar("DELETE FROM tbl_stat_traffic WHERE uid = 'T-traffic'");
            MethodInfo save = typeof(TrafficStat).GetMethod("SaveRecords", BindingFlags.NonPublic | BindingFlags.Instance);
            // the service's own thread writes once when it starts, then every minute
            TrafficStat.GetInstance();
            System.Threading.Thread.Sleep(2000);

            TrafficStat.GetInstance().RecordTraffic("T-traffic", 10, 20);
            TrafficStat.GetInstance().RecordTraffic("T-traffic", 5, 5);
            save.Invoke(TrafficStat.GetInstance(), null);
            TrafficStat.GetInstance().RecordTraffic("T-traffic", 1, 2);
            save.Invoke(TrafficStat.GetInstance(), null);

            Assert.Equal(1L, Convert.ToInt64(TestDb.Scalar("SELECT COUNT(*) FROM tbl_stat_traffic WHERE uid = 'T-traffic'")));
            Assert.Equal(16L, Convert.ToInt64(TestDb.Scalar("SELECT up FROM tbl_stat_traffic WHERE uid = 'T-traffic'")));
            Assert.Equal(27L, Convert.ToInt64(TestDb.Scalar("SELECT down FROM tbl_stat_traffic WHERE uid = 'T-traffic'")));
        }

        static Process StartHost()
        {
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TSConsoleHost.exe") + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(psi);
        }

        [Fact]
        public void TSConsoleHost_PacksTheClientUpdate_OnlyFromAVersionFolderThatExists()
        {
            string update = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tsdata/app/update");
            string pack = Path.Combine(update, "NSEC.7z");
            try
            {
                Directory.CreateDirectory(Path.Combine(update, "1.0/lib"));
                File.WriteAllText(Path.Combine(update, "1.0/lib/a.dll"), "a");
                File.WriteAllText(Path.Combine(update, "updateinfo.xml"), "<UpdateInfo version=\"1.0\"/>");
                using (Process p = StartHost())
                {
                    bool packed = TestDb.WaitFor(() => File.Exists(pack), 30);
                    p.Kill();
                    Assert.True(packed);
                }
                Assert.True(File.Exists(Path.Combine(update, "NSEC/lib/a.dll")));

                // the start removes the staging folder NSEC first, then copies the version folder into it
                File.Delete(pack);
                File.WriteAllText(Path.Combine(update, "updateinfo.xml"), "<UpdateInfo version=\"2.0\"/>");
                using (Process p = StartHost())
                {
                    bool staged = TestDb.WaitFor(() => !Directory.Exists(Path.Combine(update, "NSEC")), 30);
                    System.Threading.Thread.Sleep(3000);
                    p.Kill();
                    Assert.True(staged);
                }
                Assert.False(File.Exists(pack));
            }
            finally
            {
                Directory.Delete(update, true);
            }
        }

        [Fact]
        public void StatService_AddsDeltasAndWritesBasicStat()
        {
            string date = DateTime.Today.ToString("yyyy-MM-dd");
            TestDb.Scalar("DELETE FROM tbl_stat_basic WHERE uid = 'T-stat'");

            StatService.GetInstance().UpdateStatInfo("T-stat", new BasicStat { uid = "T-stat", date = date, type = 2, im = 1, web = 2, running = 3, terminalIdle = 4, activeSessionIdle = 5, useactive = 6 });
            StatService.GetInstance().UpdateStatInfo("T-stat", new BasicStat { uid = "T-stat", date = date, type = 2, im = 1, web = 1, running = 1, terminalIdle = 1, activeSessionIdle = 1, useactive = 1 });

            // the service writes every 30 seconds
            Assert.True(TestDb.WaitFor(() => TestDb.Scalar("SELECT os_run FROM tbl_stat_basic WHERE uid = 'T-stat'") != null, 40));
            Assert.Equal(4, Convert.ToInt32(TestDb.Scalar("SELECT os_run FROM tbl_stat_basic WHERE uid = 'T-stat'")));
            Assert.Equal(11, Convert.ToInt32(TestDb.Scalar("SELECT os_idle FROM tbl_stat_basic WHERE uid = 'T-stat'")));
            Assert.Equal(3, Convert.ToInt32(TestDb.Scalar("SELECT web FROM tbl_stat_basic WHERE uid = 'T-stat'")));
        }
    }
}
