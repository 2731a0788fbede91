/*
 * Edits one monitoring policy: whether it is on, which terminals it covers, and whether and when
 * to block. Load reads the policy row, fills the blocking options from its additional field
 * through UnConnectionInfo, and rebuilds the terminal selection from the stored uid string, where
 * "*" means every terminal in TerminalPool. The selection lives in userConBasic, which the picker
 * dialog edits, while newUids holds the terminals to notify. On OK, sbOk_Click turns the selection
 * back into a uid string and the options into additional text, writes them with UpdatePolicy, and
 * on a 0 result pushes a notification to newUids.
 */
using DevExpress.XtraEditors.Controls;
using NSEC.Core.Models.Common;
using NSEC.Core.Models.NetManagement;
using NSEC.Core.Models.Operations;
using NSEC.Core.Models.Organization;
using NSEC.Core.Services;
using NSEC.Controls.Views;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NSEC.Core.PO;
using DevExpress.XtraEditors;

namespace FenroVo.Views.PolicySetting
{
    /// <summary>
    /// A fixed-size modal dialog with no minimize or maximize box, centred on its parent and kept
    /// out of the taskbar.
    /// </summary>
    public class UnauthedConnectionMonForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The current selection. UserSelectForm edits it in place through ref.
        /// </summary>
        List<UserConBasic> userConBasic = new List<UserConBasic>();
        /// <summary>
        /// The uids loaded from the saved policy, plus any added on save. This list is the
        /// notification target.
        /// </summary>
        readonly List<string> newUids = new List<string>();
        /// <summary>
        /// Monitoring state as it was at load. sbOk_Click compares the toggle against it to tell a
        /// switch-off apart from a policy that was already off.
        /// </summary>
        private bool isOpenMon;
        /// <summary>
        /// Identifies the policy row that Load reads and sbOk_Click writes.
        /// </summary>
        private const int policyId = 34;

        private SimpleButton sbOk;
        private ToggleSwitch tsIsOpenMon;
        private PanelControl pcHeader;
        private Splitter splitter1;
        private LabelControl lcNote;
        private NSEC.Controls.SelfLink slSelectUser;
        private RadioGroup rgBan;
        private CheckEdit ceBan;
        private System.ComponentModel.IContainer components = null;

        public UnauthedConnectionMonForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Options and terminals are filled before the toggle handler runs, so its final call sees
        /// the loaded ceBan value when it sets rgBan.Enabled.
        /// </summary>
        private void UnauthedConnectionMonForm_Load(object sender, EventArgs e)
        {

            // If the policy has no row, it loads as off, with no terminals and default blocking
            // options.
            DataTable dtSoftSetting = CommonMonitorPolicyData.GetPolicy2Datas(policyId);
            string uids = dtSoftSetting.Rows.Count > 0 ? dtSoftSetting.Rows[0]["uids"].ToString() : string.Empty;
            // Any nonzero state reads as on. For example, 1 gives true and 0 gives false.
            int state = dtSoftSetting.Rows.Count > 0 ? Convert.ToInt16(dtSoftSetting.Rows[0]["state"]) : 0;
            string additional = dtSoftSetting.Rows.Count > 0 ? dtSoftSetting.Rows[0]["additional"].ToString() : string.Empty;
            tsIsOpenMon.IsOn = isOpenMon = Convert.ToBoolean(state);
            SetAdditional(additional);
            SetUser(uids);
            // Syncs the visibility and enablement of the dependent controls with the loaded state.
            tsIsOpenMon_Toggled(null, null);             
        }

        /// <summary>
        /// An empty string leaves the designer defaults, with ceBan unchecked ("1") and rgBan on
        /// item 1.
        /// </summary>
        private void SetAdditional(string additional)
        {
            if (!string.IsNullOrEmpty(additional))
            {
                var alarmInfo=UnConnectionInfo.GetAlarms(additional);
                ceBan.EditValue = alarmInfo.Allow;
                rgBan.EditValue = alarmInfo.Type;
            }
        }

