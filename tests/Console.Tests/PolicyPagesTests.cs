using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using FenroVo;
using FenroVo.Views.CommonControls;
using FenroVo.Views.Wizards;
using HyperServer.PO;
using MySql.Data.MySqlClient;
using NSEC.Controls;
using NSEC.Controls.Views;
using NSEC.Core.Models.Organization;
using NSEC.Core.Services;
using NSEC.Core.Util;
using Xunit;

namespace Console.Tests
{
    /// <summary>
    /// The policy pages (CommonPolicy), their add dialogs and the terminal picker, against the database of
    /// scripts/db.sh and the in-process server; terminals C-p1 (dept 9401) and C-p2 (dept 9402).
    /// </summary>
    [Collection("db")]
    public class PolicyPagesTests : IDisposable
    {
        public void Dispose()
        {
            // LIKE 'C-p_' matches "C-p" plus exactly one character, so these deletes reach C-p1
            // and C-p2 and nothing else the seed did not insert.
            Sql("DELETE FROM tbl_dept WHERE id IN ('9401', '9402'); DELETE FROM tbl_computer WHERE uid LIKE 'C-p_'; DELETE FROM tbl_policy WHERE uid LIKE 'C-p_';" +
                "DELETE FROM tbl_screcord WHERE uid LIKE 'C-p_'; DELETE FROM tbl_session WHERE uid LIKE 'C-p_'");
        }

        static PolicyPagesTests()
        {
            TestEnv.Start();
        }

        /// <summary>
        /// ExecuteScalar returns the first column of the first row. MySQL returns COUNT(*) as a
        /// long, which is why the counts below are compared with 0L, 1L and 2L.
        /// </summary>
        static object Sql(string sql)
        {
            using (MySqlConnection conn = DataCon.GetConnection())
            using (MySqlCommand cmd = new MySqlCommand(sql, conn))
            {
                conn.Open();
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Walks up the base types because GetField with NonPublic does not return private fields
        /// declared on a base class.
        /// </summary>
        static T Field<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (f != null)
                {
                    return (T)f.GetValue(o);
                }
            }
            throw new MissingFieldException(name);
        }

        static void Seed(string policies)
        {
            Sql("DELETE FROM tbl_dept WHERE id IN ('9401', '9402'); INSERT INTO tbl_dept (id, parent, dept_name) VALUES ('9401', '0', 'pol-a'), ('9402', '0', 'pol-b')");
            Sql("DELETE FROM tbl_computer WHERE uid LIKE 'C-p_'; INSERT INTO tbl_computer (uid, user_name, dept, mark, ip, version, additional) VALUES ('C-p1', 'pc-p1', '9401', 128, '127.0.0.1', '1', ''), ('C-p2', 'pc-p2', '9402', 128, '127.0.0.1', '1', '')");
            // The text of policies is appended directly after the last DELETE, so a caller passes
            // either "" or text starting with "; ".
            Sql("DELETE FROM tbl_policy WHERE uid LIKE 'C-p_'; DELETE FROM tbl_screcord WHERE uid LIKE 'C-p_'" + policies);
            // the console's terminal cache lives 5 s
            for (int i = 0; i < 60 && TerminalPool.GetInstance().GetComputer("C-p2") == null; i++)
            {
                // At most 60 waits of 100 ms, so about 6 s, which outlasts the 5 s cache. The loop
                // gives up silently, so a terminal that never appears only shows up later as a
                // failed assertion.
                Thread.Sleep(100);
            }
        }

        /// <summary>Answers the next modal dialog (a confirmation) with the given result.</summary>
        static void Answer(Form host, DialogResult result)
        {
            // A WinForms timer ticks on the UI thread, and the modal loop of the dialog keeps
            // pumping its ticks. It must therefore be started before the click that opens the
            // dialog, because that click does not return until the dialog closes.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The host is excluded so the test's own form is never answered. Only a visible
                // modal form counts.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != host && f.Visible && f.Modal);
                if (dialog != null)
                {
                    // Stopped on the first answer, so one call answers exactly one dialog.
                    timer.Stop();
                    dialog.DialogResult = result;
                }
            };
            timer.Start();
        }

