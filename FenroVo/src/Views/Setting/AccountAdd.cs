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
    /// 添加管理员帐户：名称不能与已有管理员相同，密码与登录时一样以 MD5 存入 tbl_admin
    /// </summary>
    public class AccountAdd : XtraForm
    {
        private LabelControl lcName;
        private LabelControl lcPsw;
        private LabelControl lcPswAgain;
        private TextEdit teName;
        private TextEdit tePsw;
        private TextEdit tePswAgain;
        private SimpleButton sbOk;
        private SimpleButton sbCancel;

        public AccountAdd()
        {
            InitializeComponent();
        }

        private void sbOk_Click(object sender, EventArgs e)
        {
            // Only the name is trimmed; spaces in the password are kept and count in the match
            // check.
            string name = teName.Text.Trim();
            if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(tePsw.Text))
            {
                XtraMessageBox.Show("请输入用户名和密码。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (tePsw.Text != tePswAgain.Text)
            {
                XtraMessageBox.Show("两次输入的密码不一致。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            AccountData data = new AccountData();
            //同名检查：-1 为数据库错误
            int same = data.IsExistSame(name);
            // Any non-zero result stops the add: a positive one means the name is taken, a
            // negative one a database failure.
            if (same != 0)
            {
                XtraMessageBox.Show(same > 0 ? "该管理员已存在。" : "数据库连接失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // 0 means the row was inserted; any other value keeps the dialog open.
            if (data.tblAdminInsert(name, tePsw.Text) != 0)
            {
                XtraMessageBox.Show("数据库更新失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            InternalLog.SendInternalLog(new InternalLogData { Type = InternalType.AdminInsert, Uid = AppProfile.Token.ID, Message = string.Format("添加管理员 {0}", name) });
            // The dialog closes only after the insert and the log entry; every earlier return
            // leaves it open so the input can be corrected.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            lcName = new LabelControl();
            lcPsw = new LabelControl();
            lcPswAgain = new LabelControl();
            teName = new TextEdit();
            tePsw = new TextEdit();
            tePswAgain = new TextEdit();
            sbOk = new SimpleButton();
            sbCancel = new SimpleButton();
            SuspendLayout();
            // 
            // lcName、lcPsw、lcPswAgain
            // 
            lcName.Location = new Point(24, 27);
            lcName.Text = "用户名:";
            lcPsw.Location = new Point(24, 67);
            lcPsw.Text = "密码:";
            lcPswAgain.Location = new Point(24, 107);
            lcPswAgain.Text = "确认密码:";
            // 
            // teName、tePsw、tePswAgain
            // 
            teName.Location = new Point(100, 24);
            teName.Name = "teName";
            teName.Size = new Size(220, 24);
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
            // AccountAdd
            // 
            AcceptButton = sbOk;
            CancelButton = sbCancel;
            ClientSize = new Size(350, 196);
            Controls.AddRange(new Control[] { lcName, lcPsw, lcPswAgain, teName, tePsw, tePswAgain, sbOk, sbCancel });
            Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AccountAdd";
            StartPosition = FormStartPosition.CenterParent;
            Text = "添加帐户";
            ResumeLayout(false);
        }
    }
}
