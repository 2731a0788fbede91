using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenroVo.Models.ViewModels;

namespace FenroVo.Views.Wizards
{
    /// <summary>
    /// 新建应用程序访问监控策略（策略种类 5）：禁止终端使用的系统程序，保存到 tbl_gpolicy
    /// </summary>
    public class GroupPolicy : PolicyWizard
    {
        private CheckEdit[] ceItems;

        public GroupPolicy()
            : base(NSEC.Core.Models.PolicyId.GROUPPOLICY, "应用程序访问监控")
        {
            ceItems = CreateItems(pcSetting);
            // Taller than DevBan because seven items need a fourth row.
            this.ClientSize = new Size(460, 290);
        }

        protected override int SaveSetting(List<string> uids)
        {
            // gpolicyInfo takes terminals as a table with a single UID column, one row per
            // terminal.
            DataTable userTable = new DataTable();
            userTable.Columns.Add("UID");
            foreach (string uid in uids)
            {
                userTable.Rows.Add(uid);
            }
            return GroupPolicyData.gpolicyInfo(userTable, GroupPolicyData.CreateXml(GetSettings(ceItems)));
        }

        /// <summary>
        /// 系统程序的勾选框（Tag 为 GroupPolicyData 的程序名），放在 parent 中
        /// </summary>
        internal static CheckEdit[] CreateItems(Control parent)
        {
            // Column 0 becomes the Tag, which is the key in GetSettings and in
            // GroupPolicySetting's lookup; names must be distinct, or Hashtable.Add throws.
            string[,] items = {
                { GroupPolicyData.taskmgr, "任务管理器" }, { GroupPolicyData.regedit, "注册表编辑器" },
                { GroupPolicyData.cmd, "命令行" }, { GroupPolicyData.panel, "控制面板" },
                { GroupPolicyData.setup, "安装程序" }, { GroupPolicyData.share, "共享管理器" },
                { GroupPolicyData.editor, "管理控制台" } };
            LabelControl lcNote = new LabelControl();
            lcNote.Location = new Point(24, 4);
            lcNote.Text = "禁止终端使用以下系统程序：";
            parent.Controls.Add(lcNote);
            CheckEdit[] checks = new CheckEdit[items.GetLength(0)];
            for (int i = 0; i < checks.Length; i++)
            {
                checks[i] = new CheckEdit();
                checks[i].Name = "ce" + items[i, 0];
                checks[i].Tag = items[i, 0];
                checks[i].Properties.Caption = items[i, 1];
                // Seven items fill four rows; the last (i=6) sits at x=44, y=32+3*30=122.
                checks[i].Location = new Point(44 + i % 2 * 180, 32 + i / 2 * 30);
                checks[i].Size = new Size(170, 22);
                parent.Controls.Add(checks[i]);
            }
            return checks;
        }

        /// <summary>
        /// 程序名 → 状态（1 禁止，0 允许）
        /// </summary>
        internal static Hashtable GetSettings(CheckEdit[] checks)
        {
            Hashtable settings = new Hashtable();
            foreach (CheckEdit check in checks)
            {
                // Stored as a boxed short; GroupPolicySetting unboxes with (short), so storing an
                // int would throw InvalidCastException there.
                settings.Add(check.Tag, (short)(check.Checked ? 1 : 0));
            }
            return settings;
        }
    }
}
