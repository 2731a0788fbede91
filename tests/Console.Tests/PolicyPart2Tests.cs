using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using FenroVo.Models;
using FenroVo.Models.ViewModels;
using FenroVo.Views.Net;
using FenroVo.Views.SystemView;
using FenroVo.Views.Wizards;
using MySql.Data.MySqlClient;
using NSEC.Core.Models.DesktopManagement;
using NSEC.Core.Models.Organization;
using NSEC.Core.Util;
using NSEC.Util;
using Xunit;

namespace Console.Tests
{
    /// <summary>
    /// The policy dialogs of kinds 4 (网站访问), 5 (应用程序访问监控), 6 (应用程序策略), 7 (设备控制), 9 (U盘管理):
    /// each saves two terminals through its model; the web and software libraries round-trip through the server.
    /// </summary>
    [Collection("db")]
    public class PolicyPart2Tests : IClassFixture<PolicyPart2Tests.Rows>
    {
        /// <summary>Deletes the terminals of the static constructor and the rows saved for them once the class's tests have run.</summary>
        public class Rows : IDisposable
        {
            /// <summary>
            /// Runs once, after every test of the class. It covers each table the dialogs write for
            /// the P13 terminals.
            /// </summary>
            public void Dispose()
            {
                foreach (string table in new[] { "tbl_computer", "tbl_policy", "tbl_gpolicy", "tbl_devcon", "tbl_roudisk", "tbl_webbanlist", "tbl_appban" })
                {
                    Sql("DELETE FROM " + table + " WHERE uid LIKE 'P13-%'");
                }
            }
        }

        const string A = "P13-A", B = "P13-B";
        /// <summary>
        /// Static is included so Call can also invoke static methods with a null target, such as
        /// DrawAppList and CreateXmlFile.
        /// </summary>
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

        static PolicyPart2Tests()
        {
            TestEnv.Start();
            // Inserted once per class, in the static constructor, with department -1 and an empty
            // ip. Rows deletes them after the last test.
            Sql("DELETE FROM tbl_computer WHERE uid LIKE 'P13-%'; INSERT INTO tbl_computer (uid, user_name, dept, mark, ip, version, additional) VALUES ('P13-A', 'pc-a', '-1', 128, '', '1', ''), ('P13-B', 'pc-b', '-1', 128, '', '1', '')");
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

        static T Field<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Any);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        static object Call(Type type, object o, string method, params object[] args)
        {
            // GetMethod by name alone throws AmbiguousMatchException if the method is overloaded.
            // Passing two nulls gives a two-element argument array for an (object, EventArgs)
            // handler.
            return type.GetMethod(method, Any).Invoke(o, args);
        }

        /// <summary>确定 on a new-policy dialog for terminals A and B; the dialog must close with OK.</summary>
        static void Save(PolicyWizard wizard, int policyId)
        {
            // Cleared first, so the count of 2 after saving counts only this save.
            Sql("DELETE FROM tbl_policy WHERE uid LIKE 'P13-%'");
            List<UserConBasic> users = Field<List<UserConBasic>>(wizard, "userConBasic");
            users.Add(new UserConBasic(A, "pc-a", ""));
            users.Add(new UserConBasic(B, "pc-b", ""));
            // Preset to OK because the handler is called directly, not through a button. A refused
            // save shows up as the value no longer being OK.
            wizard.DialogResult = DialogResult.OK;
            Call(typeof(PolicyWizard), wizard, "sbOk_Click", null, null);
            Assert.Equal(DialogResult.OK, wizard.DialogResult);
            Assert.Equal(2L, Convert.ToInt64(Sql("SELECT COUNT(*) FROM tbl_policy WHERE uid LIKE 'P13-%' AND policy_id = " + policyId)));
        }

        static string Base64Column(string sql)
        {
            // The column holds UTF-8 text encoded as Base64.
            return Encoding.UTF8.GetString(Convert.FromBase64String(Sql(sql).ToString()));
        }

        /// <summary>Ticks a tree node (and its children, as recursive checking does) as the user's click would.</summary>
        static void Tick(object view, string tree, string handler, Func<TreeListNode, bool> which)
        {
            TreeList list = Field<TreeList>(view, tree);
            TreeListNode node = All(list.Nodes).First(which);
            // Walks the node and all its descendants, checking each before the handler runs, so
            // the handler sees the state a recursive check would leave.
            foreach (TreeListNode n in All(new TreeListNodes { node }))
            {
                n.Checked = true;
            }
            Call(view.GetType(), view, handler, list, new NodeEventArgs(node));
        }

        /// <summary>
        /// Depth-first, parent before its children, produced lazily.
        /// </summary>
        static IEnumerable<TreeListNode> All(IEnumerable<TreeListNode> nodes)
        {
            foreach (TreeListNode n in nodes)
            {
                yield return n;
                foreach (TreeListNode c in All(n.Nodes)) yield return c;
            }
        }