        /// <summary>
        /// Fills userConBasic and newUids together, so both lists start with the same uids. For
        /// example, "a;b;" with only a still in the pool gives one entry and a label counting one
        /// terminal.
        /// </summary>
        private void SetUser(string uidRec)
        {
            if (!string.IsNullOrEmpty(uidRec))
            {
                // "*" takes every terminal in the pool at load time, not a stored list.
                if (uidRec.Equals("*"))
                {
                    slSelectUser.Text = "所有终端";
                    foreach (Terminal terminal in TerminalPool.GetInstance().GetNisComputers())
                    {
                        userConBasic.Add(new UserConBasic(terminal.uid, terminal.userName, terminal.deptName, terminal.ip));
                        newUids.Add(terminal.uid);
                    }
                }
                else
                {
                    // Entries are ';'-terminated, so an empty trailing entry is skipped. Uids that
                    // are no longer in the terminal pool are dropped.
                    string[] uidArr = uidRec.Split(';');
                    foreach (string uid in uidArr)
                    {
                        if (!string.IsNullOrEmpty(uid))
                        {
                            var terminal = TerminalPool.GetInstance().GetComputer(uid);
                            if (terminal != null)
                            {

                                userConBasic.Add(new UserConBasic(uid, terminal.userName, terminal.deptName,terminal.ip));
                                newUids.Add(uid);
                            }
                        }
                    }
                    // With no valid terminals left, the link keeps its default "please select"
                    // text.
                    if (userConBasic.Count > 0)
                    {
                        slSelectUser.Text = string.Format("已选择 {0} 个终端", userConBasic.Count);
                        slSelectUser.Width = 120;
                    }
                }
            }
        }

        /// <summary>
        /// Load also calls this directly with null arguments, so it must not use sender or e.
        /// </summary>
        private void tsIsOpenMon_Toggled(object sender, EventArgs e)
        {
            if (tsIsOpenMon.IsOn)
            {
                slSelectUser.Visible = true;
                tsIsOpenMon.Properties.Appearance.ForeColor = Color.Green;
                ceBan.Enabled = true;
                // The block mode is editable only while blocking is checked.
                rgBan.Enabled = ceBan.Checked;
            }
            else
            {
                slSelectUser.Visible = false;
                tsIsOpenMon.Properties.Appearance.ForeColor = Color.Red;
                ceBan.Enabled = false;
                rgBan.Enabled = false;
            }
        }

        private void slSelectUser_OpenLink(object sender, OpenLinkEventArgs e)
        {
            // The picker gets userConBasic by ref, so it can change the list or replace it. The
            // label below is rebuilt from whatever the list holds once the dialog returns.
            var frm = new UserPolicyForm(ref userConBasic, UserType.Computer);
            frm.ShowDialog();      // 显示为对话框
            if (userConBasic.Count > 0)
            {
                // Selecting as many terminals as the pool holds is shown as "all". A later save
                // then stores "*".
                if (userConBasic.Count >= TerminalPool.GetInstance().GetNisComputers().Count) //如果计算机个数与总个数相同，显示为所有计算机
                {
                    slSelectUser.Text = "所有终端";
                    slSelectUser.Width = 72;
                }
                else
                {
                    slSelectUser.Text = string.Format("已选择 {0} 个终端", userConBasic.Count);
                    slSelectUser.Width = 120;
                }
            }
            else
            {
                slSelectUser.Text = "请选择终端";
                slSelectUser.Width = 72;
            }

        }


        /// <summary>
        /// ceBan is disabled while monitoring is off, so the user can change it only with the
        /// toggle on.
        /// </summary>
        private void ceBan_CheckedChanged(object sender, EventArgs e)
        {
            rgBan.Enabled = ceBan.Checked;
        }


