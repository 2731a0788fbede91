using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using NSEC.Core.Models.Operations;
using FenroVo.Models.ViewModels;

namespace FenroVo.Views.Wizards
{
    /// <summary>
    /// 编辑一个终端的应用程序访问监控策略（一般页双击策略 5 的行）
    /// </summary>
    public class GroupPolicySetting : XtraForm
    {
        private readonly string uid;
        private CheckEdit[] ceItems;
        private PanelControl pcSetting;
        private PanelControl pcBottom;
        private SimpleButton sbOk;
        private SimpleButton sbCancel;

        public GroupPolicySetting(string uid)
        {
            this.uid = uid;
            InitializeComponent();
            ceItems = GroupPolicy.CreateItems(pcSetting);
            Hashtable settings = GroupPolicyData.GetGpolicy(uid);
            // Null means the read failed; the form stays open with every box unchecked.
            if (settings == null)
            {
                XtraMessageBox.Show("读取数据库失败", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            foreach (CheckEdit check in ceItems)
            {
                // A program missing from the stored settings shows as unchecked; the cast requires
                // a boxed short value.
                check.Checked = settings.ContainsKey(check.Tag) && (short)settings[check.Tag] == 1;
            }
        }

        private void sbOk_Click(object sender, EventArgs e)
        {
            if (GroupPolicyData.gpolicyModify(uid, GroupPolicyData.CreateXml(GroupPolicy.GetSettings(ceItems))) != 0)
            {
                XtraMessageBox.Show("写入数据库失败", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // None stops the OK button from closing the form, so the user can try again.
                DialogResult = DialogResult.None;
                return;
            }
            // The terminal is notified only after the write returns 0.
            ClientNotify.PushClientNotify(1, new List<string> { uid });
        }

        private void InitializeComponent()
        {
            this.pcSetting = new PanelControl();
            this.pcBottom = new PanelControl();
            this.sbOk = new SimpleButton();
            this.sbCancel = new SimpleButton();
            this.pcBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pcSetting
            // 
            this.pcSetting.BorderStyle = BorderStyles.NoBorder;
            this.pcSetting.Dock = DockStyle.Fill;
            this.pcSetting.Name = "pcSetting";
            // 
            // sbOk
            // 
            this.sbOk.DialogResult = DialogResult.OK;
            this.sbOk.Location = new Point(282, 12);
            this.sbOk.Name = "sbOk";
            this.sbOk.Size = new Size(79, 26);
            this.sbOk.Text = "确定";
            this.sbOk.Click += new EventHandler(this.sbOk_Click);
            // 
            // sbCancel
            // 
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
            // GroupPolicySetting
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.sbCancel;
            this.ClientSize = new Size(460, 200);
            this.Controls.Add(this.pcSetting);
            this.Controls.Add(this.pcBottom);
            this.Font = new Font("微软雅黑", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GroupPolicySetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "编辑策略 - 应用程序访问监控";
            this.pcBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