        [Fact]
        public void GroupPolicy_SavesTheBannedTools_AndItsSettingDialogEditsOneTerminal()
        {
            using (GroupPolicy wizard = new GroupPolicy())
            {
                foreach (CheckEdit check in Field<CheckEdit[]>(wizard, "ceItems"))
                {
                    check.Checked = check.Tag.Equals(GroupPolicyData.taskmgr) || check.Tag.Equals(GroupPolicyData.cmd);
                }
                Save(wizard, 5);
            }
            using (GroupPolicySetting setting = new GroupPolicySetting(A))
            {
                CheckEdit[] checks = Field<CheckEdit[]>(setting, "ceItems");
                // The expected order is the order of ceItems, not the order in which the boxes
                // were ticked.
                Assert.Equal(new[] { "taskmgr", "cmd" }, checks.Where(c => c.Checked).Select(c => c.Tag.ToString()).ToArray());
                checks.First(c => c.Tag.Equals(GroupPolicyData.regedit)).Checked = true;
                Call(typeof(GroupPolicySetting), setting, "sbOk_Click", null, null);
            }
            Assert.Equal((short)1, (short)GroupPolicyData.GetGpolicy(A)[GroupPolicyData.regedit]);
            // The setting dialog was opened for A only. B keeps regedit off and keeps the cmd ban
            // it got from the wizard.
            Assert.Equal((short)0, (short)GroupPolicyData.GetGpolicy(B)[GroupPolicyData.regedit]);
            Assert.Equal((short)1, (short)GroupPolicyData.GetGpolicy(B)[GroupPolicyData.cmd]);
        }

        [Fact]
        public void DevBan_SavesTheDisabledDevices_AndItsSettingDialogEditsOneTerminal()
        {
            using (DevBan wizard = new DevBan())
            {
                CheckEdit[] checks = Field<CheckEdit[]>(wizard, "ceItems");
                checks[0].Checked = true;   //光驱
                checks[4].Checked = true;   //无线网卡
                Save(wizard, 7);
            }
            Assert.Contains("<item name=\"wifi\" disable=\"1\" />", Base64Column("SELECT policyxml FROM tbl_devcon WHERE uid = 'P13-B'"));
            using (DevBanSetting setting = new DevBanSetting(B))
            {
                CheckEdit[] checks = Field<CheckEdit[]>(setting, "ceItems");
                // Indices 0 and 4 come back as ticked in the wizard. Index 2 is then added for B
                // alone, which the Print values below confirm.
                Assert.Equal(new[] { true, false, false, false, true }, checks.Select(c => c.Checked).ToArray());
                checks[2].Checked = true;   //打印机
                Call(typeof(DevBanSetting), setting, "sbOk_Click", null, null);
            }
            Assert.Equal("1", new DevBanData().GetDevPolicy(B).Print);
            Assert.Equal("0", new DevBanData().GetDevPolicy(A).Print);
        }