        private void sbOk_Click(object sender, EventArgs e)
        {
            // When monitoring is off and was already off at load, nothing is saved or pushed. sbOk
            // still carries DialogResult.OK, so the dialog closes.
            if (!tsIsOpenMon.IsOn && tsIsOpenMon.IsOn == isOpenMon) //如果策略为关闭，且改变前后的状态一致，则不做提交
            {
                return;
            }
            // Reached only when monitoring is on, or is being switched off from a loaded on state.
            if (userConBasic.Count <= 0)
            {
                slSelectUser.LinkTick();
                // Resetting DialogResult keeps the dialog open so the user can pick at least one
                // terminal.
                DialogResult = DialogResult.None;
                return;
            }
            string uids = "";
            // When monitoring is being switched off, the saved uids come from newUids, the
            // terminals loaded at open. For example, newUids {a, b} gives "a;b;".
            if (!tsIsOpenMon.IsOn && tsIsOpenMon.IsOn != isOpenMon)
            {
                uids = newUids.Aggregate(uids, (current, uid) => current + string.Format("{0};", uid));
            }
            else
            {
                // Newly selected terminals are merged into newUids without duplicates. Terminals
                // removed from the selection stay in newUids, so the notification reaches both the
                // old and the new set.
                foreach (UserConBasic item in userConBasic.Where(item => !newUids.Contains(item.Uid)))
                {
                    newUids.Add(item.Uid);
                }
                // The saved string follows the current selection. For example, selection {b, c}
                // with newUids {a, b} saves "b;c;", and newUids becomes {a, b, c}.
                uids = userConBasic.Aggregate(uids, (current, item) => current + string.Format("{0};", item.Uid));
            }
            // The "all terminals" label is stored as "*" instead of a list. Load expands "*" back
            // to every current terminal, so terminals added later are covered.
            if (slSelectUser.Text.Equals("所有终端"))
            {
                uids = "*";
            }
            if (newUids.Count > 0)
            {
                // ceBan stores "0" when checked (block) and "1" when unchecked. rgBan holds 1 to
                // block on the attempt and 2 to block once the connection succeeds.
                var unAdditional = new UnConAdditional(ceBan.EditValue.ToString(),Convert.ToInt16(rgBan.EditValue));
                string additional = UnConnectionInfo.CreateXml(unAdditional);
                // The state is saved as 1 for on and 0 for off.
                int result = CommonMonitorPolicyData.UpdatePolicy(policyId, uids, additional, Convert.ToInt16(tsIsOpenMon.IsOn));
                // Clients are notified only when UpdatePolicy returns 0.
                if (result==0)
                {
                    ClientNotify.PushClientNotify(ClientNotify.NOTIFY_CODE.BEHAVIORMON_POLICY, newUids);
                }                       
            }
        }

