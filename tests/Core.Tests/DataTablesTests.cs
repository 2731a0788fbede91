using System;
using System.Collections.Generic;
using System.Linq;
using NSEC.Core;
using NSEC.Core.Models.DesktopManagement;
using NSEC.Core.Models.Monitor;
using NSEC.Core.Models.Operations;
using NSEC.Core.Models.Reportform;
using NSEC.Core2.ReportForm;
using Xunit;

namespace Core.Tests
{
    /// <summary>
    /// Every class in the "db" collection shares one database, so xUnit runs them one at a time
    /// instead of in parallel.
    /// </summary>
    [Collection("db")]
    public class DataTablesTests : IDisposable
    {
        /// <summary>
        /// xUnit calls this after each test. It removes the rows of every test in the class, so a
        /// failed assert leaves nothing behind.
        /// </summary>
        public void Dispose()
        {
            TestEnv.Sql("DELETE FROM tbl_om_accounts WHERE sid = 'S-core'; DELETE FROM tbl_dept WHERE id = '9311'; DELETE FROM tbl_om_distribution WHERE guid = 'D-core';" +
                "DELETE FROM tbl_computer WHERE uid IN ('C-as', 'C-rp'); DELETE FROM tbl_om_installed_software WHERE uid = 'C-as'; DELETE FROM tbl_om_assets WHERE uid = 'C-as';" +
                "DELETE FROM tbl_webrecord WHERE uid = 'C-rp'; DELETE FROM tbl_stat_traffic WHERE uid = 'C-rp'; DELETE FROM tbl_internal_log WHERE message LIKE '%core export'");
        }

        [Fact]
        public void Accounts_InsertReadUpdateDelete()
        {
            // The clears come before the inserts, so rows left by an interrupted run neither make
            // IsExistSameUser true nor collide with the insert.
            TestEnv.Sql("DELETE FROM tbl_om_accounts WHERE sid = 'S-core'");
            TestEnv.Sql("DELETE FROM tbl_dept WHERE id = '9311'");
            // The account's dept is joined to this row, which is why deptName reads back as
            // "core-acc".
            TestEnv.Sql("INSERT INTO tbl_dept (id, parent, dept_name) VALUES ('9311', '0', 'core-acc')");
            AccountsInfo a = new AccountsInfo { sid = "S-core", name = "acc", staffName = "Li", dept = "9311", password = "x", phone = "", tel = "", email = "", address = "", additional = "" };
            Assert.False(AccountsData.IsExistSameUser("S-core", "acc"));
            Assert.Equal(1, AccountsData.InsertAccount(a));
            Assert.Equal("core-acc", AccountsData.GetAccountsDatas().Single(x => x.sid == "S-core").deptName);
            a.staffName = "Wang";
            Assert.Equal(1, AccountsData.UpdateAccount(a));
            Assert.Equal("Wang", TestEnv.Sql("SELECT staff_name FROM tbl_om_accounts WHERE sid = 'S-core'"));
            Assert.Equal(1, AccountsData.DisableAccount("S-core"));
        }

        [Fact]
        public void Distribution_WriteAndRead()
        {
            TestEnv.Sql("DELETE FROM tbl_om_distribution WHERE guid = 'D-core'");
            DistributionData d = new DistributionData { Guid = "D-core", Name = "setup", Type = DistributionType.Application, RawName = "a.exe", DstPath = "c:\\t", Runas = RunasType.Admin, Uids = "C-1;", Icon16 = new byte[] { 1, 2 }, Size = 42,
                Additional = GetDistributionData.CreateXml(new DisAdditional { note = "n", msg = "m", execute = "1", cmd = "/s" }) };
            Assert.Equal(1, GetDistributionData.UpdateTasks(d));
            DistributionData r = GetDistributionData.GetAllDatas(DisType.Software).Single(x => x.Guid == "D-core");
            Assert.Equal(RunasType.Admin, r.Runas);
            // For arrays, Assert.Equal compares the elements, not the references.
            Assert.Equal(new byte[] { 1, 2 }, r.Icon16);
            Assert.Equal("/s", GetDistributionData.GetAdditional(r.Additional).cmd);
        }

