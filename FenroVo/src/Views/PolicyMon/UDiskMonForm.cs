/*
 * Shows a dialog that creates or edits one UDisk access policy. Two radio groups pick access
 * levels, and a link opens a user picker. The constructor picks the mode from whether a policy is
 * passed. When editing, it loads the state, name, decoded settings and users, and hides the panel
 * that holds the on/off switch and the picker link. The chosen users live in _userConBasic, which
 * InitUsers fills, the picker dialog edits by reference and the OK handler reads. On OK the
 * settings are serialized to XML, then either the existing policy is updated or a new one is saved
 * with the other policies that lost users to it, and those users' clients are notified.
 */
namespace FenroVo.Views.PolicyMon
{
    using DevExpress.XtraEditors;
    using NSEC.Controls;
    using NSEC.Core;
    using NSEC.Core.Models.Common;
    using NSEC.Core.Models.DesktopManagement;
    using NSEC.Core.Models.Operations;
    using NSEC.Core.Models.Organization;
    using NSEC.Core.PO;
    using NSEC.Core.Services;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public class UDiskMonForm : XtraForm
    {
        private const int PolicyId = 9;
        /// <summary>
        /// Holds the working user selection. UserPolicyForm receives it by ref, so after that
        /// dialog it may be a different list instance.
        /// </summary>
        private List<UserConBasic> _userConBasic = new List<UserConBasic>();
        /// <summary>
        /// Maps keys to policies (values that are not Policy2Datas are skipped). It supplies the
        /// user IDs other policies already hold, and on save its entries are edited in place when
        /// they lose users to the new policy.
        /// </summary>
        private readonly Hashtable _htItem;
        /// <summary>
        /// Null means create mode. Otherwise it is the policy being edited, and its Additional is
        /// overwritten on save.
        /// </summary>
        private readonly Policy2Datas _item;
        private IContainer components = null;
        private PanelControl panelControl1;
        private SelfLink slSelectUser;
        private SimpleButton sbOk;
        private ToggleSwitch tsIsOpenMon;
        private Splitter splitter1;
        private LabelControl lcDes;
        private RadioGroup rgReged;
        private LabelControl lcRegistered;
        private RadioGroup rgUnReged;
        private LabelControl lcUnRegistered;
        private PanelControl pcToggle;
        private TextEdit teName;
        private LabelControl labelControl2;

        public UDiskMonForm(Hashtable htitem, Policy2Datas item)
        {
            this.components = null;
            this.InitializeComponent();
            this._htItem = htitem;
            this._item = item;
            // Edit mode: the state and name are fixed, and hiding pcToggle also hides the picker
            // link, so users cannot be changed here.
            if (this._item != null)
            {
                this.pcToggle.Visible = false;
                this.tsIsOpenMon.IsOn = Convert.ToBoolean(item.State);
                this.teName.ReadOnly = true;
                this.teName.Text = item.Name;
                // The stored XML is decoded back into the two radio values, the reverse of
                // UDiskData.CreateXml in sbOk_Click.
                UdiskPolicyInfo info = UDiskData.GetUDiskData(item.Additional);
                this.rgUnReged.EditValue = info.access1;
                this.rgReged.EditValue = info.access2;
                this.InitUsers(this._item.Uid);
            }
            else
            {
                this.pcToggle.Visible = true;
                // Create mode starts with the controls locked until the switch is turned on (see
                // tsIsOpenMon_Toggled).
                this.rgUnReged.Enabled = this.rgReged.Enabled = false;
                this.slSelectUser.Visible = false;
                this.tsIsOpenMon.Properties.Appearance.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Fills _userConBasic from a stored UID string. Null or empty adds nothing, "*" adds every
        /// normal computer, and anything else is read as semicolon-separated IDs.
        /// </summary>
        private void InitUsers(string user)
        {
            if (!string.IsNullOrEmpty(user))
            {
                if (user.Equals("*"))
                {
                    this.slSelectUser.Text = "所有用户";
                    var list = ComputerPool.GetInstance().GetNormalComputers();
                    foreach (var item in list)
                    {
                        this._userConBasic.Add(new UserConBasic(item.uid, item.userName, item.deptName));
                    }
                }
                else
                {
                    // For example "a;b;" splits into "a", "b" and "". The empty piece from the
                    // trailing separator is skipped, and so is any ID with no computer in the
                    // pool.
                    var uidArr = user.Split(new char[] { 
                ';'
            });
                    foreach (var item in uidArr)
                    {
                        if (string.IsNullOrEmpty(item))
                        {
                            continue;
                        }
                        Terminal computer = ComputerPool.GetInstance().GetComputer(item);
                        if (computer == null)
                        {
                            continue;
                        }
                        this._userConBasic.Add(new UserConBasic(item, computer.userName, computer.deptName));
                    }
                }
            }
        }

        private void tsIsOpenMon_Toggled(object sender, EventArgs e)
        {
            if (this.tsIsOpenMon.IsOn)
            {
                this.rgUnReged.Enabled = this.rgReged.Enabled = true;
                this.slSelectUser.Visible = true;
                this.tsIsOpenMon.Properties.Appearance.ForeColor = Color.Green;
            }
            else
            {
                this.rgUnReged.Enabled = this.rgReged.Enabled = false;
                this.slSelectUser.Visible = false;
                this.tsIsOpenMon.Properties.Appearance.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Collects every UID held by the policies in _htItem, so the picker can tell which users
        /// are already assigned. It then relabels the link from the resulting selection.
        /// </summary>
        private void slSelectUser_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            List<string> selectedUid = new List<string>();
            foreach (DictionaryEntry de in this._htItem)
            {
                Policy2Datas data = de.Value as Policy2Datas;
                if (data != null)
                {
                    selectedUid.AddRange(data.UidList);
                }
            }
            var fm = new NSEC.Controls.Views.UserPolicyForm(ref this._userConBasic, selectedUid);
            fm.ShowDialog();
            if (this._userConBasic.Count > 0)
            {
                // If the selection covers as many users as there are normal computers, it is shown
                // as the all-users text. sbOk_Click later tests that same text to store "*".
                if (this._userConBasic.Count >= ComputerPool.GetInstance().GetNormalComputers().Count)
                {
                    this.slSelectUser.Text = "所有用户";
                    // 0x48 is 72, the designer width of the link.
                    this.slSelectUser.Width = 0x48;
                }
                else
                {
                    this.slSelectUser.Text = string.Format("已选择 {0} 个用户", this._userConBasic.Count);
                    this.slSelectUser.Width = 120;
                }
            }
            else
            {
                this.slSelectUser.Text = "请选择用户";
                this.slSelectUser.Width = 0x48;
            }
        }

        private void sbOk_Click(object sender, EventArgs e)
        {
            // With no policy being edited and the switch off, nothing is saved. The button's
            // DialogResult still closes the form.
            if ((this._item != null) || this.tsIsOpenMon.IsOn)
            {
                List<string> uidList = Enumerable.ToList<string>(Enumerable.Select(this._userConBasic, basic => basic.Uid));
                UdiskPolicyInfo info = new UdiskPolicyInfo
                {
                    access1 = Convert.ToInt16(this.rgUnReged.EditValue),
                    access2 = Convert.ToInt16(this.rgReged.EditValue),
                    access3 = Convert.ToInt16(this.rgReged.EditValue),
                    type = 0
                };
                string additional = UDiskData.CreateXml(info);
                int retValue = 0;
                // An edit writes only when the serialized settings differ. Otherwise retValue
                // stays 0 and no notification is sent.
                if (this._item != null)
                {
                    if (!this._item.Additional.Equals(additional))
                    {
                        this._item.Additional = additional;
                        retValue = CommonMonitorPolicyData.Policy2_UpdateById(this._item);
                    }
                }
                else
                {
                    // A new policy needs users. LinkTick signals the link, and setting
                    // DialogResult to None keeps the dialog open.
                    if (this._userConBasic.Count <= 0)
                    {
                        this.slSelectUser.LinkTick();
                        base.DialogResult = DialogResult.None;
                        return;
                    }
                    Hashtable htitem = new Hashtable();
                    string uids = string.Empty;
                    // Comparing the label text ties this branch to the text set by InitUsers and
                    // slSelectUser_OpenLink.
                    if (this.slSelectUser.Text.Equals("所有用户"))
                    {
                        uids = "*";
                        foreach (DictionaryEntry entry in this._htItem)
                        {
                            Policy2Datas data = entry.Value as Policy2Datas;
                            if (data != null)
                            {
                                data.UidModify = string.Empty;
                                if (!data.Uid.Equals(data.UidModify))
                                {
                                    data.Uid = data.UidModify;
                                    htitem[entry.Key] = data;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Joins the IDs with a trailing separator each: ["a","b"] gives "a;b;".
                        uids = Enumerable.Aggregate(uidList, uids, (current, uid) => current + string.Format("{0};", uid));
                        foreach (DictionaryEntry otherEntry in this._htItem)
                        {
                            Policy2Datas other = otherEntry.Value as Policy2Datas;
                            if (other != null)
                            {
                                int count = other.UidList.Count;
                                // Takes the newly chosen users away from each other policy. For
                                // example, [a,b,c] minus [b] gives [a,c], and Uid is rebuilt as
                                // "a;c;". Only policies that actually lost users go into htitem.
                                other.UidList = other.UidList.Except(uidList).ToList<string>();
                                if (other.UidList.Count < count)
                                {
                                    other.UidModify = string.Empty;
                                    foreach (string remainingUid in other.UidList)
                                    {
                                        other.UidModify = other.UidModify + string.Format("{0};", remainingUid);
                                    }
                                    other.Uid = other.UidModify;
                                    htitem[otherEntry.Key] = other;
                                }
                            }
                        }
                    }
                    // An empty name field falls back to teName.Tag, the designer default.
                    Policy2Datas policy = new Policy2Datas
                    {
                        PolicyId = 9,
                        Flg = Policy2Flg.Enabled,
                        Name = string.IsNullOrEmpty(this.teName.Text) ? this.teName.Tag.ToString() : this.teName.Text.Trim(),
                        State = 1,
                        Uid = uids,
                        Additional = additional
                    };
                    // The new policy is stored under key 0, next to any modified policies, and all
                    // of them are saved in one UpdatePolicy call.
                    htitem[0] = policy;
                    retValue = CommonMonitorPolicyData.UpdatePolicy(htitem, null, null);
                }
                // Clients are notified only after a positive save result, and only for the
                // selected users.
                if ((retValue > 0) && (uidList.Count > 0))
                {
                    ClientNotify.PushClientNotify(NotityType.UdiskNotity, uidList);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. sbOk carries DialogResult.OK, so a click closes the form unless the
        /// Click handler resets it. Both radio groups hold short values 0, 1 and 2, which is why
        /// sbOk_Click converts them with Convert.ToInt16.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.pcToggle = new DevExpress.XtraEditors.PanelControl();
            this.tsIsOpenMon = new DevExpress.XtraEditors.ToggleSwitch();
            this.slSelectUser = new NSEC.Controls.SelfLink();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.sbOk = new DevExpress.XtraEditors.SimpleButton();
            this.lcDes = new DevExpress.XtraEditors.LabelControl();
            this.rgReged = new DevExpress.XtraEditors.RadioGroup();
            this.lcRegistered = new DevExpress.XtraEditors.LabelControl();
            this.rgUnReged = new DevExpress.XtraEditors.RadioGroup();
            this.lcUnRegistered = new DevExpress.XtraEditors.LabelControl();
            this.teName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcToggle)).BeginInit();
            this.pcToggle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tsIsOpenMon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slSelectUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgReged.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgUnReged.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.pcToggle);
            this.panelControl1.Controls.Add(this.splitter1);
            this.panelControl1.Controls.Add(this.sbOk);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 324);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(575, 50);
            this.panelControl1.TabIndex = 1;
            // 
            // pcToggle
            // 
            this.pcToggle.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcToggle.Controls.Add(this.tsIsOpenMon);
            this.pcToggle.Controls.Add(this.slSelectUser);
            this.pcToggle.Location = new System.Drawing.Point(0, 1);
            this.pcToggle.Name = "pcToggle";
            this.pcToggle.Size = new System.Drawing.Size(258, 45);
            this.pcToggle.TabIndex = 67;
            // 
            // tsIsOpenMon
            // 
            this.tsIsOpenMon.Location = new System.Drawing.Point(12, 11);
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
            // slSelectUser
            // 
            this.slSelectUser.Cursor = System.Windows.Forms.Cursors.Hand;
            this.slSelectUser.EditValue = "请选择用户";
            this.slSelectUser.Location = new System.Drawing.Point(137, 13);
            this.slSelectUser.Name = "slSelectUser";
            this.slSelectUser.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.slSelectUser.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.slSelectUser.Properties.Appearance.Options.UseFont = true;
            this.slSelectUser.Properties.Appearance.Options.UseForeColor = true;
            this.slSelectUser.Size = new System.Drawing.Size(72, 24);
            this.slSelectUser.TabIndex = 65;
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
            this.splitter1.Size = new System.Drawing.Size(575, 1);
            this.splitter1.TabIndex = 66;
            this.splitter1.TabStop = false;
            // 
            // sbOk
            // 
            this.sbOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbOk.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbOk.Appearance.Options.UseFont = true;
            this.sbOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.sbOk.Location = new System.Drawing.Point(470, 11);
            this.sbOk.Name = "sbOk";
            this.sbOk.Size = new System.Drawing.Size(79, 26);
            this.sbOk.TabIndex = 2;
            this.sbOk.Text = "确定";
            this.sbOk.Click += new System.EventHandler(this.sbOk_Click);
            // 
            // lcDes
            // 
            this.lcDes.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lcDes.Location = new System.Drawing.Point(29, 160);
            this.lcDes.Name = "lcDes";
            this.lcDes.Size = new System.Drawing.Size(93, 17);
            this.lcDes.TabIndex = 77;
            this.lcDes.Text = "请设置U盘权限：";
            // 
            // rgReged
            // 
            this.rgReged.EditValue = ((short)(0));
            this.rgReged.Location = new System.Drawing.Point(195, 242);
            this.rgReged.Name = "rgReged";
            this.rgReged.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgReged.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rgReged.Properties.Appearance.Options.UseBackColor = true;
            this.rgReged.Properties.Appearance.Options.UseFont = true;
            this.rgReged.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgReged.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((short)(0)), "读写"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((short)(1)), "只读"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((short)(2)), "禁止使用")});
            this.rgReged.Size = new System.Drawing.Size(209, 27);
            this.rgReged.TabIndex = 81;
            // 
            // lcRegistered
            // 
            this.lcRegistered.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lcRegistered.Location = new System.Drawing.Point(49, 247);
            this.lcRegistered.Name = "lcRegistered";
            this.lcRegistered.Size = new System.Drawing.Size(120, 17);
            this.lcRegistered.TabIndex = 80;
            this.lcRegistered.Text = "已授权的U盘权限设置:";
            // 
            // rgUnReged
            // 
            this.rgUnReged.EditValue = ((short)(0));
            this.rgUnReged.Location = new System.Drawing.Point(195, 198);
            this.rgUnReged.Name = "rgUnReged";
            this.rgUnReged.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgUnReged.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rgUnReged.Properties.Appearance.Options.UseBackColor = true;
            this.rgUnReged.Properties.Appearance.Options.UseFont = true;
            this.rgUnReged.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgUnReged.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((short)(0)), "读写"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((short)(1)), "只读"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((short)(2)), "禁止使用")});
            this.rgUnReged.Size = new System.Drawing.Size(209, 27);
            this.rgUnReged.TabIndex = 79;
            // 
            // lcUnRegistered
            // 
            this.lcUnRegistered.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lcUnRegistered.Location = new System.Drawing.Point(49, 204);
            this.lcUnRegistered.Name = "lcUnRegistered";
            this.lcUnRegistered.Size = new System.Drawing.Size(120, 17);
            this.lcUnRegistered.TabIndex = 78;
            this.lcUnRegistered.Text = "未授权的U盘权限设置:";
            // 
            // teName
            // 
            this.teName.EditValue = "U盘权限";
            this.teName.Location = new System.Drawing.Point(49, 81);
            this.teName.Name = "teName";
            this.teName.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.teName.Properties.Appearance.Options.UseFont = true;
            this.teName.Size = new System.Drawing.Size(500, 24);
            this.teName.TabIndex = 83;
            this.teName.Tag = "U盘权限";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl2.Location = new System.Drawing.Point(29, 45);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(60, 17);
            this.labelControl2.TabIndex = 82;
            this.labelControl2.Text = "策略名称：";
            // 
            // UDiskMonForm
            // 
            this.AcceptButton = this.sbOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(575, 374);
            this.Controls.Add(this.teName);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.rgReged);
            this.Controls.Add(this.lcRegistered);
            this.Controls.Add(this.rgUnReged);
            this.Controls.Add(this.lcUnRegistered);
            this.Controls.Add(this.lcDes);
            this.Controls.Add(this.panelControl1);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UDiskMonForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "U盘权限设置";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcToggle)).EndInit();
            this.pcToggle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tsIsOpenMon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slSelectUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgReged.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgUnReged.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teName.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
