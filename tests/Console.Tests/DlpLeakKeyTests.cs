using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using FenroVo.Models.Monitor;
using FenroVo.Views.CommonControls;
using FenroVo.Views.DesktopManagement;
using FenroVo.Views.InfoCenter;
using FenroVo.Views.Leak;
using MySql.Data.MySqlClient;
using NSEC.Core.Models.DesktopManagement;
using NSEC.Core.Models.DLP;
using NSEC.Core.Util;
using Xunit;

namespace Console.Tests
{
    /// <summary>Leak-tracking records, the storage-key dialog's checks, one DLP rule through DLPType.</summary>
    [Collection("db")]
    public class DlpLeakKeyTests : IClassFixture<DlpLeakKeyTests.Rows>
    {
        /// <summary>Deletes the rows of the static constructor and of the tests once the class's tests have run.</summary>
        public class Rows : IDisposable
        {
            public void Dispose()
            {
                // Also removes the storage keys and the DLP rule that the tests themselves insert.
                Sql(DeleteRows + "DELETE FROM tbl_system_diskcrypt_key WHERE disk_key LIKE 'Key-%'; DELETE FROM tbl_dlp_apprule WHERE guid = 't15-rule'");
            }
        }

        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// The t15- prefix keeps the deletes to this class's rows.
        /// </summary>
        const string DeleteRows = "DELETE FROM tbl_dept WHERE id IN ('t15-d1','t15-d2'); DELETE FROM tbl_computer WHERE uid IN ('t15-a','t15-b'); DELETE FROM tbl_leaktrack WHERE uid LIKE 't15-%';";

