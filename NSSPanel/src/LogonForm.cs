using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace NSSPanel
{
    /// <summary>
    /// ログイン画面：管理パスワード（コンソールの「系统设置-管理密码」）でサーバにログインし、cookie を受け取る
    /// </summary>
    public class LogonForm : XtraForm
    {
        /// <summary>
        /// ログイン成功時にサーバから受け取った cookie
        /// </summary>
        public string Cookie { get; private set; }

        public LogonForm()
        {
            InitializeComponent();
        }

        private void sbLogon_Click(object sender, EventArgs e)
        {
            string response = NSSController.GetInstance().Send(0, PanelData.GetInstance().LogonRequest(tePassword.Text));
            if (response == null)
            {
                XtraMessageBox.Show("连接服务器失败", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.Cancel;
                return;
            }
            string cookie = PanelData.GetInstance().getResponseData(response);
            if (string.IsNullOrEmpty(cookie))
            {
                XtraMessageBox.Show("登录失败：您输入的密码不正确", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                tePassword.Text = string.Empty;
                tePassword.Focus();
                return;
            }
            this.Cookie = cookie;
            this.DialogResult = DialogResult.OK;
        }

        #region Designer Code
        private LabelControl lcPassword;
        private TextEdit tePassword;
        private SimpleButton sbLogon;
        private SimpleButton sbCancel;

        private void InitializeComponent()
        {
            this.lcPassword = new LabelControl();
            this.tePassword = new TextEdit();
            this.sbLogon = new SimpleButton();
            this.sbCancel = new SimpleButton();
            this.SuspendLayout();
            this.lcPassword.Location = new System.Drawing.Point(24, 34);
            this.lcPassword.Text = "管理密码:";
            this.tePassword.Location = new System.Drawing.Point(100, 30);
            this.tePassword.Size = new System.Drawing.Size(200, 24);
            this.tePassword.Properties.UseSystemPasswordChar = true;
            this.sbLogon.Location = new System.Drawing.Point(124, 80);
            this.sbLogon.Size = new System.Drawing.Size(84, 28);
            this.sbLogon.Text = "登录";
            this.sbLogon.Click += new EventHandler(this.sbLogon_Click);
            this.sbCancel.DialogResult = DialogResult.Cancel;
            this.sbCancel.Location = new System.Drawing.Point(216, 80);
            this.sbCancel.Size = new System.Drawing.Size(84, 28);
            this.sbCancel.Text = "取消";
            this.AcceptButton = this.sbLogon;
            this.CancelButton = this.sbCancel;
            this.ClientSize = new System.Drawing.Size(330, 126);
            this.Controls.AddRange(new Control[] { lcPassword, tePassword, sbLogon, sbCancel });
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "服务器面板 - 登录";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
