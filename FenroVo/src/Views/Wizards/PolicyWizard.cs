using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using FenroVo.Models;
using NSEC.Core.Models.Operations;
using NSEC.Controls;
using NSEC.Controls.Views;
using NSEC.Core.Models.Organization;
using NSEC.Core.Services;

namespace FenroVo.Views.Wizards
{
    /// <summary>
    /// 新建策略（一般页 CommonPolicy 的“新建策略”）：选择终端，保存到 tbl_policy，通知终端。
    /// 各策略的对话框继承此类，在 pcSetting 中放置该策略的设置
    /// </summary>
    public class PolicyWizard : XtraForm
    {
        /// <summary>
        /// 策略种类（tbl_policy.policy_id）
        /// </summary>
        protected readonly int bbiFlg;

        /// <summary>
        /// 选择的终端（UserPolicyForm 通过 ref 修改）
        /// </summary>
        protected List<UserConBasic> userConBasic = new List<UserConBasic>();

        /// <summary>
        /// 策略设置区
        /// </summary>
        protected PanelControl pcSetting;

        private PanelControl pcHeader;
        private LabelControl lcNote;
        private LabelControl lcUser;
        private SelfLink slSelectUser;
        private PanelControl pcBottom;
        private SimpleButton sbOk;
        private SimpleButton sbCancel;

        /// <param name="bbiFlg">策略种类</param>
        /// <param name="name">策略名称</param>
        public PolicyWizard(int bbiFlg, string name)
        {
            this.bbiFlg = bbiFlg;
            InitializeComponent();
            this.Text = "新建策略 - " + name;
            this.lcNote.Text = string.Format("对选择的终端启用“{0}”策略。", name);
        }

        /// <summary>
        /// 策略的 additional；设置不完整时返回 null，对话框不关闭
        /// </summary>
        protected virtual string GetAdditional()
        {
            // Default: the settings are complete and add nothing to tbl_policy.
            return string.Empty;
        }

        /// <summary>
        /// 保存 tbl_policy 以外的设置；0 成功，1 失败
        /// </summary>
        protected virtual int SaveSetting(List<string> uids)
        {
            // Default: nothing to save beyond tbl_policy, which counts as success.
            return 0;
        }

        private void slSelectUser_OpenLink(object sender, OpenLinkEventArgs e)
        {
            // UserPolicyForm replaces the list through ref, so the link text is recomputed from it
            // after every dialog.
            new UserPolicyForm(ref userConBasic).ShowDialog();
            // A count at or above the number of normal computers is shown as all terminals, not as
            // a number.
            if (userConBasic.Count <= 0)
            {
                slSelectUser.Text = "请选择终端";
            }
            else if (userConBasic.Count >= ComputerPool.GetInstance().GetNormalComputers().Count)
            {
                slSelectUser.Text = "所有终端";
            }
            else
            {
                slSelectUser.Text = string.Format("已选择 {0} 个终端", userConBasic.Count);
            }
        }