        /// <summary>
        /// components is not assigned in InitializeComponent, so this step is skipped and only the
        /// base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a bottom panel that holds the toggle, the terminal link and the OK button, with
        /// the note, the block check box and the block mode radio group placed above it. sbOk is
        /// both the AcceptButton and a DialogResult.OK button, so Enter or a click closes the
        /// dialog unless sbOk_Click resets DialogResult.
        /// </summary>
        private void InitializeComponent()
        {
            this.sbOk = new DevExpress.XtraEditors.SimpleButton();
            this.tsIsOpenMon = new DevExpress.XtraEditors.ToggleSwitch();
            this.pcHeader = new DevExpress.XtraEditors.PanelControl();
            this.slSelectUser = new NSEC.Controls.SelfLink();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.lcNote = new DevExpress.XtraEditors.LabelControl();
            this.rgBan = new DevExpress.XtraEditors.RadioGroup();
            this.ceBan = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.tsIsOpenMon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcHeader)).BeginInit();
            this.pcHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.slSelectUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgBan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceBan.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // sbOk
            // 
            this.sbOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sbOk.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbOk.Appearance.Options.UseFont = true;
            this.sbOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.sbOk.Location = new System.Drawing.Point(393, 12);
            this.sbOk.Name = "sbOk";
            this.sbOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.sbOk.Size = new System.Drawing.Size(79, 26);
            this.sbOk.TabIndex = 2;
            this.sbOk.Text = "确定";
            this.sbOk.Click += new System.EventHandler(this.sbOk_Click);
            // 
            // tsIsOpenMon
            // 
            this.tsIsOpenMon.Location = new System.Drawing.Point(17, 12);
            this.tsIsOpenMon.Name = "tsIsOpenMon";
            this.tsIsOpenMon.Properties.AllowFocused = false;
            this.tsIsOpenMon.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsIsOpenMon.Properties.Appearance.Options.UseFont = true;
            this.tsIsOpenMon.Properties.Appearance.Options.UseForeColor = true;
            this.tsIsOpenMon.Properties.OffText = "已关闭";
            this.tsIsOpenMon.Properties.OnText = "已开启";
            this.tsIsOpenMon.Size = new System.Drawing.Size(124, 26);
            this.tsIsOpenMon.TabIndex = 1;
            this.tsIsOpenMon.Toggled += new System.EventHandler(this.tsIsOpenMon_Toggled);
            // 
            // pcHeader
            // 
            this.pcHeader.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcHeader.Controls.Add(this.slSelectUser);
            this.pcHeader.Controls.Add(this.splitter1);
            this.pcHeader.Controls.Add(this.sbOk);
            this.pcHeader.Controls.Add(this.tsIsOpenMon);
            this.pcHeader.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pcHeader.Location = new System.Drawing.Point(0, 199);
            this.pcHeader.Name = "pcHeader";
            this.pcHeader.Size = new System.Drawing.Size(484, 50);
            this.pcHeader.TabIndex = 68;
            // 
            // slSelectUser
            // 
            this.slSelectUser.Cursor = System.Windows.Forms.Cursors.Hand;
            this.slSelectUser.EditValue = "请选择终端";
            this.slSelectUser.Location = new System.Drawing.Point(142, 14);
            this.slSelectUser.Name = "slSelectUser";
            this.slSelectUser.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.slSelectUser.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.slSelectUser.Properties.Appearance.Options.UseFont = true;
            this.slSelectUser.Properties.Appearance.Options.UseForeColor = true;
            this.slSelectUser.Size = new System.Drawing.Size(72, 24);
            this.slSelectUser.TabIndex = 66;
            this.slSelectUser.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.slSelectUser_OpenLink);
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(196)))), ((int)(((byte)(203)))));
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitter1.Cursor = System.Windows.Forms.Cursors.Default;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(484, 1);
            this.splitter1.TabIndex = 0;
            this.splitter1.TabStop = false;
            // 
            // lcNote
            // 
            this.lcNote.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lcNote.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lcNote.Location = new System.Drawing.Point(26, 54);
            this.lcNote.Name = "lcNote";
            this.lcNote.Size = new System.Drawing.Size(432, 17);
            this.lcNote.TabIndex = 72;
            this.lcNote.Text = "通过此策略，系统将会检测并记录非法外联行为，同时也可以阻断非法外联行为。";
            // 
            // rgBan
            // 
            this.rgBan.EditValue = ((short)(1));
            this.rgBan.Location = new System.Drawing.Point(76, 131);
            this.rgBan.Name = "rgBan";
            this.rgBan.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgBan.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rgBan.Properties.Appearance.Options.UseBackColor = true;
            this.rgBan.Properties.Appearance.Options.UseFont = true;
            this.rgBan.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgBan.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((short)(1)), "在终端试图外联时，将其禁止；"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((short)(2)), "在终端外联成功时，将其禁止；")});
            this.rgBan.Size = new System.Drawing.Size(196, 55);
            this.rgBan.TabIndex = 73;
            this.rgBan.Visible = false;
            // 
            // ceBan
            // 
            this.ceBan.EditValue = "1";
            this.ceBan.Location = new System.Drawing.Point(48, 114);
            this.ceBan.Name = "ceBan";
            this.ceBan.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ceBan.Properties.Appearance.Options.UseFont = true;
            this.ceBan.Properties.Caption = "发现非法外联行为时，将其阻断。";
            this.ceBan.Properties.ValueChecked = "0";
            this.ceBan.Properties.ValueUnchecked = "1";
            this.ceBan.Size = new System.Drawing.Size(209, 21);
            this.ceBan.TabIndex = 89;
            this.ceBan.CheckedChanged += new System.EventHandler(this.ceBan_CheckedChanged);
            // 
            // UnauthedConnectionMonForm
            // 
            this.AcceptButton = this.sbOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(484, 249);
            this.Controls.Add(this.ceBan);
            this.Controls.Add(this.rgBan);
            this.Controls.Add(this.lcNote);
            this.Controls.Add(this.pcHeader);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UnauthedConnectionMonForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "非法外联";
            this.Load += new System.EventHandler(this.UnauthedConnectionMonForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tsIsOpenMon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcHeader)).EndInit();
            this.pcHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.slSelectUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgBan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceBan.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
