using System;
using System.IO;
using System.Text;
using System.Xml;
using Common;
using Common.Service;
using HyperServer.PO;
using HyperServer.Service.Organization;
using HyperServer.Service.Others;
using NSEC.Util;
using Xunit;

namespace Server.Tests
{
    /// <summary>
    /// The console's requests, sent through the real listener as the console callers send them.
    /// </summary>
    [Collection("db")]
    public class NSTPManagerTests : IDisposable
    {
        /// <summary>
        /// All tests share this uid, and Dispose clears every table by it.
        /// </summary>
        const string UID = "T-mgr";

        public void Dispose()
        {
            foreach (string table in new[] { "tbl_computer", "tbl_policy", "tbl_om_assets", "tbl_stat_basic", "tbl_stat_traffic", "tbl_leaktrack" })
            {
                TestDb.Scalar("DELETE FROM " + table + " WHERE uid = @p0", UID);
            }
            // Also removes the session row of the live-session test.
            TestDb.Scalar("DELETE FROM tbl_session WHERE uid IN (@p0, 'T-mgr-live')", UID);
            TestDb.Scalar("DELETE FROM tbl_admin WHERE name = 'mgr-test'");
        }

        /// <summary>
        /// The monitor test reads pc_name and ip back from this row.
        /// </summary>
        static void AddTerminal()
        {
            TestDb.Scalar("DELETE FROM tbl_computer WHERE uid = @p0", UID);
            TestDb.Scalar("INSERT INTO tbl_computer (uid, user_name, dept, mark, ip, version, additional) VALUES (@p0, 'pc-mgr', 3, 0, '10.0.0.5', '2.1', '')", UID);
        }