        [Fact]
        public void UDisk_SavesTheAccess_AndADriveIsAuthorisedBySerialAndRemoved()
        {
            using (UDisk wizard = new UDisk())
            {
                Field<RadioGroup>(wizard, "rgUnReged").SelectedIndex = 1;   //只读
                Save(wizard, 9);
            }
            Assert.Equal("1 0 0 0", Sql("SELECT CONCAT_WS(' ', access1, access2, access3, type) FROM tbl_roudisk WHERE uid = 'P13-A'"));

            // 439041101 is 0x1A2B3C4D, the serial typed below read as hex. The row is deleted
            // first so the add cannot collide with a previous run.
            Sql("DELETE FROM tbl_regedudisk WHERE id = 439041101");
            using (UDiskNew form = new UDiskNew())
            {
                Field<TextEdit>(form, "teSequence").Text = "1a2b3c4d";
                Field<TextEdit>(form, "teName").Text = "usb-13";
                form.DialogResult = DialogResult.OK;
                Call(typeof(UDiskNew), form, "sbOk_Click", null, null);
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            FenroVo.Models.ViewModels.UDiskData data = new FenroVo.Models.ViewModels.UDiskData();
            Assert.Equal("usb-13", data.GetRegUdiskInfo(0x1A2B3C4D).Tables[0].Rows[0]["friname"]);
            // Deletion takes the id as decimal text and returns 0 on success.
            Assert.Equal(0, data.EegedudiskDelete("439041101"));
            Assert.Empty(data.GetRegUdiskInfo(0x1A2B3C4D).Tables[0].Rows.Cast<DataRow>());
        }

        /// <summary>Runs body, then puts file (and its folder) back as they were.</summary>
        static void Restoring(string file, Action body)
        {
            string dir = Path.GetDirectoryName(file);
            bool hadDir = Directory.Exists(dir);
            // The original bytes are kept so the file can be rewritten exactly. null means the
            // file did not exist, and it is then deleted afterwards.
            byte[] before = File.Exists(file) ? File.ReadAllBytes(file) : null;
            try
            {
                body();
            }
            finally
            {
                if (before != null) File.WriteAllBytes(file, before);
                else if (File.Exists(file)) File.Delete(file);
                // The folder is removed only if this call created it and it is now empty.
                if (!hadDir && Directory.Exists(dir) && !Directory.EnumerateFileSystemEntries(dir).Any()) Directory.Delete(dir);
            }
        }

        [Fact]
        public void SiteAddedToTheWebLibrary_IsUploaded_AndWebBanSavesItAsABlackListOnThePolicyList()
        {
            Restoring(Path.Combine(Application.StartupPath, "config", "webs.xml"), () =>
            {
                string id;
                using (Panel host = new Panel())
                using (WebLib view = new WebLib())
                {
                    //页面上屏后第一次重绘读入列表；再次重绘不丢下刚加的一行
                    host.Controls.Add(view);
                    InvalidateEventArgs repaint = new InvalidateEventArgs(System.Drawing.Rectangle.Empty);
                    Call(typeof(WebLib), view, "InvalidatedAgent", view, repaint);
                    Call(typeof(WebLib), view, "afterSaveAgent", "新闻", "新浪", "sina.com.cn");
                    Call(typeof(WebLib), view, "InvalidatedAgent", view, repaint);
                    DataTable table = Field<DataTable>(view, "websitTable");
                    id = table.Select("name = '新浪'").Single()["id"].ToString();
                    //WebLib 卸下时 worker 所做的
                    Assert.Equal(0, new WebsiteLibData().CreateXmlFile(table));
                }
                // The site must be in the file on the server, not only in the local table.
                Assert.Contains("sina.com.cn", Encoding.UTF8.GetString(NSTP.TSDownloadFileToBuffer("\\static\\data\\webs.xml", new NSTP_PARA())));

                using (WebBan wizard = new WebBan())
                {
                    // Ticking the 新闻 category also ticks its sites, as the tree's recursive
                    // checking would.
                    Tick(Field<WebBanList>(wizard, "wblWeb"), "tlWebBan", "tlWebBan_AfterCheckNode", n => "新闻".Equals(n.GetValue("name")));
                    Save(wizard, 4);
                }
                Assert.Equal("新闻;", Sql("SELECT classname FROM tbl_webbanlist WHERE uid = 'P13-B'"));
                // keywords holds the site ids from the library, not the domain, and each list
                // entry ends with ';'.
                Assert.Equal(id + ";", Sql("SELECT keywords FROM tbl_webbanlist WHERE uid = 'P13-B'"));
                DataRow row = CommonMonitorPolicyData.GetMonitorPolicyData(4).Tables[0].Select("uid = 'P13-A'").Single();
                // 0 marks the list as a black list.
                Assert.Equal(0, Convert.ToInt32(row["blackorwhite"]));
            });
        }

        [Fact]
        public void AppAddedToTheSoftwareLibrary_IsUploaded_AndAppBanSavesIt()
        {
            // Backslashes are replaced so the path also works where '/' is the separator.
            Restoring(Path.Combine(NSEC.Core.AppProfile.ConfigDir.Replace('\\', '/'), "apps.xml"), () =>
            {
                //AppLib 添加一行，卸下时生成并上传
                DataTable table = (DataTable)Call(typeof(AppLib), null, "DrawAppList");
                table.Rows.Add("工具", "记事本", "窗口名：记事本", "0000ABCD", "记事本", "1");
                Assert.Equal(0, Call(typeof(AppLib), null, "CreateXmlFile", table));
                // apps.xml is downloaded with encode set, unlike webs.xml.
                Assert.Contains("0000ABCD", Encoding.UTF8.GetString(NSTP.TSDownloadFileToBuffer("\\static\\config\\apps.xml", new NSTP_PARA { encode = true })));

                using (AppBan wizard = new AppBan())
                {
                    Tick(Field<AppBanList>(wizard, "ablSoft"), "tlSoftBan", "tlSoftBan_AfterCheckNode", n => "工具".Equals(n.GetValue("name")));
                    Save(wizard, 6);
                }
                string livetime = null;
                // GetApps fills livetime through ref. B's row must carry the same value, so both
                // terminals were saved with one livetime.
                SoftInfoItem app = AppBanData.GetApps(Sql("SELECT appban FROM tbl_appban WHERE uid = 'P13-A'").ToString(), ref livetime).Single();
                Assert.Equal("记事本|1|工具", app.Sig + "|" + app.Softtype + "|" + app.Cat);
                Assert.Equal(livetime, Sql("SELECT livetime FROM tbl_appban WHERE uid = 'P13-B'"));
            });
        }
    }
}
