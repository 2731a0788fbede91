using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenroVo.Models;
using NSEC.Core;
using NSEC.Core2.ReportForm;

namespace FenroVo.Views.Setting
{
    /// <summary>
    /// 更改管理员密码：新密码以 MD5 存入 tbl_admin
    /// </summary>
    public class AccountPsw : XtraForm
    {
        /// <summary>
        /// The id selects the row to update; the name is used only for the label and the log
        /// message.
        /// </summary>
        private int id;
        private string name;
        private LabelControl lcName;
        private LabelControl lcPsw;
        private LabelControl lcPswAgain;
        private TextEdit tePsw;
        private TextEdit tePswAgain;
        private SimpleButton sbOk;
        private SimpleButton sbCancel;

        public AccountPsw(int id, string name)
        {
            this.id = id;
            this.name = name;
            InitializeComponent();
            lcName.Text = string.Format("管理员: {0}", name);
        }

        private void sbOk_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tePsw.Text))
            {
                XtraMessageBox.Show("请输入新密码。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (tePsw.Text != tePswAgain.Text)
            {
                XtraMessageBox.Show("两次输入的密码不一致。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // 0 means the update succeeded; any other value keeps the dialog open.
            if (new AccountData().tblAdminModify(id, null, tePsw.Text) != 0)
            {
                XtraMessageBox.Show("数据库更新失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            InternalLog.SendInternalLog(new InternalLogData { Type = InternalType.PwdModify, Uid = AppProfile.Token.ID, Message = string.Format("修改管理员 {0} 的密码", name) });
            // The dialog closes only after a successful update.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            lcName = new LabelControl();
            lcPsw = new LabelControl();
            lcPswAgain = new LabelControl();
            tePsw = new TextEdit();
            tePswAgain = new TextEdit();
            sbOk = new SimpleButton();
            sbCancel = new SimpleButton();
            SuspendLayout();
            // 
            // lcName、lcPsw、lcPswAgain
            // 
            lcName.Location = new Point(24, 24);
            lcPsw.Location = new Point(24, 67);
            lcPsw.Text = "新密码:";
            lcPswAgain.Location = new Point(24, 107);
            lcPswAgain.Text = "确认密码:";
            // 
            // tePsw、tePswAgain
            // 
            tePsw.Location = new Point(100, 64);
            tePsw.Name = "tePsw";
            tePsw.Properties.UseSystemPasswordChar = true;
            tePsw.Size = new Size(220, 24);
            tePswAgain.Location = new Point(100, 104);
            tePswAgain.Name = "tePswAgain";
            tePswAgain.Properties.UseSystemPasswordChar = true;
            tePswAgain.Size = new Size(220, 24);
            // 
            // sbOk
            // 
            sbOk.Location = new Point(150, 150);
            sbOk.Name = "sbOk";
            sbOk.Size = new Size(80, 28);
            sbOk.Text = "确定";
            sbOk.Click += new EventHandler(sbOk_Click);
            // 
            // sbCancel
            // 
            sbCancel.DialogResult = DialogResult.Cancel;
            sbCancel.Location = new Point(240, 150);
            sbCancel.Name = "sbCancel";
            sbCancel.Size = new Size(80, 28);
            sbCancel.Text = "取消";
            // 
            // AccountPsw
            // 
            AcceptButton = sbOk;
            CancelButton = sbCancel;
            ClientSize = new Size(350, 196);
            Controls.AddRange(new Control[] { lcName, lcPsw, lcPswAgain, tePsw, tePswAgain, sbOk, sbCancel });
            Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AccountPsw";
            StartPosition = FormStartPosition.CenterParent;
            Text = "更改密码";
            ResumeLayout(false);
        }
    }
}
