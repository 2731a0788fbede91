using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using FenroVo.Models.Monitor;
using FenroVo.Views.InfoCenter;
using FenroVo.Views.Stat;
using MySql.Data.MySqlClient;
using NSEC.Controls.Models;
using NSEC.Core.Services;
using NSEC.Core.Util;
using Xunit;

namespace Console.Tests
{
    /// <summary>Audit record queries, the information centre, the work statistics of one day.</summary>
    [Collection("db")]
    public class AuditInfoCenterTests : IClassFixture<AuditInfoCenterTests.Rows>
    {
        const string DeleteRows = @"
DELETE FROM tbl_dept WHERE id IN ('t16-d1','t16-d2'); DELETE FROM tbl_computer WHERE uid IN ('t16-a','t16-b');
DELETE FROM tbl_webrecord WHERE uid LIKE 't16-%'; DELETE FROM tbl_print WHERE uid LIKE 't16-%'; DELETE FROM tbl_fileoper WHERE uid LIKE 't16-%';";

        /// <summary>Deletes the rows of the static constructor once the class's tests have run.</summary>
        public class Rows : IDisposable
        {
            public void Dispose()
            {
                using (MySqlConnection conn = DataCon.GetConnection())
                using (MySqlCommand cmd = new MySqlCommand(DeleteRows, conn))
                {
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
        }

        static readonly string Yesterday = DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd");

        //两个部门各一台终端：A（张三）的记录一条昨天、一条 40 天前，B（李四）的一条昨天
        static AuditInfoCenterTests()
        {
            TestEnv.Start();
            using (MySqlConnection conn = DataCon.GetConnection())
            using (MySqlCommand cmd = new MySqlCommand(DeleteRows + @"
INSERT INTO tbl_dept (id, dept_name) VALUES ('t16-d1','研发部'), ('t16-d2','财务部');
INSERT INTO tbl_computer (uid, ip, user_name, dept, mark, version) VALUES ('t16-a','127.0.0.1','张三','t16-d1',128,'3.2.1'), ('t16-b','127.0.0.1','李四','t16-d2',128,'3.2.0');
INSERT INTO tbl_webrecord (uid, title, url, date) VALUES ('t16-a','新闻','http://a/1',NOW() - INTERVAL 1 DAY), ('t16-a','旧','http://a/2',NOW() - INTERVAL 40 DAY), ('t16-b','报表','http://b/1',NOW() - INTERVAL 1 DAY);
INSERT INTO tbl_print (uid, title, printer, page, date) VALUES ('t16-a','a.doc','P1',2,NOW() - INTERVAL 1 DAY), ('t16-a','b.doc','P1',1,NOW() - INTERVAL 40 DAY), ('t16-b','c.xls','P2',5,NOW() - INTERVAL 1 DAY);
INSERT INTO tbl_fileoper (uid, type, src, dst, usb, date) VALUES ('t16-a',1,'C:\\a.doc','E:\\a.doc',2,NOW() - INTERVAL 1 DAY), ('t16-a',2,'C:\\b','C:\\c',0,NOW() - INTERVAL 40 DAY), ('t16-b',1,'F:\\d','C:\\d',1,NOW() - INTERVAL 1 DAY);", conn))
            {
                conn.Open();
                cmd.ExecuteNonQuery();
            }
            //控制台的终端表每 5 秒才重读数据库
            for (int i = 0; i < 60 && TerminalPool.GetInstance().GetComputer("t16-b") == null; i++)
            {
                Thread.Sleep(200);
            }
        }

        static string[] Column(DataSet ds, string name)
        {
            return ds.Tables[0].Rows.Cast<DataRow>().Select(r => r[name].ToString()).ToArray();
        }

        static void ServerFile(string path, string xml)
        {
            string file = Path.Combine(global::Common.ServerProfile.TSData.Replace('\\', '/'), path);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, xml);
        }

        static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        [Fact]
        public void WebRecords_ByDepartment_LeaveOutTheOtherDepartment()
        {
            DataSet ds = new MonitorResultData().WebMonResult("t16-d1", "*", 0);
            Assert.Equal(new[] { "新闻", "旧" }, Column(ds, "title"));
            Assert.All(Column(ds, "dept_name"), d => Assert.Equal("研发部", d));
        }

        [Fact]
        public void PrintRecords_ByTerminal_LeaveOutTheOtherTerminal()
        {
            DataSet ds = new MonitorResultData().PrintResult("*", "t16-b", 0);
            Assert.Equal(new[] { "李四" }, Column(ds, "user_name"));
            Assert.Equal(new[] { "5" }, Column(ds, "page"));
        }

        [Fact]
        public void FileOperations_OfTheLastMonth_LeaveOutOlderOnes_AndNameOperationAndUsbSide()
        {
            DataSet ds = new FileOperData().fileoperResult("*", "t16-a", 3);
            DataRow row = ds.Tables[0].Rows.Cast<DataRow>().Single();
            Assert.Equal("复制", row["typename"]);
            Assert.Equal("到U盘", row["usbtype"]);
            Assert.Equal(@"E:\a.doc", row["dst"]);
            Assert.Equal(2, Convert.ToInt32(row["usb"]));
        }

        [Fact]
        public void InfoCentre_DoubleClickedTerminal_FillsItsTabs_AndASecondOneReplacesThem()
        {
            ServerFile("static/data/diskinfo/t16-a.xml", "<DiskInfo><item name=\"C:\" type=\"本地磁盘\" sys=\"NTFS\" free=\"32212254720\" total=\"107374182400\"/></DiskInfo>");
            ServerFile("static/data/diskinfo/t16-b.xml", "<DiskInfo><item name=\"D:\" type=\"本地磁盘\" sys=\"NTFS\" free=\"0\" total=\"0\"/></DiskInfo>");
            MethodInfo doubleClick = typeof(UserInfo).GetMethod("DoubleClickEventHandler", BindingFlags.NonPublic | BindingFlags.Instance);
            using (UserInfo centre = new UserInfo())
            {
                centre.CreateControl();
                doubleClick.Invoke(centre, new object[] { null, new TreeEventArgs("t16-a") });
                Assert.Equal(new object[] { "t16-a", "t16-d1", "张三", true }, new object[] { UserInfo.Uid, UserInfo.DivId, UserInfo.UserName, UserInfo.IsUserInfo });
                DataTable basic = (DataTable)Find<GridControl>(centre, "gcBasicInfo").DataSource;
                Assert.Equal("张三", basic.Select("Name = '终端名称:'")[0]["Value"]);
                DataTable disk = (DataTable)Find<GridControl>(centre, "gcDiskInfo").DataSource;
                Assert.Equal(70.0, disk.Rows[0]["rate"]);

                doubleClick.Invoke(centre, new object[] { null, new TreeEventArgs("t16-b") });
                Assert.Equal("李四", UserInfo.UserName);
                Assert.Equal(11, centre.Controls.Find("tcInfo", true).Cast<TabControl>().Single().TabPages.Count);
                basic = (DataTable)Find<GridControl>(centre, "gcBasicInfo").DataSource;
                Assert.Equal("李四", basic.Select("Name = '终端名称:'")[0]["Value"]);
                disk = (DataTable)Find<GridControl>(centre, "gcDiskInfo").DataSource;
                Assert.Equal("D:", disk.Rows[0]["name"]);
            }
        }

        [Fact]
        public void WorkStat_OfYesterday_ShowsTimes_TopFiveProgramsPlusOther_AndSitesWithoutRecruiting()
        {
            ServerFile("static/data/workstat/t16-a/" + Yesterday + ".xml", "<WorkStat><OS Run=\"28800\" Idle=\"0\" IM=\"3725\" Web=\"0\" Startup=\"\" Shutdown=\"\"/>" +
                "<Soft Log=\"1\"><item image=\"a.exe\" des=\"A\" run=\"600\"/><item image=\"b.exe\" des=\"\" run=\"500\"/><item image=\"c.exe\" des=\"C\" run=\"400\"/>" +
                "<item image=\"d.exe\" des=\"D\" run=\"300\"/><item image=\"e.exe\" des=\"E\" run=\"200\"/><item image=\"f.exe\" des=\"F\" run=\"100\"/><item image=\"g.exe\" des=\"G\" run=\"50\"/></Soft>" +
                "<Web><item name=\"news\" times=\"12\"/><item name=\"智联招聘\" times=\"30\"/></Web></WorkStat>");
            UserInfo.Uid = "t16-a";
            UserInfo.Isfirst = true;
            using (UserWorkStat page = new UserWorkStat())
            {
                Assert.Equal("开机运行 8小时", Find<LabelControl>(page, "lcTime2").Text);
                Assert.Equal("没有离开", Find<LabelControl>(page, "lcTime3").Text);
                Assert.Equal("聊天用了 1小时2分5秒", Find<LabelControl>(page, "lcTime4").Text);
                Assert.Equal("没有浏览网站", Find<LabelControl>(page, "lcTime5").Text);
                SeriesPointCollection apps = Find<ChartControl>(page, "ccApps").Series[0].Points;
                Assert.Equal(new object[] { "A", "b.exe", "C", "D", "E", "其他" }, apps.Select(p => p.Argument).ToArray());
                Assert.Equal(150, apps.Last().Values[0]);
                Assert.Equal(new object[] { "news" }, Find<ChartControl>(page, "ccBrowse").Series[0].Points.Select(p => p.Argument).ToArray());
            }
        }

        [Fact]
        public void WorkStat_OfAPastMonth_IsSummedFromItsDays_AndNotWrittenWhileADayCannotBeRead()
        {
            string dir = "static/data/workstat/t16-m/";
            DateTime lastDay = new DateTime(2001, 2, 28);
            ServerFile(dir + "2001-02-03.xml", "<WorkStat><OS Run=\"100\"/></WorkStat>");
            ServerFile(dir + "2001-02-02.xml", "<WorkStat><OS Run=");
            ServerFile(dir + "2001-02-01.xml", "<WorkStat><OS Run=\"50\"/></WorkStat>");
            try
            {
                Assert.False(new FenroVo.Models.UserWorkStatData().currentMonthData("t16-m", lastDay, 0));
                Assert.Null(new FenroVo.Models.UserWorkStatData().InitWSData("t16-m", "2001-02"));

                ServerFile(dir + "2001-02-02.xml", "<WorkStat><OS Run=\"7\"/></WorkStat>");
                Assert.True(new FenroVo.Models.UserWorkStatData().currentMonthData("t16-m", lastDay, 0));
                Assert.Equal(157, new FenroVo.Models.UserWorkStatData().InitWSData("t16-m", "2001-02").Run);
            }
            finally
            {
                Directory.Delete(Path.Combine(global::Common.ServerProfile.TSData.Replace('\\', '/'), dir), true);
                Directory.Delete(Path.Combine(Application.StartupPath, "data/workstat/t16-m"), true);
            }
        }
    }
}
