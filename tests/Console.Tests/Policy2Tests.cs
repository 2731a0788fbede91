using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using FenroVo;
using FenroVo.Views.PolicySetting;
using Firewalls;
using MySql.Data.MySqlClient;
using NSEC.Core.Models.Common;
using NSEC.Core.Models.Custom;
using NSEC.Core.Models.Organization;
using NSEC.Core.Util;
using Xunit;

namespace Console.Tests
{
    /// <summary>The policy-2 list page and one of its editors (the firewall) against tbl_policy2.</summary>
    [Collection("db")]
    public class Policy2Tests : IDisposable
    {
        /// <summary>
        /// xunit creates an instance for each test, so this runs after every test. It deletes only
        /// the names these tests insert.
        /// </summary>
        public void Dispose()
        {
            Sql("DELETE FROM tbl_policy2 WHERE policy_id IN (36, 35) AND name IN ('fw-a', 'fw-b', 'ipsec', 'old', 'new')");
        }

        /// <summary>
        /// Pressing a button with this tag must list policy 36 only; the policy 35 row inserted
        /// below must not appear.
        /// </summary>
        const string FirewallButton = "79797872-76B7-42DF-9EBB-B86D9AFF8C5B";

        static Policy2Tests()
        {
            TestEnv.Start();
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

        static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// All computer policies of one kind, keyed by Id, as the forms take them.
        /// </summary>
        static Hashtable All(int policyId)
        {
            Hashtable ht = new Hashtable();
            foreach (Policy2Datas p in CommonMonitorPolicyData.GetPolicy2Infos(policyId, UserType.Computer))
            {
                ht[p.Id] = p;
            }
            return ht;
        }

        [Fact]
        public void ListPage_ShowsThePoliciesOfThePressedButton()
        {
            // Per the assert, 'u1;u2;' shows as "2 个终端" and '*' as 所有终端; state 1 shows 启用 and 0
            // shows 停用. The rows are sorted because their order is not asserted.
            Sql("DELETE FROM tbl_policy2 WHERE policy_id IN (36, 35);" +
                "INSERT INTO tbl_policy2 (policy_id, name, state, uids, update_date, additional) VALUES " +
                "(36, 'fw-a', 1, 'u1;u2;', NOW(), ''), (36, 'fw-b', 0, '*', NOW(), ''), (35, 'ipsec', 1, 'u3;', NOW(), '')");
            WindowLayout.panel = new PanelControl();
            BarButtonItem button = new BarButtonItem { Tag = new BarButtonItemTagObject(FirewallButton) };

            ControllerCH.GetInstance().ButtonDown(button, typeof(Policy2List));

            Policy2List page = Assert.IsType<Policy2List>(WindowLayout.panel.Controls[0]);
            DataTable dt = (DataTable)((GridControl)Field(page, "gcPolicy")).DataSource;
            Assert.Equal(new[] { "fw-a|启用|2 个终端", "fw-b|停用|所有终端" },
                dt.Rows.Cast<DataRow>().Select(r => r["name"] + "|" + r["stateDes"] + "|" + r["terminals"]).OrderBy(s => s));
        }

        [Fact]
        public void FirewallForm_NewTakesItsTerminalsFromTheOtherPolicies_EditKeepsTheRules()
        {
            Sql("DELETE FROM tbl_policy2 WHERE policy_id = 36;" +
                "INSERT INTO tbl_policy2 (policy_id, name, state, uids, update_date, additional) VALUES (36, 'old', 1, 't1;t2;', NOW(), '')");
            MethodInfo ok = typeof(FirewallForm).GetMethod("sbOk_Click", BindingFlags.NonPublic | BindingFlags.Instance);

            // The new policy takes t2 away from 'old', which keeps only "t1;". Each terminal ends
            // up in one policy of this kind.
            using (FirewallForm form = new FirewallForm(All(36), null))
            {
                ((TextEdit)Field(form, "teName")).Text = "new";
                ((List<UserConBasic>)Field(form, "_userConBasic")).Add(new UserConBasic("t2", "user2", "dept"));
                ((List<TactisInfo>)Field(form, "tactisDatas")).Add(new TactisInfo { Name = "web", Type = "PORT", Expression = "80" });
                ok.Invoke(form, new object[] { null, EventArgs.Empty });
            }
            List<Policy2Datas> saved = CommonMonitorPolicyData.GetPolicy2Infos(36, UserType.Computer);
            Assert.Equal("t1;", saved.Single(p => p.Name == "old").Uid);
            Policy2Datas created = saved.Single(p => p.Name == "new");
            Assert.Equal("t2;", created.Uid);
            Assert.Equal(1, created.State);

            using (FirewallForm form = new FirewallForm(All(36), created))
            {
                // The rules are read only after Show. The first rule is then displayed as 端口 and
                // TCP.
                form.Show();
                List<TactisInfo> rules = (List<TactisInfo>)Field(form, "tactisDatas");
                Assert.Equal("80|端口|TCP", string.Join(";", rules.Select(r => r.Expression + "|" + r.FwFunction + "|" + r.FwConnect)));
                rules.Add(new TactisInfo { Name = "app", Type = "PROCESS", Expression = "a.exe", Action = "BLOCK" });
                ok.Invoke(form, new object[] { null, EventArgs.Empty });
            }
            Policy2Datas edited = CommonMonitorPolicyData.GetPolicy2Infos(36, UserType.Computer).Single(p => p.Id == created.Id);
            Assert.Equal("t2;", edited.Uid);
            // The first rule was added without Action and is saved as ALLOW. Editing keeps it and
            // appends the new rule.
            Assert.Equal(new[] { "web|PORT|80|ALLOW", "app|PROCESS|a.exe|BLOCK" },
                TacticsData.GeTactisData(edited.Additional).Select(r => r.Name + "|" + r.Type + "|" + r.Expression + "|" + r.Action));
        }

        [Fact]
        public void IPSecForm_EditOfAPolicyWhoseTerminalsAreGone_IsSaved()
        {
            string before = IPSecInfo.CreateXml(new IPSecData { Name = "a", File = "p.ipsec", Os = "5.1;", Guid = "g1" });
            Sql("DELETE FROM tbl_policy2 WHERE policy_id = 35;" +
                "INSERT INTO tbl_policy2 (policy_id, name, state, uids, update_date, additional) VALUES (35, 'ipsec', 1, 'gone-1;', NOW(), '" + before + "')");
            Policy2Datas item = CommonMonitorPolicyData.GetPolicy2Infos(35, UserType.Computer).Single(p => p.Name == "ipsec");
            using (IPSecForm form = new IPSecForm(All(35), item))
            {
                ((TextEdit)Field(form, "teIPSec")).Text = "b";
                typeof(IPSecForm).GetMethod("sbOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
            }
            Policy2Datas saved = CommonMonitorPolicyData.GetPolicy2Infos(35, UserType.Computer).Single(p => p.Name == "ipsec");
            Assert.Equal("b", IPSecInfo.GetAdditional(saved.Additional).Name);
        }

        /// <summary>
        /// A port must be 1 to 65535. An IP needs four parts of 0 to 255. An expression needs three
        /// colon-separated parts (process, IP, port), each may be *, and a malformed IP in any part
        /// fails.
        /// </summary>
        [Theory]
        [InlineData(CheckType.Process, "browser.exe", CheckResult.Pass)]
        [InlineData(CheckType.Process, "browser", CheckResult.ProcessNameError)]
        [InlineData(CheckType.Process, "c:\\a\\b.exe", CheckResult.ProcessNameError)]
        [InlineData(CheckType.Port, "8080", CheckResult.Pass)]
        [InlineData(CheckType.Port, "0", CheckResult.PortError)]
        [InlineData(CheckType.Port, "65536", CheckResult.PortError)]
        [InlineData(CheckType.IP, "192.168.0.2", CheckResult.Pass)]
        [InlineData(CheckType.IP, "192.168.0.256", CheckResult.AddressError)]
        [InlineData(CheckType.IP, "192.168.0", CheckResult.AddressError)]
        [InlineData(CheckType.ExPresssion, "browser.exe:192.168.0.2:8080", CheckResult.Pass)]
        [InlineData(CheckType.ExPresssion, "*:*:80", CheckResult.Pass)]
        [InlineData(CheckType.ExPresssion, "browser.exe:80", CheckResult.ExPresssionError)]
        [InlineData(CheckType.ExPresssion, "*:1.2.3:*", CheckResult.ExPresssionError)]
        public void FwRuleCheck_ChecksEachRuleType(CheckType type, string text, CheckResult expected)
        {
            Assert.Equal(expected, FwRuleCheck.Check(type, text));
        }
    }
}