        [Fact]
        public void ServerTime_ParsesAsTheConsoleDoes()
        {
            NSTPResponse rsp = NSTPTestServer.Send(Command.MANAGER_SERVER_TIME, null, null);
            Assert.Equal(NSTPError.TS_ERROR_SUCCESS, rsp.error);
            // The reply is decoded with Encoding.Default and DateTime.Parse, as the console does,
            // within one minute either way.
            Assert.InRange(DateTime.Parse(Encoding.Default.GetString(rsp.buffer)), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
        }

        [Fact]
        public void TerminalPolicies_OfAPolicyJustSaved_AfterTheConsolesNotice()
        {
            TestDb.Scalar("DELETE FROM tbl_policy WHERE uid = @p0", UID);
            // Reloading before the insert means the pool knows nothing of policy 77 until the
            // notice arrives.
            PolicyPool.GetInstance().Refresh(true);
            TestDb.Scalar("INSERT INTO tbl_policy (policy_id, uid, update_date, additional) VALUES (77, @p0, NOW(), '')", UID);
            // the console saves a policy, then sends the notice naming its terminals
            Assert.Equal(NSTPError.TS_ERROR_SUCCESS, NSTPTestServer.Send(Command.MANAGER_CLIENT_NOTIFY, null,
                "<?xml version=\"1.0\" encoding=\"UTF-8\"?><terminals><terminal mask=\"1\" uid=\"T-mgr\"/></terminals>").error);

            NSTPResponse rsp = NSTPTestServer.Send(Command.MANAGER_TERMINAL_POLICY, UID, null);
            Assert.Equal(NSTPError.TS_ERROR_SUCCESS, rsp.error);
            // Picks the reply item whose policyId attribute is 77.
            XmlElement item = (XmlElement)NSTPTestServer.Xml(rsp).SelectSingleNode("policyDtoes/*[@policyId='77']");
            Assert.Equal(UID, item.GetAttribute("uid"));
        }

        [Fact]
        public void TerminalMonitor_ComputerDto()
        {
            AddTerminal();
            TestDb.Scalar("DELETE FROM tbl_om_assets WHERE uid = @p0", UID);
            // Asset type 3 comes back as cpu and type 4 as ram.
            TestDb.Scalar("INSERT INTO tbl_om_assets (uid, type, mark) VALUES (@p0, 3, 'Intel i5'), (@p0, 4, '8 GB')", UID);
            // REPLACE overwrites any session row from an earlier run. offline_time echoes this
            // update_time.
            TestDb.Scalar("REPLACE INTO tbl_session (uid, update_time) VALUES (@p0, '2026-12-12 18:00:00')", UID);

            NSTPResponse rsp = NSTPTestServer.Send(Command.MANAGER_TERMINAL_MONITOR, UID, null);
            Assert.Equal(NSTPError.TS_ERROR_SUCCESS, rsp.error);
            XmlDocument doc = NSTPTestServer.Xml(rsp);
            XmlElement sys = (XmlElement)doc.SelectSingleNode("computerDto/SysInfo");
            Assert.Equal("Intel i5", sys.GetAttribute("cpu"));
            Assert.Equal("8 GB", sys.GetAttribute("ram"));
            Assert.Equal("pc-mgr", sys.GetAttribute("pc_name"));
            Assert.Equal("10.0.0.5", sys.GetAttribute("ip"));
            XmlElement other = (XmlElement)doc.SelectSingleNode("computerDto/OtherInfo");
            Assert.Equal("0", other.GetAttribute("active_status"));
            Assert.Equal("2026-12-12 18:00:00", other.GetAttribute("offline_time"));
            Assert.NotNull(doc.SelectSingleNode("computerDto/StatInfo/@leak_count"));

            // An unknown uid makes the request fail.
            Assert.Equal(NSTPError.TS_ERROR_FAILED, NSTPTestServer.Send(Command.MANAGER_TERMINAL_MONITOR, "T-none", null).error);
        }

        [Fact]
        public void ClientNotify_SetsTheMarkOnLiveSessions()
        {
            // session.mark is read afterwards, so the test relies on the pool holding this same
            // object.
            ClientSession session = new ClientSession { uid = "T-mgr-live", updateTime = DateTime.Now };
            ClientSessionPool.GetInstance().UpdateSession(session);
            session.mark = 0;

            NSTPResponse rsp = NSTPTestServer.Send(Command.MANAGER_CLIENT_NOTIFY, null,
                "<?xml version=\"1.0\" encoding=\"UTF-8\"?><terminals><terminal mask=\"2\" uid=\"T-mgr-live\"/><terminal mask=\"2\" uid=\"T-offline\"/></terminals>");
            Assert.Equal(NSTPError.TS_ERROR_SUCCESS, rsp.error);
            // Mask 2 in the notice gives mark 4 on the live session. T-offline has no session and
            // does not fail the request.
            Assert.Equal(4, session.mark);
            Assert.Equal(4, Convert.ToInt32(TestDb.Scalar("SELECT mark FROM tbl_session WHERE uid = 'T-mgr-live'")));
        }

        [Fact]
        public void BasicReport_FromStatBasicAndWorkStatFiles()
        {
            TestDb.Scalar("DELETE FROM tbl_stat_basic WHERE uid = @p0", UID);
            TestDb.Scalar("INSERT INTO tbl_stat_basic (uid, date, os_run, os_idle, im, web) VALUES (@p0, '2026-12-12', 100, 20, 5, 7)", UID);
            // TSData is written with backslashes, which are converted for this platform.
            string dir = Path.Combine(ServerProfile.TSData.Replace('\\', Path.DirectorySeparatorChar), "static", "data", "workstat", UID);
            Directory.CreateDirectory(dir);
            // Files are named by date under workstat/<uid>.
            File.WriteAllText(Path.Combine(dir, "2026-12-12.xml"), "<WorkStat><Soft Log=\"l\"><x image=\"word.exe\" des=\"Word\" run=\"30\"/></Soft><Web><x name=\"example.com\" times=\"3\"/></Web></WorkStat>");

            // uids and dates are ";"-terminated lists.
            NSTPResponse rsp = NSTPTestServer.Send(Command.MANAGER_BASIC_REPORT, null, "<basicreport uids=\"T-mgr;\" dates=\"2026-12-12;\"/>");
            Assert.Equal(NSTPError.TS_ERROR_SUCCESS, rsp.error);
            XmlDocument doc = NSTPTestServer.Xml(rsp);
            Assert.Equal("100", ((XmlElement)doc.SelectSingleNode("WorkStat/OS")).GetAttribute("Run"));
            Assert.Equal("30", ((XmlElement)doc.SelectSingleNode("WorkStat/Soft/x[@image='word.exe']")).GetAttribute("run"));
            Assert.Equal("3", ((XmlElement)doc.SelectSingleNode("WorkStat/Web/x")).GetAttribute("times"));

            // "*" takes every terminal, so the same file is still found.
            rsp = NSTPTestServer.Send(Command.MANAGER_BASIC_REPORT, null, "<basicreport uids=\"*\" dates=\"2026-12-12;\"/>");
            Assert.NotNull(NSTPTestServer.Xml(rsp).SelectSingleNode("WorkStat/Soft/x[@image='word.exe']"));
        }

        [Fact]
        public void ServerState_AndLatestAlert()
        {
            TestDb.Scalar("DELETE FROM tbl_stat_traffic WHERE uid = @p0", UID);
            TestDb.Scalar("INSERT INTO tbl_stat_traffic (uid, date, up, down) VALUES (@p0, CURDATE(), 2048, 4096)", UID);
            TestDb.Scalar("DELETE FROM tbl_leaktrack WHERE uid = @p0", UID);
            // Dated one second ahead so that this row is the latest alert, even over rows written
            // in the same second.
            TestDb.Scalar("INSERT INTO tbl_leaktrack (uid, guid, des, file, rank, date) VALUES (@p0, 'g1', 'copied to USB', 'x', 3, DATE_ADD(NOW(), INTERVAL 1 SECOND))", UID);

            NSTPResponse rsp = NSTPTestServer.Send(Command.MANAGER_SERVER_STATE, null, null);
            Assert.Equal(NSTPError.TS_ERROR_SUCCESS, rsp.error);
            XmlElement state = (XmlElement)NSTPTestServer.Xml(rsp).SelectSingleNode("servstate");
            // At least this row's 4096. Other rows may add more.
            Assert.True(long.Parse(state.GetAttribute("down")) >= 4096);
            Assert.True(int.Parse(state.GetAttribute("unreadalert")) >= 1);
            Assert.NotEmpty(state.GetAttribute("servversion"));

            rsp = NSTPTestServer.Send(Command.MANAGER_LATEST_ALERT, null, null);
            XmlElement alert = (XmlElement)NSTPTestServer.Xml(rsp).SelectSingleNode("PopAlert");
            Assert.Equal(UID, alert.GetAttribute("uid"));
            Assert.Equal("copied to USB", alert.GetAttribute("message"));
            // Rank 3 is reported as type 4.
            Assert.Equal(4, int.Parse(alert.GetAttribute("type")));
        }

        [Fact]
        public void Logon_ErrorCodes_AndSession()
        {
            TestDb.Scalar("DELETE FROM tbl_admin WHERE name = 'mgr-test'");
            TestDb.Scalar("INSERT INTO tbl_admin (name, password, super_admin, create_date) VALUES ('mgr-test', MD5('secret'), 1, NOW())");
            Func<string, string, XmlNode> logon = (user, md5) => NSTPTestServer.Xml(NSTPTestServer.Send(Command.MANAGER_LOGON, null,
                string.Format("<logon user=\"{0}\" password=\"{1}\"/>", user, md5))).SelectSingleNode("adminTokenDto");

            // The console sends an upper-case hex digest, while the row holds MySQL's MD5, which
            // is lower case.
            XmlNode ok = logon("mgr-test", "5EBE2294ECD0E0F08EAB7690D2A6EE69");
            Assert.Equal("0", ok.SelectSingleNode("errorCode").InnerText);
            Assert.Equal("mgr-test", ok.SelectSingleNode("adminName").InnerText);
            Assert.Equal("1", ok.SelectSingleNode("superAdmin").InnerText);
            // The id in the token is the uid of the session stored under sessionId.
            Assert.Equal(ok.SelectSingleNode("id").InnerText, ConsoleSessionPool.GetInstance().GetSession(ok.SelectSingleNode("sessionId").InnerText).uid);

            Assert.Equal("2", logon("mgr-test", "00").SelectSingleNode("errorCode").InnerText);
            Assert.Equal("1", logon("nobody-mgr", "00").SelectSingleNode("errorCode").InnerText);
        }

        [Fact]
        public void TerminalDelete_RemovesTerminalAndRows()
        {
            AddTerminal();
            // Refresh so the pool holds the row inserted just above before the delete.
            TerminalPool.GetInstance().Refresh();
            Assert.NotNull(TerminalPool.GetInstance().GetComputer(UID));

            NSTPResponse rsp = NSTPTestServer.Send(Command.MANAGER_TERMINAL_DELETE, null, "<terminal uid=\"T-mgr\"/>");
            Assert.Equal(NSTPError.TS_ERROR_SUCCESS, rsp.error);
            // The delete also drops the terminal from the pool without a refresh.
            Assert.Null(TerminalPool.GetInstance().GetComputer(UID));
            Assert.Equal(0L, Convert.ToInt64(TestDb.Scalar("SELECT COUNT(*) FROM tbl_computer WHERE uid = @p0", UID)));
        }
    }
}
