/*
 * Runs the login form: it validates the user name and password, sends them to the server on a
 * worker thread and, on success, stores the returned token and the remembered login options before
 * closing. The click handler copies the inputs into fields and starts loginThread, which reaches
 * the UI only by posting ctrlCon or closeForm to the captured UI SynchronizationContext. The
 * button caption doubles as state: it shows strLogon while idle and strCancel while a login runs,
 * and a click in the second state only sets bCancelClicked. The constructor restores saved
 * settings and can start a login by itself.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using FenroVo.Models.ViewModels;
using EvleBex.NSec.Core.Services;
using EvleBex.NSec.Core.Services.Dcs;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace FenroVo.Views.Logon
{
    /// <summary>
    /// 登录窗体
    /// </summary>
    public class Logon : XtraForm
    {
        // 错误类型
        private enum Error
        {
            /// <summary>
            /// Unknown is the first member, so it is also the default value of loginError before
            /// any attempt.
            /// </summary>
            Unknown,
            Success,
            ServError,
            DBError,
            InvalidUser,
            InvalidPassword,
        }

        /// <summary>
        /// Both captions are compared in simpleButtonLogin_Click to decide whether a click starts a
        /// login or cancels one.
        /// </summary>
        private const String strLogon = "登      录";
        private const String strCancel = "取      消";

        /// <summary>
        /// Set on the UI thread and read by the worker thread after its pause and by ctrlCon when
        /// it reports the result.
        /// </summary>
        private bool bCancelClicked = false;

        /// <summary>
        /// Written by the worker thread and read by ctrlCon on the UI thread through a posted
        /// callback.
        /// </summary>
        private Error loginError;
        private String servIp;
        /// <summary>
        /// Copied from the text boxes at click time, so the worker thread never reads the controls.
        /// </summary>
        private String strUsername;
        private String strPassword;
        private bool bAutoLogin = false;
        private bool bSavePwd = false;

        private Setting setForm;

        private System.ComponentModel.IContainer components;
        private DevExpress.Utils.ToolTipController toolTipController;
        private System.Windows.Forms.SplitContainer splitContainerLogin;
        private System.Windows.Forms.PictureBox pictureBoxBanner;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl;
        private System.Windows.Forms.Label label;
        private System.Windows.Forms.PictureBox pbSetting;
        private DevExpress.XtraEditors.CheckEdit checkEditAutoLogin;
        private DevExpress.XtraEditors.CheckEdit checkEditSavePwd;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.Label labelUserName;
        private DevExpress.XtraEditors.SimpleButton simpleButtonLogin;
        private DevExpress.XtraEditors.TextEdit textEditPassword;
        private DevExpress.XtraEditors.TextEdit textEditUser;

        private void showMessage(Error error)
        {
            String str = null;

            switch (error)
            {
                case Error.Unknown: str = "登录失败：未知错误"; break;
                case Error.InvalidUser: str = "登录失败：您输入的用户名不存在"; break;
                case Error.InvalidPassword: str = "登录失败：您输入的密码不正确"; break;
                case Error.ServError: str = "登录失败：连接服务器失败，服务器可能没启动"; break;
                case Error.DBError: str = "登录失败：数据库错误"; break;
            }
            // 写平台日志
            UXImpro.WriteUXLog(UXLOG_TYPE.UXLOG_ERROR, str);
            XtraMessageBox.Show(str, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void closeForm(object close)
        {
            this.Close();
        }

        private void ctrlCon(object enable)
        {
            // true means the attempt ended in failure or cancel; false means an attempt has
            // started.
            if ((bool)enable)
            {
                this.simpleButtonLogin.Text = strLogon;
                this.marqueeProgressBarControl.Visible = !(bool)enable;
                // A cancelled attempt restores the controls without showing an error box.
                if (!this.bCancelClicked) {
                    this.showMessage(this.loginError);
                }
            }
            else
            {
                this.simpleButtonLogin.Text = strCancel;
            }
            this.textEditUser.Enabled = (bool)enable;
            this.textEditPassword.Enabled = (bool)enable;
            this.checkEditAutoLogin.Enabled = (bool)enable;
            this.checkEditSavePwd.Enabled = (bool)enable;
            this.pbSetting.Enabled = (bool)enable;
        }
        
        /// <summary>
        /// A missing adminTokenDto or errorCode element throws inside the try block, and that
        /// exception is swallowed, as are codes other than 0 to 3, so each of these cases returns
        /// Unknown. For example, errorCode "2" gives InvalidPassword.
        /// </summary>
        private Error parseLoginResponse(System.Xml.XmlDocument doc) {
            Error err = Error.Unknown;

            try
            {
                XmlElement xmlElemt = (XmlElement)doc.SelectSingleNode("adminTokenDto");
                XmlNode xErrCode = xmlElemt.SelectSingleNode("errorCode");
                if (xErrCode.InnerText.Equals("0"))
                {
                    err = Error.Success;
                }
                else if (xErrCode.InnerText.Equals("1"))
                {
                    err = Error.InvalidUser;
                }
                else if (xErrCode.InnerText.Equals("2"))
                {
                    err = Error.InvalidPassword;
                }
                else if (xErrCode.InnerText.Equals("3"))
                {
                    err = Error.DBError;
                }
            }
            catch (Exception)
            {
            }
            
            return err;
        }

        /// <summary>
        /// 登陆线程函数
        /// </summary>
        private void loginThread(object para) {
            System.Threading.SynchronizationContext uiContext = (System.Threading.SynchronizationContext)para;
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            // With no resolver, LoadXml does not fetch external DTDs or entities named in the
            // server response.
            doc.XmlResolver = null;

            // Posted before the pause, so the inputs are locked and the button reads as cancel
            // while the request is pending.
            uiContext.Post(ctrlCon, false);
            System.Threading.Thread.Sleep(1500);

            // The flag is checked only after the 1.5 second pause; a cancel click during the pause
            // skips the request, while one during the request only suppresses the error box.
            if (!this.bCancelClicked) {
                String response = Models.ViewModels.Logon.GetAdminTokenRaw(this.strUsername, this.strPassword);
                
                if (response == null)
                {
                    this.loginError = Error.ServError;
                }
                else {
                    try
                    {
                        doc.LoadXml(response);

                        this.loginError = this.parseLoginResponse(doc);
                    }
                    catch (XmlException)
                    {
                        this.loginError = Error.Unknown;
                    }
                }
            }

            if (this.loginError == Error.Success) {
                // doc holds the parsed server response here, since Success can only come from
                // parseLoginResponse.
                AdminToken.GetInstance().Parse(doc);

                LogonConfig.GetInstance().setAutoLoginCheck(this.bAutoLogin);
                LogonConfig.GetInstance().setSavePwdCheck(this.bSavePwd);
                LogonConfig.GetInstance().setSaveUserStr(this.strUsername);
                // The password is stored only when the save option is checked; otherwise any
                // stored password is cleared.
                if (this.bSavePwd) {
                    LogonConfig.GetInstance().setSavePwdStr(this.strPassword);
                }
                else {
                    LogonConfig.GetInstance().setSavePwdStr(string.Empty);
                }
                // closeForm ignores its argument, and Close does not raise SC_CLOSE, so a
                // successful login closes only this form instead of exiting the process.
                uiContext.Post(new SendOrPostCallback(closeForm), true);
            }
            else {
                uiContext.Post(new SendOrPostCallback(ctrlCon), true);
            }
        }

        public Logon()
        {
            InitializeComponent();
            this.pictureBoxBanner.Image = Properties.Resources.Ping32NetMgr;
            this.simpleButtonLogin.Text = strLogon;
            this.checkEditAutoLogin.Checked = LogonConfig.GetInstance().getAutoLoginCheck();
            this.checkEditSavePwd.Checked = LogonConfig.GetInstance().getSavePwdCheck();
            this.strUsername = LogonConfig.GetInstance().getSaveUserStr();
            if (this.strUsername != null) {
                this.textEditUser.Text = this.strUsername;
            }
            this.strPassword = LogonConfig.GetInstance().getSavePwdStr();
            // The saved password is shown only while the save option is on, and automatic login
            // needs that password as well as its own option.
            if (this.checkEditSavePwd.Checked && this.strPassword != null) {
                this.textEditPassword.Text = this.strPassword;
                if (this.checkEditAutoLogin.Checked) {
                    // Runs check and starts the worker thread before the form is shown; the posted
                    // callbacks run once the UI thread processes its messages.
                    this.simpleButtonLogin_Click(null, null);
                }
            }
            // The hints appear only when neither a user name nor a password was restored.
            if (String.IsNullOrEmpty(this.textEditUser.Text) && String.IsNullOrEmpty(this.textEditPassword.Text)) {
                this.textEditUser.Properties.NullValuePrompt = "初始用户名为：admin";
                this.textEditPassword.Properties.NullValuePrompt = "初始密码为：admin";
            }
        }
        protected override void WndProc(ref Message m)
        {
            const int WM_SYSCOMMAND = 274;  //报文
            const int SC_CLOSE = 61536;     //按钮消息

            if (m.Msg == WM_SYSCOMMAND)
            {
                // The window close button ends the whole process with exit code 0 instead of just
                // closing this form.
                if (m.WParam.ToInt32() == SC_CLOSE)   //点击关闭按钮时
                {
                    Environment.Exit(0);
                }
            }
            base.WndProc(ref m);
        }

        private void simpleButtonLogin_Click(object sender, EventArgs e)
        {
            // The caption tells whether a login is idle or running; while it is running, a click
            // only raises the cancel flag, which the worker thread reads.
            if (this.simpleButtonLogin.Text.Equals(strLogon))
            {
                if (check()) {
                    // Shown here on the UI thread; ctrlCon hides it again when the attempt ends
                    // without success.
                    this.marqueeProgressBarControl.Visible = true;

                    this.bAutoLogin = this.checkEditAutoLogin.Checked;
                    this.bSavePwd = this.checkEditSavePwd.Checked;
                    this.strUsername = this.textEditUser.Text;
                    this.strPassword = this.textEditPassword.Text;
                    this.bCancelClicked = false;

                    // Captured on the UI thread so the worker can post control updates back to it
                    // instead of touching controls directly.
                    System.Threading.SynchronizationContext uiContext = System.Threading.SynchronizationContext.Current;

                    System.Threading.Thread t = new System.Threading.Thread(new ParameterizedThreadStart(loginThread));
                    // A background thread does not keep the process alive if the application exits
                    // during a login.
                    t.IsBackground = true;
                    t.Start(uiContext);
                }
            }
            else
            {
                this.bCancelClicked = true;
            }
        }

        private void toolTip(String tip, Control con)
        {
            ToolTipControllerShowEventArgs e = this.toolTipController.CreateShowArgs();
            e.ToolTip = tip;
            e.IconType = ToolTipIconType.Information;
            e.ShowBeak = true;
            e.Rounded = true;
            this.toolTipController.ShowHint(e, con);
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, which gets a tooltip and focus. A
        /// server address must be non-null, and the user name and password must each be 1 to 32
        /// characters long.
        /// </summary>
        private bool check()
        {
            bool ret = false;
            this.servIp = LogonConfig.GetInstance().GetServIP();
            if (this.servIp == null)
            {
                this.toolTip("请设置服务器地址", this.pbSetting);
                this.pbSetting.Focus();
            }
            else if (this.textEditUser.Text.Length == 0)
            {
                this.toolTip("请输入用户名后再登录", this.textEditUser);
                this.textEditUser.Focus();
            }
            else if (this.textEditUser.Text.Length > 32)
            {
                this.toolTip("请输入正确的用户名", this.textEditUser);
                this.textEditUser.Focus();
            }
            else if (this.textEditPassword.Text.Length == 0)
            {
                this.toolTip("请输入密码后再登录", this.textEditPassword);
                this.textEditPassword.Focus();
            }
            else if (this.textEditPassword.Text.Length > 32)
            {
                this.toolTip("请输入正确的密码", this.textEditPassword);
                this.textEditPassword.Focus();
            }
            else
            {
                ret = true;
            }
            return ret;
        }

        private void pictureBoxSetting_Click(object sender, EventArgs e)
        {
            // The cast assumes the click always arrives as a mouse event; only the left button
            // opens the modal settings dialog.
            MouseEventArgs mouse = (MouseEventArgs)e;
            if (mouse.Button == MouseButtons.Left)
            {
                this.setForm = new FenroVo.Views.Logon.Setting();
                this.setForm.ShowDialog();
                this.setForm.Dispose();
                GC.SuppressFinalize(this);
            }
        }

        private void checkEditAutoLogin_CheckedChanged(object sender, EventArgs e)
        {
            // Auto login needs a saved password, so turning it on also turns saving on; that
            // change fires the other handler, which then does nothing.
            if (this.checkEditAutoLogin.Checked)
            {
                this.checkEditSavePwd.Checked = true;
            }
        }

        private void checkEditSavePwd_CheckedChanged(object sender, EventArgs e)
        {
            // Turning off password saving also turns off auto login, keeping auto login from being
            // on without a saved password.
            if (!this.checkEditSavePwd.Checked)
            {
                this.checkEditAutoLogin.Checked = false;
            }
        }

        private void Login_Move(object sender, EventArgs e)
        {
            // A hint shown by check() is hidden whenever the form moves.
            this.toolTipController.HideHint();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Enter goes to the same handler as the button, so it either starts a login or cancels
            // one; returning true without calling the base stops the AcceptButton from also
            // firing.
            if (keyData == Keys.Return)
            {
                this.simpleButtonLogin_Click(null, null);
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// Builds the control tree: a banner in the top panel and the inputs, options, button and
        /// progress bar in the bottom panel. Layout is suspended while the properties are set and
        /// resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Logon));
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.splitContainerLogin = new System.Windows.Forms.SplitContainer();
            this.pictureBoxBanner = new System.Windows.Forms.PictureBox();
            this.marqueeProgressBarControl = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.label = new System.Windows.Forms.Label();
            this.pbSetting = new System.Windows.Forms.PictureBox();
            this.checkEditAutoLogin = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditSavePwd = new DevExpress.XtraEditors.CheckEdit();
            this.labelPassword = new System.Windows.Forms.Label();
            this.labelUserName = new System.Windows.Forms.Label();
            this.simpleButtonLogin = new DevExpress.XtraEditors.SimpleButton();
            this.textEditPassword = new DevExpress.XtraEditors.TextEdit();
            this.textEditUser = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerLogin)).BeginInit();
            this.splitContainerLogin.Panel1.SuspendLayout();
            this.splitContainerLogin.Panel2.SuspendLayout();
            this.splitContainerLogin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBanner)).BeginInit();
            this.marqueeProgressBarControl.Properties.BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSetting)).BeginInit();
            this.checkEditAutoLogin.Properties.BeginInit();
            this.checkEditSavePwd.Properties.BeginInit();
            this.textEditPassword.Properties.BeginInit();
            this.textEditUser.Properties.BeginInit();
            base.SuspendLayout();
            this.toolTipController.ToolTipLocation = DevExpress.Utils.ToolTipLocation.TopCenter;
            this.splitContainerLogin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerLogin.IsSplitterFixed = true;
            this.splitContainerLogin.Location = new Point(0, 0);
            this.splitContainerLogin.Name = "splitContainerLogin";
            this.splitContainerLogin.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainerLogin.Panel1.Controls.Add(this.pictureBoxBanner);
            this.splitContainerLogin.Panel2.Controls.Add(this.marqueeProgressBarControl);
            this.splitContainerLogin.Panel2.Controls.Add(this.label);
            this.splitContainerLogin.Panel2.Controls.Add(this.pbSetting);
            this.splitContainerLogin.Panel2.Controls.Add(this.checkEditAutoLogin);
            this.splitContainerLogin.Panel2.Controls.Add(this.checkEditSavePwd);
            this.splitContainerLogin.Panel2.Controls.Add(this.labelPassword);
            this.splitContainerLogin.Panel2.Controls.Add(this.labelUserName);
            this.splitContainerLogin.Panel2.Controls.Add(this.simpleButtonLogin);
            this.splitContainerLogin.Panel2.Controls.Add(this.textEditPassword);
            this.splitContainerLogin.Panel2.Controls.Add(this.textEditUser);
            this.splitContainerLogin.Size = new Size(0x191, 0x103);
            this.splitContainerLogin.SplitterDistance = 100;
            this.splitContainerLogin.SplitterWidth = 1;
            this.splitContainerLogin.TabIndex = 0;
            this.pictureBoxBanner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxBanner.Image = (Image)resources.GetObject("pictureBoxBanner.Image");
            this.pictureBoxBanner.Location = new Point(0, 0);
            this.pictureBoxBanner.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pictureBoxBanner.Name = "pictureBoxBanner";
            this.pictureBoxBanner.Size = new Size(0x191, 100);
            this.pictureBoxBanner.TabIndex = 0;
            this.pictureBoxBanner.TabStop = false;
            this.marqueeProgressBarControl.EditValue = 0;
            this.marqueeProgressBarControl.Location = new Point(0, 0x9b);
            this.marqueeProgressBarControl.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.marqueeProgressBarControl.Name = "marqueeProgressBarControl";
            this.marqueeProgressBarControl.Properties.Appearance.BackColor = Color.Transparent;
            this.marqueeProgressBarControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.marqueeProgressBarControl.Size = new Size(0x192, 8);
            this.marqueeProgressBarControl.TabIndex = 7;
            this.marqueeProgressBarControl.Visible = false;
            this.label.AutoSize = true;
            this.label.Location = new Point(0x18f, 0x76);
            this.label.Name = "label";
            this.label.Size = new Size(0, 0x11);
            this.label.TabIndex = 8;
            this.label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.pbSetting.Image = (Image)resources.GetObject("pbSetting.Image");
            this.pbSetting.Location = new Point(3, 0x84);
            this.pbSetting.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pbSetting.Name = "pbSetting";
            this.pbSetting.Size = new Size(0x19, 0x15);
            this.pbSetting.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbSetting.TabIndex = 7;
            this.pbSetting.TabStop = false;
            this.pbSetting.Click += new System.EventHandler(this.pictureBoxSetting_Click);
            this.checkEditAutoLogin.Location = new Point(0x137, 30);
            this.checkEditAutoLogin.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkEditAutoLogin.Name = "checkEditAutoLogin";
            this.checkEditAutoLogin.Properties.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.checkEditAutoLogin.Properties.Appearance.Options.UseFont = true;
            this.checkEditAutoLogin.Properties.Caption = "自动登录";
            this.checkEditAutoLogin.Size = new Size(0x48, 0x15);
            this.checkEditAutoLogin.TabIndex = 4;
            this.checkEditAutoLogin.CheckedChanged += new System.EventHandler(this.checkEditAutoLogin_CheckedChanged);
            this.checkEditSavePwd.Location = new Point(0x137, 0x3b);
            this.checkEditSavePwd.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkEditSavePwd.Name = "checkEditSavePwd";
            this.checkEditSavePwd.Properties.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.checkEditSavePwd.Properties.Appearance.Options.UseFont = true;
            this.checkEditSavePwd.Properties.Caption = "记住密码";
            this.checkEditSavePwd.Size = new Size(0x48, 0x15);
            this.checkEditSavePwd.TabIndex = 3;
            this.checkEditSavePwd.CheckedChanged += new System.EventHandler(this.checkEditSavePwd_CheckedChanged);
            this.labelPassword.AutoSize = true;
            this.labelPassword.Location = new Point(20, 0x3d);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new Size(0x33, 0x11);
            this.labelPassword.TabIndex = 6;
            this.labelPassword.Text = "密   码 :";
            this.labelUserName.AutoSize = true;
            this.labelUserName.Location = new Point(20, 0x20);
            this.labelUserName.Name = "labelUserName";
            this.labelUserName.Size = new Size(0x33, 0x11);
            this.labelUserName.TabIndex = 5;
            this.labelUserName.Text = "用户名 :";
            this.simpleButtonLogin.AllowFocus = false;
            this.simpleButtonLogin.Appearance.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.simpleButtonLogin.Appearance.Options.UseFont = true;
            this.simpleButtonLogin.ImageLocation = DevExpress.XtraEditors.ImageLocation.BottomCenter;
            this.simpleButtonLogin.Location = new Point(0x7e, 100);
            this.simpleButtonLogin.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.simpleButtonLogin.Name = "simpleButtonLogin";
            this.simpleButtonLogin.Size = new Size(0x97, 0x25);
            this.simpleButtonLogin.TabIndex = 0;
            this.simpleButtonLogin.Click += new System.EventHandler(this.simpleButtonLogin_Click);
            this.textEditPassword.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textEditPassword.Location = new Point(0x4b, 0x39);
            this.textEditPassword.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textEditPassword.Name = "textEditPassword";
            this.textEditPassword.Properties.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.textEditPassword.Properties.Appearance.Options.UseFont = true;
            this.textEditPassword.Properties.NullValuePromptShowForEmptyValue = true;
            this.textEditPassword.Properties.UseSystemPasswordChar = true;
            this.textEditPassword.Size = new Size(230, 0x18);
            this.textEditPassword.TabIndex = 2;
            this.textEditUser.EditValue = "";
            this.textEditUser.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textEditUser.Location = new Point(0x4b, 0x1c);
            this.textEditUser.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textEditUser.Name = "textEditUser";
            this.textEditUser.Properties.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.textEditUser.Properties.Appearance.Options.UseFont = true;
            this.textEditUser.Properties.NullValuePromptShowForEmptyValue = true;
            this.textEditUser.Size = new Size(230, 0x18);
            this.textEditUser.TabIndex = 1;
            base.AcceptButton = this.simpleButtonLogin;
            base.Appearance.ForeColor = Color.FromArgb(0x20, 0x1f, 0x35);
            base.Appearance.Options.UseFont = true;
            base.Appearance.Options.UseForeColor = true;
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            base.ClientSize = new Size(0x191, 0x103);
            base.Controls.Add(this.splitContainerLogin);
            this.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            base.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.ImeMode = System.Windows.Forms.ImeMode.Disable;
            base.Margin = new System.Windows.Forms.Padding(0);
            base.MaximizeBox = false;
            base.Name = "Logon";
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "登录";
            base.Move += new System.EventHandler(this.Login_Move);
            this.splitContainerLogin.Panel1.ResumeLayout(false);
            this.splitContainerLogin.Panel2.ResumeLayout(false);
            this.splitContainerLogin.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerLogin)).EndInit();
            this.splitContainerLogin.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBanner)).EndInit();
            this.marqueeProgressBarControl.Properties.EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSetting)).EndInit();
            this.checkEditAutoLogin.Properties.EndInit();
            this.checkEditSavePwd.Properties.EndInit();
            this.textEditPassword.Properties.EndInit();
            this.textEditUser.Properties.EndInit();
            base.ResumeLayout(false);
        }

    }
}