        [Fact]
        public void Page_ListsThePolicysTerminals_AndDeleteRemovesTheCheckedRowAndNotifiesTheServer()
        {
            // Both terminals hold policy 13, so the delete can be shown to remove only the
            // selected terminal's row.
            Seed("; INSERT INTO tbl_policy (policy_id, uid, update_date, additional) VALUES (13, 'C-p1', NOW(), ''), (13, 'C-p2', NOW(), '')");
            ClientSession session = new ClientSession { uid = "C-p1" };
            // The session pool is reached by name and reflection. Registering a session for C-p1
            // lets the assertion on session.mark see that the server was notified.
            Type pool = typeof(ClientSession).Assembly.GetType("HyperServer.Service.Others.ClientSessionPool");
            object instance = pool.GetMethod("GetInstance").Invoke(null, null);
            pool.GetMethod("UpdateSession").Invoke(instance, new object[] { session });

            using (Form main = new Form())
            {
                // WindowLayout.panel is static, so this assignment outlives the test. It is set,
                // and the form shown, before ButtonDown opens the page.
                WindowLayout.panel = new PanelControl { Dock = DockStyle.Fill };
                main.Controls.Add(WindowLayout.panel);
                main.Show();
                // 屏幕监控
                ControllerCH.GetInstance().ButtonDown(new BarButtonItem { Tag = new BarButtonItemTagObject("4C094E71-2504-3862-DCD4-CF6C10DE7754") }, typeof(CommonPolicy));
                CommonPolicy page = (CommonPolicy)ControllerCH.GetInstance().GetContentView(typeof(CommonPolicy)).View;
                GridView gv = Field<GridView>(page, "gvWebMonitorPolicy");
                List<string> uids = Enumerable.Range(0, gv.DataRowCount).Select(i => gv.GetRowCellValue(i, "uid").ToString()).ToList();
                Assert.Contains("C-p1", uids);
                Assert.Contains("C-p2", uids);
                // Delete stays disabled until a row is selected.
                Assert.False(Field<SimpleButton>(page, "sbDelete").Enabled);

                gv.SelectRow(uids.IndexOf("C-p1"));
                Assert.True(Field<SimpleButton>(page, "sbDelete").Enabled);
                Answer(main, DialogResult.OK);
                Field<SimpleButton>(page, "sbDelete").PerformClick();

                Assert.Equal(0L, Sql("SELECT COUNT(*) FROM tbl_policy WHERE policy_id = 13 AND uid = 'C-p1'"));
                Assert.Equal(1L, Sql("SELECT COUNT(*) FROM tbl_policy WHERE policy_id = 13 AND uid = 'C-p2'"));
                Assert.DoesNotContain("C-p1", Enumerable.Range(0, gv.DataRowCount).Select(i => gv.GetRowCellValue(i, "uid").ToString()));
                Assert.NotEqual(0, session.mark);
                // Clears the controller's cached view, so a later test that opens CommonPolicy
                // gets a new page rather than this one, whose form is disposed when the using
                // ends.
                ControllerCH.GetInstance().GetContentView(typeof(CommonPolicy)).View = null;
            }
        }

        [Fact]
        public void AddDialog_RefusesNoTerminal_ThenSavesThePolicyAndItsRecordingRule()
        {
            Seed("");
            using (SCRecord dialog = new SCRecord())
            {
                dialog.Show();
                SimpleButton ok = Field<SimpleButton>(dialog, "sbOk");
                ok.PerformClick();
                // With no terminal chosen, the click leaves DialogResult at None and writes no
                // policy row.
                Assert.Equal(DialogResult.None, dialog.DialogResult);
                Assert.Equal(0L, Sql("SELECT COUNT(*) FROM tbl_policy WHERE uid LIKE 'C-p_'"));

                Field<List<UserConBasic>>(dialog, "userConBasic").AddRange(new[] { new UserConBasic("C-p1", "pc-p1", "pol-a"), new UserConBasic("C-p2", "pc-p2", "pol-b") });
                Field<RadioGroup>(dialog, "rgType").EditValue = 1;
                // Armed before the click, because PerformClick blocks while the confirmation is
                // open.
                Answer(dialog, DialogResult.OK);
                ok.PerformClick();
                // only the listed programs: the list may not be empty
                Assert.Equal(DialogResult.None, dialog.DialogResult);

                Field<MemoEdit>(dialog, "meProcess").Text = "qq.exe";
                ok.PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.Equal(2L, Sql("SELECT COUNT(*) FROM tbl_policy WHERE policy_id = 8 AND uid LIKE 'C-p_'"));
                // qa and SPF are not set by this test, so 1 and 10 are the values the dialog saves
                // on its own.
                Assert.Equal("qq.exe", Sql("SELECT process FROM tbl_screcord WHERE uid = 'C-p2' AND type = 1 AND qa = 1 AND SPF = 10"));
            }
        }

        [Fact]
        public void Picker_ShowsTheTerminalsUnderTheirDepartments_AndReturnsTheCheckedOnes()
        {
            Seed("");
            List<UserConBasic> users = new List<UserConBasic> { new UserConBasic("C-p1", "pc-p1", "pol-a") };
            // The list is passed by ref and written back by sbOk_Click. C-p1 is in it beforehand,
            // so it must appear already checked.
            using (UserPolicyForm picker = new UserPolicyForm(ref users))
            {
                TreeList tree = Field<TreeList>(Field<UserTreelist>(picker, "utlUser"), "tlUser");
                // Top-level nodes are departments, matched by name. Single fails if another
                // department is also named pol-a or pol-b.
                TreeListNode a = tree.Nodes.Single(n => (string)n.GetValue("Name") == "pol-a");
                TreeListNode b = tree.Nodes.Single(n => (string)n.GetValue("Name") == "pol-b");
                Assert.Equal("pc-p1", a.Nodes.Single().GetValue("Name"));
                Assert.True(a.Nodes.Single().Checked);
                Assert.False(b.Nodes.Single().Checked);

                b.Nodes.Single().Checked = true;
                typeof(UserPolicyForm).GetMethod("sbOk_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(picker, new object[] { null, null });
            }
            // Sorted first, because the picker's result order is not asserted.
            Assert.Equal(new[] { "C-p1", "C-p2" }, users.Select(u => u.Uid).OrderBy(u => u));

            // a terminal held by another policy is not offered, unless it is already chosen here
            using (UserPolicyForm picker = new UserPolicyForm(ref users, new List<string> { "C-p2" }))
            {
                Assert.Equal(2, Field<UserTreelist>(picker, "utlUser").GetCheckedUsers().Count(t => t.uid.StartsWith("C-p")));
            }
            users.RemoveAll(u => u.Uid == "C-p2");
            // Once C-p2 is no longer chosen here it is hidden. pol-b holds no other terminal, so
            // its department node disappears as well.
            using (UserPolicyForm picker = new UserPolicyForm(ref users, new List<string> { "C-p2" }))
            {
                TreeList tree = Field<TreeList>(Field<UserTreelist>(picker, "utlUser"), "tlUser");
                Assert.DoesNotContain(tree.Nodes, n => (string)n.GetValue("Name") == "pol-b");
            }
        }
    }
}