        [Fact]
        public void Assets_And_StorageKeys()
        {
            TestEnv.Sql("DELETE FROM tbl_computer WHERE uid = 'C-as'");
            TestEnv.Sql("INSERT INTO tbl_computer (uid, user_name, dept, mark, ip, version) VALUES ('C-as', 'pc-as', '1', 128, '127.0.0.1', '1')");
            TestEnv.Sql("DELETE FROM tbl_om_installed_software WHERE uid = 'C-as'");
            TestEnv.Sql("INSERT INTO tbl_om_installed_software (uid, name, version, publisher, install) VALUES ('C-as', 'Editor', '1.0', 'Pub', 'c:\\e')");
            TestEnv.Sql("DELETE FROM tbl_om_assets WHERE uid = 'C-as'");
            TestEnv.Sql("INSERT INTO tbl_om_assets (uid, type, mark, additional) VALUES ('C-as', 1, '6.1', '<os os_bit=\"64\"/>')");
            System.Threading.Thread.Sleep(5100); // the terminal cache lives 5 s
            // Token is static and stays set for any test that runs after this one.
            AppProfile.Token.SuperAdmin = true;
            Assert.Equal("Editor", AssetData.GetSoftsByUser("C-as").Single().name);
            Assert.Contains(AssetData.GetAssetSoft(), s => s.Uid == "C-as" && s.Uname == "pc-as");
            OmAssets os = AssetData.GetAssetOs(1).Single(x => x.Uid == "C-as");
            Assert.Equal("Windows 7", os.Os);
            Assert.Equal("64", os.bit);

            // Keys are not cleared in Dispose, so any leftover K-core is removed first and
            // InsertKeys can return 1.
            StorageKeyInfo.DeleteKeys(new List<string> { "K-core" });
            Assert.Equal(1, StorageKeyInfo.InsertKeys(new StorageKeyData { id = "K-core", secretkey = "k1", des = "key" }));
            Assert.Equal("k1", StorageKeyInfo.GetKeys().Single(k => k.id == "K-core").secretkey);
            Assert.Equal(1, StorageKeyInfo.ModifyKeys(new StorageKeyData { id = "K-core", secretkey = "k2", des = "key" }));
            Assert.Equal("k2", TestEnv.Sql("SELECT disk_key FROM tbl_system_diskcrypt_key WHERE id = 'K-core'"));
            Assert.Equal(1, StorageKeyInfo.DeleteKeys(new List<string> { "K-core" }));
        }

        [Fact]
        public void Reports_ReadTheirPeriods()
        {
            TestEnv.Sql("DELETE FROM tbl_computer WHERE uid = 'C-rp'");
            TestEnv.Sql("INSERT INTO tbl_computer (uid, user_name, dept, mark, ip, version) VALUES ('C-rp', 'pc-rp', '1', 128, '127.0.0.1', '1')");
            TestEnv.Sql("DELETE FROM tbl_webrecord WHERE uid = 'C-rp'");
            // three visits today, one last month
            TestEnv.Sql("INSERT INTO tbl_webrecord (uid, url, date) VALUES ('C-rp', 'http://a.example.com/x', NOW()), ('C-rp', 'http://b.example.com/', NOW()), ('C-rp', 'www.other.org', NOW()), ('C-rp', 'x.org', NOW() - INTERVAL 1 MONTH)");
            TestEnv.Sql("DELETE FROM tbl_stat_traffic WHERE uid = 'C-rp'");
            TestEnv.Sql("INSERT INTO tbl_stat_traffic (uid, date, up, down) VALUES ('C-rp', CURDATE(), 1048576, 2097152)");
            System.Threading.Thread.Sleep(5100); // the terminal cache lives 5 s
            AppProfile.Token.SuperAdmin = true;
            OperBackgroundPara para = new OperBackgroundPara { Uids = new List<string> { "C-rp" } };

            Assert.Equal(3, WebStatReport.WebTimesData(0, para).Single().WebTimes);  // today
            Assert.Equal(1, WebStatReport.WebTimesData(4, para).Single().WebTimes);  // last month
            // The range runs from two months back to tomorrow, so it covers today's 3 visits plus
            // last month's 1, giving 4.
            para.Timestart = DateTime.Now.AddMonths(-2);
            para.Timeend = DateTime.Now.AddDays(1);
            Assert.Equal(4, WebStatReport.WebTimesData(5, para).Single().WebTimes);  // range
            TrafficData t = TrafficStatReport.GetTrafficData(0, para).Single();
            // 1048576 bytes is shown as "1MB" and 2097152 bytes as "2MB".
            Assert.Equal("1MB", t.up);
            Assert.Equal("2MB", t.down);
            Assert.Equal(100, t.rate);
        }

        [Fact]
        public void AdminOperationLog_IsWrittenAndRead()
        {
            // LIKE matches any message ending in "core export", whatever comes before it.
            TestEnv.Sql("DELETE FROM tbl_internal_log WHERE message LIKE '%core export'");
            new AdminOperateLogInfo("1", 9, 138, Singleton.NewEvent("导出 {0} 至本地 {1}", new object[] { "密钥", "core export" }), DateTime.Now);
            // The row is only checked after ExcuteTasks. The constructor call alone is not relied
            // on to write it.
            Singleton.ExcuteTasks();
            // The message is the format string with {0} and {1} filled in. The group 9 comes from
            // the constructor's second argument.
            Assert.Equal("9", TestEnv.Sql("SELECT `group` FROM tbl_internal_log WHERE message = '导出 密钥 至本地 core export'"));
            List<InternalLogData> logs = InternalLog.InternalLogResult(new OperBackgroundPara { Date = (int)DatePeriod.DATE_NOW }, 0);
            Assert.Contains(logs, l => l.Message == "导出 密钥 至本地 core export");
        }
    }
}