        private void sbOk_Click(object sender, EventArgs e)
        {
            // sbOk 的 DialogResult 为 OK；没有选择终端或设置不完整时改为 None，对话框不关闭
            if (userConBasic.Count <= 0)
            {
                slSelectUser.LinkTick();
                DialogResult = DialogResult.None;
                return;
            }
            // A subclass returns null after showing its own message; no further message is shown
            // here.
            string additional = GetAdditional();
            if (additional == null)
            {
                DialogResult = DialogResult.None;
                return;
            }
            List<string> uids = userConBasic.Select(u => u.Uid).ToList();
            // One query per terminal, counting those that already have this policy kind, so the
            // user can confirm before they are overwritten.
            int exist = uids.Count(uid => CommonMonitorPolicyData.IsExistPolicy(bbiFlg, uid) > 0);
            if (exist > 0 && XtraMessageBox.Show(string.Format("选择的终端中有 {0} 个已有此策略，将以新的设置更新，您确定要继续？", exist), "提示",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                DialogResult = DialogResult.None;
                return;
            }
            // Short-circuit order: SaveSetting runs only after the tbl_policy write returns 0.
            if (CommonMonitorPolicyData.WebMonPolicy(bbiFlg, uids, additional) != 0 || SaveSetting(uids) != 0)
            {
                XtraMessageBox.Show("写入数据库失败", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.None;
                return;
            }
            // Reached only when both writes succeeded; every early return above leaves the
            // terminals un-notified.
            ClientNotify.PushClientNotify(1, uids);
        }

        private void InitializeComponent()
        {
            this.pcHeader = new PanelControl();
            this.lcNote = new LabelControl();
            this.lcUser = new LabelControl();
            this.slSelectUser = new SelfLink();
            this.pcSetting = new PanelControl();
            this.pcBottom = new PanelControl();
            this.sbOk = new SimpleButton();
            this.sbCancel = new SimpleButton();
            this.pcHeader.SuspendLayout();
            this.pcBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // lcNote
            // 
            this.lcNote.Appearance.ForeColor = Color.DimGray;
            this.lcNote.Location = new Point(24, 16);
            this.lcNote.Name = "lcNote";
            this.lcNote.Size = new Size(400, 20);
            // 
            // lcUser
            // 
            this.lcUser.Location = new Point(24, 48);
            this.lcUser.Name = "lcUser";
            this.lcUser.Size = new Size(64, 20);
            this.lcUser.Text = "应用终端：";
            // 
            // slSelectUser
            // 
            this.slSelectUser.EditValue = "请选择终端";
            this.slSelectUser.Location = new Point(92, 46);
            this.slSelectUser.Name = "slSelectUser";
            this.slSelectUser.Size = new Size(160, 22);
            this.slSelectUser.OpenLink += new OpenLinkEventHandler(this.slSelectUser_OpenLink);
            // 
            // pcHeader
            // 
            this.pcHeader.BorderStyle = BorderStyles.NoBorder;
            this.pcHeader.Controls.Add(this.lcNote);
            this.pcHeader.Controls.Add(this.lcUser);
            this.pcHeader.Controls.Add(this.slSelectUser);
            this.pcHeader.Dock = DockStyle.Top;
            this.pcHeader.Name = "pcHeader";
            this.pcHeader.Size = new Size(460, 80);
            // 
            // pcSetting
            // 
            this.pcSetting.BorderStyle = BorderStyles.NoBorder;
            this.pcSetting.Dock = DockStyle.Fill;
            this.pcSetting.Name = "pcSetting";
            // 
            // sbOk
            // 
            this.sbOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.sbOk.DialogResult = DialogResult.OK;
            this.sbOk.Location = new Point(282, 12);
            this.sbOk.Name = "sbOk";
            this.sbOk.Size = new Size(79, 26);
            this.sbOk.Text = "确定";
            this.sbOk.Click += new EventHandler(this.sbOk_Click);
            // 
            // sbCancel
            // 
            this.sbCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.sbCancel.DialogResult = DialogResult.Cancel;
            this.sbCancel.Location = new Point(369, 12);
            this.sbCancel.Name = "sbCancel";
            this.sbCancel.Size = new Size(79, 26);
            this.sbCancel.Text = "取消";
            // 
            // pcBottom
            // 
            this.pcBottom.BorderStyle = BorderStyles.NoBorder;
            this.pcBottom.Controls.Add(this.sbOk);
            this.pcBottom.Controls.Add(this.sbCancel);
            this.pcBottom.Dock = DockStyle.Bottom;
            this.pcBottom.Name = "pcBottom";
            this.pcBottom.Size = new Size(460, 50);
            // 
            // PolicyWizard
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.sbCancel;
            this.ClientSize = new Size(460, 140);
            this.Controls.Add(this.pcSetting);
            this.Controls.Add(this.pcHeader);
            this.Controls.Add(this.pcBottom);
            this.Font = new Font("微软雅黑", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PolicyWizard";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.pcHeader.ResumeLayout(false);
            this.pcBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