        //两个部门各一台终端：A（张三）一条一小时前（有备份）、一条两天前、一条 40 天前，B（李四）一条今天、一条 10 天前
        static DlpLeakKeyTests()
        {
            TestEnv.Start();
            //文件类型表 data\suffix.db 随控制台发布；xunit 把程序集复制到别处运行，AppProfile.DataDir 在复制的旁边
            string dataDir = NSEC.Core.AppProfile.DataDir.Replace('\\', '/');
            Directory.CreateDirectory(dataDir);
            // Overwrites, so a copy left by an earlier run is replaced.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "suffix.db"), Path.Combine(dataDir, "suffix.db"), true);
            Sql(DeleteRows + @"
INSERT INTO tbl_dept (id, dept_name) VALUES ('t15-d1','研发部'), ('t15-d2','财务部');
INSERT INTO tbl_computer (uid, ip, user_name, dept, mark, version) VALUES ('t15-a','127.0.0.1','张三','t15-d1',128,'1'), ('t15-b','127.0.0.1','李四','t15-d2',128,'1');
INSERT INTO tbl_leaktrack (uid, guid, des, file, rank, date) VALUES ('t15-a','g1','U盘','D:\\a\\方案.docx',3,NOW() - INTERVAL 1 HOUR), ('t15-a','','邮件','D:\\报价.xlsx',2,NOW() - INTERVAL 2 DAY),
 ('t15-a','','旧','D:\\old.txt',1,NOW() - INTERVAL 40 DAY), ('t15-b','','网盘','notes',1,NOW()), ('t15-b','','QQ','E:\\图.dwg',2,NOW() - INTERVAL 10 DAY);");
        }

        static void Sql(string sql)
        {
            using (MySqlConnection conn = DataCon.GetConnection())
            using (MySqlCommand cmd = new MySqlCommand(sql, conn))
            {
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        static string[] Column(DataTable dt, string name)
        {
            return dt.Rows.Cast<DataRow>().Select(r => r[name].ToString()).ToArray();
        }

        [Fact]
        public void LeakPage_DepartmentAndLastMonth_ShowRiskFileTypeAndBackup()
        {
            // Static. Set false because the information-centre test leaves it true. The shared
            // "db" collection keeps the two from running at once.
            UserInfo.IsUserInfo = false;
            using (LeakTrackResult page = new LeakTrackResult())
            {
                page.Panel(new PanelControl());
                // Period 3 with department d1 keeps the 1-hour and 2-day records and drops the
                // 40-day one. Per the assert, rank 3 reads 高 and rank 2 reads 中. The record with
                // guid g1 has acc 0; the one without has acc 1. guidTmp is the guid plus the
                // file's extension: "g1" + ".docx", and an empty guid gives ".xlsx".
                typeof(LeakTrackResult).GetMethod("usSelect_SbokEvent", Private).Invoke(page, new object[] { null, new SbokArgs("*", "", "t15-d1", "研发部", 3) });
                DataTable dt = (DataTable)((GridControl)typeof(LeakTrackResult).GetField("gcLeaks", Private).GetValue(page)).DataSource;
                Assert.Equal(new[] { "U盘|高|文档|0|g1.docx", "邮件|中|文档|1|.xlsx" },
                    dt.Rows.Cast<DataRow>().Select(r => string.Join("|", r["des"], r["rankDes"], r["fileType"], r["acc"], r["guidTmp"])));
            }
        }

        [Fact]
        public void LeakQuery_ByTerminalAndPeriod()
        {
            // For terminal B, period 0 returns both records and period 1 only today's. Period 5
            // for department d1 still includes the 40-day-old record.
            Assert.Equal(new[] { "网盘", "QQ" }, Column(new MonitorResultData().LeakTrackResult("*", "t15-b", 0).Tables[0], "des"));
            Assert.Equal(new[] { "网盘" }, Column(new MonitorResultData().LeakTrackResult("*", "t15-b", 1).Tables[0], "des"));
            Assert.Equal(new[] { "U盘", "邮件", "旧" }, Column(new MonitorResultData().LeakTrackResult("t15-d1", "*", 5).Tables[0], "des"));
        }

        /// <summary>
        /// Lengths: "Key-123" is 7 characters and the long key is 31. The accepted key is 25, and
        /// the mismatched confirmation is 24.
        /// </summary>
        [Theory]
        [InlineData("Key-123", "Key-123", false)]                // 短于 8 位
        [InlineData("Key-0123456789-0123456789-01234", "Key-0123456789-0123456789-01234", false)] // 长于 30 位
        [InlineData("Key-0123456789-0123456789", "Key-0123456789-012345678", false)]      // 确认不一致
        [InlineData("Key-0123456789-0123456789", "Key-0123456789-0123456789", true)]
        public void StorageKeyNewForm_SavesOnlyAKeyOf8To30CharactersConfirmedTwice(string key, string confirm, bool saved)
        {
            // Cleared per case, so keys saved by earlier cases are not counted. Every test key
            // starts with "Key-".
            Sql("DELETE FROM tbl_system_diskcrypt_key WHERE disk_key LIKE 'Key-%'");
            using (StorageKeyNewForm form = new StorageKeyNewForm(new StorageKeyData(), true))
            {
                ((TextEdit)typeof(StorageKeyNewForm).GetField("teKey", Private).GetValue(form)).Text = key;
                // Runs the handler that leaving the key box fires, before the confirmation box is
                // filled.
                typeof(StorageKeyNewForm).GetMethod("teKey_Validated", Private).Invoke(form, new object[] { null, EventArgs.Empty });
                ((TextEdit)typeof(StorageKeyNewForm).GetField("teKeyConfirm", Private).GetValue(form)).Text = confirm;
                typeof(StorageKeyNewForm).GetMethod("sbOk_Click", Private).Invoke(form, new object[] { null, EventArgs.Empty });
            }
            List<StorageKeyData> keys = StorageKeyInfo.GetKeys();
            Assert.Equal(saved ? new[] { key } : new string[0], keys.Select(k => k.secretkey).Where(k => k.StartsWith("Key-")));
        }

        [Fact]
        public void DlpRule_InsertThenModify_ThroughDLPType()
        {
            Sql("DELETE FROM tbl_dlp_apprule WHERE guid = 't15-rule'");
            AppRuleData rule = new AppRuleData { Guid = "t15-rule", Name = "Word", Type = "办公软件", Process = "winword.exe", L1Ctrl = "-*.tmp;+*;", L2Ctrl = "!*.docx;@*;",
                ControlAttributes = DLPType.CreateXml(new ControlAttributes { Explorer = "1", ParentVerify = "1" }) };
            // Insert and modify are each expected to affect exactly one row.
            Assert.Equal(1, DLPType.InsertAppRule(rule));
            rule.Name = "Word 2016";
            rule.L2Ctrl = "!*.docx;!*.doc;@*;";
            Assert.Equal(1, DLPType.ModifyAppRule(rule));

            AppRuleData saved = DLPType.GetApps(new List<string> { "t15-rule" }).Single();
            Assert.Equal("Word 2016|!*.docx;!*.doc;@*;", saved.Name + "|" + saved.L2Ctrl);
            ControlAttributes attributes = DLPType.GetControlAttributes(saved.ControlAttributes);
            // Svchost was never set and reads back as "0".
            Assert.Equal("1|1|0", attributes.Explorer + "|" + attributes.ParentVerify + "|" + attributes.Svchost);
        }
    }
}
