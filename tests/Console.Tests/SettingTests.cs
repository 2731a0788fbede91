using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Xml;
using FenroVo.Models;
using FenroVo.Views.Operations;
using MySql.Data.MySqlClient;
using NSEC.Core.Models.Others;
using NSEC.Core.Services;
using NSEC.Core.Util;
using Xunit;

namespace Console.Tests
{
    /// <summary>The system settings (the product config on the server), administrator accounts, an operations model.</summary>
    [Collection("db")]
    public class SettingTests : IDisposable
    {
        public void Dispose()
        {
            Sql("DELETE FROM tbl_om_supportticket WHERE id LIKE 'st-%'; DELETE FROM tbl_computer WHERE uid = 'st-pc'");
        }

        static SettingTests()
        {
            TestEnv.Start();
        }

        static object Sql(string sql)
        {
            using (MySqlConnection conn = DataCon.GetConnection())
            using (MySqlCommand cmd = new MySqlCommand(sql, conn))
            {
                conn.Open();
                return cmd.ExecuteScalar();
            }
        }

        [Fact]
        public void GlobalConfig_RoundTripsThroughTheServersFile()
        {
            GlobalConfig config = GlobalConfig.GetInstance();
            config.server.cleanRecord = 1;
            config.server.cleanDay = 45;
            config.global.traceSuffix = 0;
            config.global.suffix = "*.doc; *.csv";
            //设置页存的是两次 Base64 的文本
            config.global.password = Convert.ToBase64String(Encoding.UTF8.GetBytes(Convert.ToBase64String(Encoding.UTF8.GetBytes("pw123"))));
            config.client.pwrMonitor = 30;
            config.client.pwrSleep = -1;
            // GlobalConfig is a process-wide singleton, so these values stay in effect for later
            // tests.
            Assert.True(config.Save());

            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(global::Common.ServerProfile.TSData.Replace('\\', '/'), "static/config/config.xml"));
            // cleanDay is written to clean/@screc and read back as SCRecClean. cleanRecord is read
            // back as OnMon.
            Assert.Equal("45", doc.SelectSingleNode("config/server/clean/@screc").Value);
            Assert.Equal("*.doc; *.csv", doc.SelectSingleNode("config/global/monsetting/@suffix").Value);

            var read = ProductConfig.GetConfig();
            Assert.Equal(1, read.OnMon);
            Assert.Equal(45, read.SCRecClean);
            Assert.Equal(0, read.Tracesuffix);
            Assert.Equal("pw123", read.Password);
            // The power settings come back as text, not as numbers.
            Assert.Equal("30", read.Monitor);
            Assert.Equal("-1", read.Sleep);
        }

        [Fact]
        public void AccountData_RefusesASameName_AddedAdminLogsOn_DeleteRemovesIt()
        {
            // Deleted first so a run that failed halfway does not leave the name taken.
            Sql("DELETE FROM tbl_admin WHERE name = 'fv-op'");
            AccountData data = new AccountData();
            Assert.Equal(0, data.IsExistSame("fv-op"));
            Assert.Equal(0, data.tblAdminInsert("fv-op", "op-pw"));
            Assert.Equal(1, data.IsExistSame("fv-op"));
            Assert.Contains("<errorCode>0</errorCode>", Logon.GetAdminTokenRaw("fv-op", "op-pw"));

            int id = Convert.ToInt32(Sql("SELECT id FROM tbl_admin WHERE name = 'fv-op'"));
            // A null name keeps the current one; the logon with fv-op below depends on it.
            Assert.Equal(0, data.tblAdminModify(id, null, "op-pw2"));
            Assert.DoesNotContain("<errorCode>0</errorCode>", Logon.GetAdminTokenRaw("fv-op", "op-pw"));
            Assert.Contains("<errorCode>0</errorCode>", Logon.GetAdminTokenRaw("fv-op", "op-pw2"));

            Assert.Equal(0, data.tblAdminDelete(id));
            Assert.Equal(0, data.IsExistSame("fv-op"));
        }

        [Fact]
        public void SupportTickets_FilterByState_JoinTheTerminal_AndTakeTheResult()
        {
            Sql("DELETE FROM tbl_om_supportticket WHERE id LIKE 'st-%'; DELETE FROM tbl_computer WHERE uid = 'st-pc'");
            Sql("INSERT INTO tbl_computer (uid, ip, user_name, dept, mark) VALUES ('st-pc', '10.0.0.9', 'st-user', '-1', 0)");
            // st-1 is open, of type 2, with empty content. st-2 is closed, of type 99. st-3 points
            // at a terminal that does not exist.
            Sql("INSERT INTO tbl_om_supportticket (id, uid, type, title, content, tel, time, state) VALUES " +
                "('st-1', 'st-pc', 2, 'word', '', NULL, NOW(), 0), ('st-2', 'st-pc', 99, 'x', 'y', '123', NOW(), 1), ('st-3', 'st-none', 1, 'z', 'z', 'z', NOW(), 0)");
            for (int i = 0; i < 60 && TerminalPool.GetInstance().GetComputer("st-pc") == null; i++)
            {
                Thread.Sleep(100);
            }

            // State 0 yields only st-1. st-3 is also open but has no terminal to join.
            SupportTticketinfo open = Assert.Single(SupportTticketData.Getinfo(0).FindAll(t => t.id.StartsWith("st-")));
            Assert.Equal("st-1", open.id);
            Assert.Equal("st-user", open.username);
            Assert.Equal("10.0.0.9", open.ip);
            Assert.Equal("软件故障", open.Type);
            // Empty content is shown as "-".
            Assert.Equal("-", open.content);
            // Filter 4 returns both joined tickets whatever their state; st-3 is still left out.
            Assert.Equal(2, SupportTticketData.Getinfo(4).FindAll(t => t.id.StartsWith("st-")).Count);

            // Returns 1 for the one ticket updated. The ticket then leaves the open list and
            // carries the result.
            Assert.Equal(1, SupportTticketData.UpdateMessage("st-1", 1, "done"));
            Assert.Empty(SupportTticketData.Getinfo(0).FindAll(t => t.id.StartsWith("st-")));
            Assert.Equal("done", SupportTticketData.Getinfo(1).Find(t => t.id == "st-1").result);
        }
    }
}
