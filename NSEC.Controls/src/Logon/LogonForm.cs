/*
 * Shows a login dialog that checks the user name and password, then runs the server login on a
 * background thread while the UI thread shows progress and lets the button act as cancel.
 * sbLogon_Click copies the inputs into fields and starts LogonThread with the UI
 * SynchronizationContext. The thread posts ctrlCon(false) to lock the inputs, queries the server,
 * and then does one of two things: it saves settings to LocalConfig and posts CloseForm, or it
 * posts ctrlCon(true) to unlock the form and report the error. The button caption doubles as
 * state: while it shows the logon text a click starts a login, otherwise a click sets
 * bCancelClicked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using NSEC.Core;
using NSEC.Core.Models.Others;
using NSEC.Util;

namespace NSEC.Controls.Logon
{
	public class LogonForm : XtraForm
	{
		/// <summary>
		/// Outcome of a login attempt; ParseLogonResponse maps server error codes onto it and
		/// ShowMessage turns it into message text.
		/// </summary>
		private enum Error
		{
			Unknown,
			Success,
			ServError,
			DBError,
			InvalidUser,
			InvalidPassword,
			NoPermission
		}

		private const string strLogon = "登      录";

		private const string strCancel = "取      消";

		/// <summary>
		/// Set on the UI thread by a click during a login and read by LogonThread after its delay
		/// and by ctrlCon; reset to false at each new login start.
		/// </summary>
		private bool bCancelClicked;

		/// <summary>
		/// Written by the worker thread and read on the UI thread in ctrlCon; it keeps its previous
		/// value when an attempt is cancelled before the server call.
		/// </summary>
		private LogonForm.Error logonError;

		private string servAddr;

		/// <summary>
		/// Copy of the inputs taken at click time, so the worker uses what was entered even if the
		/// fields change later; the constructor first fills it from LocalConfig.
		/// </summary>
		private string strUsername;

		private string strPassword;

		/// <summary>
		/// Checkbox states captured at click time; LogonThread writes them back to LocalConfig only
		/// after a successful login.
		/// </summary>
		private bool bAutoLogin;

		private bool bSavePwd;

		private LogonSettingForm setForm;

		private IContainer components;

		private ToolTipController toolTipController;

		private SplitContainer splitContainerLogin;

		private MarqueeProgressBarControl marqueeProgressBarControl;

		private Label label;

		private CheckEdit ceAutoLogon;

		private CheckEdit ceSavePassword;

		private Label labelPassword;

		private Label labelUserName;

		private SimpleButton sbLogon;

		private TextEdit tePassword;

		private TextEdit teUserName;

		private PictureEdit peBanner;

		private PictureEdit peSetting;

		public LogonForm()
		{
			this.InitializeComponent();
			this.Icon = ResourceManager.GetInstance().GetAppIcon();
			this.peBanner.Image = ResourceManager.GetInstance().GetLogonBanner();
			this.sbLogon.Text = "登      录";
			this.ceAutoLogon.Checked = LocalConfig.GetInstance().LogonAuto;
			this.ceSavePassword.Checked = LocalConfig.GetInstance().LogonSavePsw;
			this.strUsername = LocalConfig.GetInstance().LogonUserName;
			if (!string.IsNullOrEmpty(this.strUsername))
			{
				this.teUserName.Text = this.strUsername;
			}
			this.strPassword = LocalConfig.GetInstance().LogonPassword;
			// Auto-login runs only when a saved password exists and save-password is on, and it
			// starts the login from inside the constructor, before the form is shown.
			if (this.ceSavePassword.Checked && this.strPassword != null)
			{
				this.tePassword.Text = this.strPassword;
				if (this.ceAutoLogon.Checked)
				{
					this.sbLogon_Click(null, null);
				}
			}
			// When both fields are empty, prompts are shown; for the two listed product types the
			// fields are filled in instead and the password is shown unmasked, returning before
			// the masking below.
			if (string.IsNullOrEmpty(this.teUserName.Text) && string.IsNullOrEmpty(this.tePassword.Text))
			{
				this.teUserName.Properties.NullValuePrompt = "初始用户名为：admin";
				this.tePassword.Properties.NullValuePrompt = "初始密码为：admin";
				if (AppProfile.GetInstance().ProductType == _ProductType._ACM_NBA || AppProfile.GetInstance().ProductType == _ProductType._NSEC)
				{
					this.teUserName.Text = "admin";
					this.tePassword.Text = "admin";
					this.tePassword.Properties.UseSystemPasswordChar = false;
					return;
				}
				this.tePassword.Properties.UseSystemPasswordChar = true;
			}
		}

		/// <summary>
		/// WM_SYSCOMMAND with SC_CLOSE, from the title-bar close button or Alt+F4, ends the whole
		/// process instead of only closing this form.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			if (0x112 == m.Msg)
			{
				if (m.WParam.ToInt32() == 0xf060)
				{
					Environment.Exit(0);
				}
			}
			base.WndProc(ref m);
		}

		private void ShowMessage(LogonForm.Error error)
		{
			string caption = null;
			switch (error)
			{
			case LogonForm.Error.Unknown:
				caption = "登录失败：未知错误";
				break;
			case LogonForm.Error.InvalidUser:
				caption = "登录失败：您输入的用户名不存在";
				break;
			case LogonForm.Error.InvalidPassword:
				caption = "登录失败：您输入的密码不正确";
				break;
			case LogonForm.Error.ServError:
				caption = "登录失败：连接服务器失败，服务器可能没启动";
				break;
			case LogonForm.Error.DBError:
				caption = "登录失败：数据库错误";
				break;
			case LogonForm.Error.NoPermission:
				caption = "登录失败：您没有登录的权限";
				break;
			}
			XtraMessageBox.Show(caption, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		private void CloseForm(object close)
		{
			base.Close();
		}

		/// <summary>
		/// Posted from LogonThread with false to lock the inputs and turn the button into cancel,
		/// and with true to restore them. On restore it shows the error unless the user cancelled,
		/// and it hides the progress bar that the click handler made visible.
		/// </summary>
		private void ctrlCon(object enable)
		{
			if ((bool)enable)
			{
				this.sbLogon.Text = "登      录";
				this.marqueeProgressBarControl.Visible = !(bool)enable;
				if (!this.bCancelClicked)
				{
					this.ShowMessage(this.logonError);
				}
			}
			else
			{
				this.sbLogon.Text = "取      消";
			}
			this.teUserName.Enabled = (bool)enable;
			this.tePassword.Enabled = (bool)enable;
			this.ceAutoLogon.Enabled = (bool)enable;
			this.ceSavePassword.Enabled = (bool)enable;
			this.peSetting.Enabled = (bool)enable;
		}

		/// <summary>
		/// Reads adminTokenDto/errorCode from the server reply: 0 is success, 1 unknown user, 2
		/// wrong password, 3 database error, so errorCode "2" gives InvalidPassword. Any other
		/// code, or any exception while loading or navigating the XML, leaves the result at
		/// Unknown.
		/// </summary>
		private LogonForm.Error ParseLogonResponse(string xml)
		{
			System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
			xmlDocument.XmlResolver = null;
			LogonForm.Error result = LogonForm.Error.Unknown;
			try
			{
				xmlDocument.LoadXml(xml);
				System.Xml.XmlNode xmlNode = ((System.Xml.XmlElement)xmlDocument.SelectSingleNode("adminTokenDto")).SelectSingleNode("errorCode");
				if (xmlNode.InnerText.Equals("0"))
				{
					result = LogonForm.Error.Success;
				}
				else if (xmlNode.InnerText.Equals("1"))
				{
					result = LogonForm.Error.InvalidUser;
				}
				else if (xmlNode.InnerText.Equals("2"))
				{
					result = LogonForm.Error.InvalidPassword;
				}
				else if (xmlNode.InnerText.Equals("3"))
				{
					result = LogonForm.Error.DBError;
				}
			}
			catch
			{
			}
			return result;
		}

		/// <summary>
		/// Runs on a background thread, so every control change is posted through the UI context
		/// passed in para.
		/// </summary>
		private void LogonThread(object para)
		{
			SynchronizationContext synchronizationContext = (SynchronizationContext)para;
			string jsonValue = "";
			synchronizationContext.Post(new SendOrPostCallback(this.ctrlCon), false);
			// The pause lets the user press cancel before any server request is made.
			Thread.Sleep(1500);
			if (!this.bCancelClicked)
			{
				if (!LocalConfig.GetInstance().GetServInfo() || string.IsNullOrEmpty(AppProfile.ServIP))
				{
					Logger.Log(LOG_LEVEL._ERROR, "SERVER_IP_GET_ERROR!!");
					this.logonError = LogonForm.Error.ServError;
				}
				else
				{
					// An empty reply is retried once after 2 seconds; two empty replies in a row
					// count as a server error.
					jsonValue = NSEC.Core.Models.Others.Logon.GetAdminTokenRaw(this.strUsername, this.strPassword);
					if (string.IsNullOrEmpty(jsonValue))
					{
						Thread.Sleep(2000);
						jsonValue = NSEC.Core.Models.Others.Logon.GetAdminTokenRaw(this.strUsername, this.strPassword);
					}
					if (string.IsNullOrEmpty(jsonValue))
					{
						Logger.Log(LOG_LEVEL._ERROR, "SERVER_VERIFICATION_ERROR!!");
						this.logonError = LogonForm.Error.ServError;
					}
					else
					{
						this.logonError = this.ParseLogonResponse(jsonValue);
					}
				}
			}
			if (this.logonError == LogonForm.Error.Success)
			{
				// Only on success is the reply handed to Logon.Parse and the captured settings
				// persisted before the form closes.
				NSEC.Core.Models.Others.Logon.Parse(jsonValue);
				LocalConfig.GetInstance().LogonAuto = this.bAutoLogin;
				LocalConfig.GetInstance().LogonSavePsw = this.bSavePwd;
				LocalConfig.GetInstance().LogonUserName = this.strUsername;
				// The password is kept in local config only when "save password" was checked at
				// click time; otherwise any stored password is cleared.
				if (this.bSavePwd)
				{
					LocalConfig.GetInstance().LogonPassword = this.strPassword;
				}
				else
				{
					LocalConfig.GetInstance().LogonPassword = string.Empty;
				}
				LocalConfig.GetInstance().Save();
				synchronizationContext.Post(new SendOrPostCallback(this.CloseForm), true);
				return;
			}
			// Failure and cancel both re-enable the form; ctrlCon decides from bCancelClicked
			// whether to show the message.
			synchronizationContext.Post(new SendOrPostCallback(this.ctrlCon), true);
		}

		/// <summary>
		/// Also called with null arguments from the constructor for auto-login and from
		/// ProcessDialogKey for Enter.
		/// </summary>
		private void sbLogon_Click(object sender, EventArgs e)
		{
			if (this.sbLogon.Text.Equals("登      录"))
			{
				if (!this.check())
				{
					return;
				}
				this.marqueeProgressBarControl.Visible = true;
				this.bAutoLogin = this.ceAutoLogon.Checked;
				this.bSavePwd = this.ceSavePassword.Checked;
				this.strUsername = this.teUserName.Text;
				this.strPassword = this.tePassword.Text;
				this.bCancelClicked = false;
				SynchronizationContext current = SynchronizationContext.Current;
				new Thread(new ParameterizedThreadStart(this.LogonThread))
				{
					IsBackground = true
				}.Start(current);
				return;
			}
			// In the cancel state a click only raises the flag; a login already past its delay
			// still completes and may close the form.
			this.bCancelClicked = true;
		}

		private void toolTip(string tip, Control con)
		{
			ToolTipControllerShowEventArgs toolTipControllerShowEventArgs = this.toolTipController.CreateShowArgs();
			toolTipControllerShowEventArgs.ToolTip = tip;
			toolTipControllerShowEventArgs.IconType = ToolTipIconType.Question;
			toolTipControllerShowEventArgs.ShowBeak = true;
			toolTipControllerShowEventArgs.Rounded = true;
			this.toolTipController.ShowHint(toolTipControllerShowEventArgs, con);
		}

		/// <summary>
		/// Checks the server address, then the user name, then the password, each of which must be
		/// 1 to 32 characters. The first failure shows a hint at that control, focuses it and
		/// returns false.
		/// </summary>
		private bool check()
		{
			bool result = false;
			this.servAddr = LocalConfig.GetInstance().IPorWID;
			if (this.servAddr == null)
			{
				this.toolTip("请设置服务器地址", this.peSetting);
				this.peSetting.Focus();
			}
			else if (this.teUserName.Text.Length == 0)
			{
				this.toolTip("请输入用户名后再登录", this.teUserName);
				this.teUserName.Focus();
			}
			else if (this.teUserName.Text.Length > 32)
			{
				this.toolTip("请输入正确的用户名", this.teUserName);
				this.teUserName.Focus();
			}
			else if (this.tePassword.Text.Length == 0)
			{
				this.toolTip("请输入密码后再登录", this.tePassword);
				this.tePassword.Focus();
			}
			else if (this.tePassword.Text.Length > 32)
			{
				this.toolTip("请输入正确的密码", this.tePassword);
				this.tePassword.Focus();
			}
			else
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Opens the server settings dialog modally, on a left click only.
		/// </summary>
		private void peSetting_Click(object sender, EventArgs e)
		{
			if ((e as MouseEventArgs).Button == MouseButtons.Left)
			{
				this.setForm = new LogonSettingForm();
				this.setForm.ShowDialog();
				this.setForm.Dispose();
				GC.SuppressFinalize(this);
			}
		}

		/// <summary>
		/// Together with the next handler this keeps auto-login implying save-password: checking
		/// auto-login checks save-password, and unchecking save-password clears auto-login.
		/// </summary>
		private void checkEditAutoLogin_CheckedChanged(object sender, EventArgs e)
		{
			if (this.ceAutoLogon.Checked)
			{
				this.ceSavePassword.Checked = true;
			}
		}

		private void checkEditSavePwd_CheckedChanged(object sender, EventArgs e)
		{
			if (!this.ceSavePassword.Checked)
			{
				this.ceAutoLogon.Checked = false;
			}
		}

		/// <summary>
		/// Hides any validation hint so it is not left behind when the form moves.
		/// </summary>
		private void Login_Move(object sender, EventArgs e)
		{
			this.toolTipController.HideHint();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Enter runs the button handler directly, so while a login is in progress it acts as
		/// cancel.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (keyData == Keys.Return)
			{
				this.sbLogon_Click(null, null);
				return true;
			}
			return base.ProcessDialogKey(keyData);
		}

		/// <summary>
		/// Lays out a horizontal split with the banner on top and the inputs below, and wires the
		/// click, checkbox and move handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new global::System.ComponentModel.Container();
			global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::NSEC.Controls.Logon.LogonForm));
			this.toolTipController = new global::DevExpress.Utils.ToolTipController(this.components);
			this.splitContainerLogin = new global::System.Windows.Forms.SplitContainer();
			this.peBanner = new global::DevExpress.XtraEditors.PictureEdit();
			this.peSetting = new global::DevExpress.XtraEditors.PictureEdit();
			this.marqueeProgressBarControl = new global::DevExpress.XtraEditors.MarqueeProgressBarControl();
			this.label = new global::System.Windows.Forms.Label();
			this.ceAutoLogon = new global::DevExpress.XtraEditors.CheckEdit();
			this.ceSavePassword = new global::DevExpress.XtraEditors.CheckEdit();
			this.labelPassword = new global::System.Windows.Forms.Label();
			this.labelUserName = new global::System.Windows.Forms.Label();
			this.sbLogon = new global::DevExpress.XtraEditors.SimpleButton();
			this.tePassword = new global::DevExpress.XtraEditors.TextEdit();
			this.teUserName = new global::DevExpress.XtraEditors.TextEdit();
			((global::System.ComponentModel.ISupportInitialize)this.splitContainerLogin).BeginInit();
			this.splitContainerLogin.Panel1.SuspendLayout();
			this.splitContainerLogin.Panel2.SuspendLayout();
			this.splitContainerLogin.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.peBanner.Properties).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.peSetting.Properties).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.marqueeProgressBarControl.Properties).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.ceAutoLogon.Properties).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.ceSavePassword.Properties).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.tePassword.Properties).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.teUserName.Properties).BeginInit();
			base.SuspendLayout();
			this.toolTipController.ToolTipLocation = global::DevExpress.Utils.ToolTipLocation.BottomLeft;
			this.splitContainerLogin.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.splitContainerLogin.IsSplitterFixed = true;
			this.splitContainerLogin.Location = new global::System.Drawing.Point(0, 0);
			this.splitContainerLogin.Name = "splitContainerLogin";
			this.splitContainerLogin.Orientation = global::System.Windows.Forms.Orientation.Horizontal;
			this.splitContainerLogin.Panel1.Controls.Add(this.peBanner);
			this.splitContainerLogin.Panel2.Controls.Add(this.peSetting);
			this.splitContainerLogin.Panel2.Controls.Add(this.marqueeProgressBarControl);
			this.splitContainerLogin.Panel2.Controls.Add(this.label);
			this.splitContainerLogin.Panel2.Controls.Add(this.ceAutoLogon);
			this.splitContainerLogin.Panel2.Controls.Add(this.ceSavePassword);
			this.splitContainerLogin.Panel2.Controls.Add(this.labelPassword);
			this.splitContainerLogin.Panel2.Controls.Add(this.labelUserName);
			this.splitContainerLogin.Panel2.Controls.Add(this.sbLogon);
			this.splitContainerLogin.Panel2.Controls.Add(this.tePassword);
			this.splitContainerLogin.Panel2.Controls.Add(this.teUserName);
			this.splitContainerLogin.Size = new global::System.Drawing.Size(401, 259);
			this.splitContainerLogin.SplitterDistance = 100;
			this.splitContainerLogin.SplitterWidth = 1;
			this.splitContainerLogin.TabIndex = 0;
			this.peBanner.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.peBanner.EditValue = resources.GetObject("peBanner.EditValue");
			this.peBanner.Location = new global::System.Drawing.Point(0, 0);
			this.peBanner.Name = "peBanner";
			this.peBanner.Properties.AllowFocused = false;
			this.peBanner.Properties.AllowScrollViaMouseDrag = false;
			this.peBanner.Properties.Appearance.BackColor = global::System.Drawing.Color.Transparent;
			this.peBanner.Properties.Appearance.Options.UseBackColor = true;
			this.peBanner.Properties.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.peBanner.Properties.PictureAlignment = global::System.Drawing.ContentAlignment.MiddleLeft;
			this.peBanner.Properties.ReadOnly = true;
			this.peBanner.Properties.ShowMenu = false;
			this.peBanner.Size = new global::System.Drawing.Size(401, 100);
			this.peBanner.TabIndex = 14;
			this.peSetting.Cursor = global::System.Windows.Forms.Cursors.Hand;
			this.peSetting.EditValue = resources.GetObject("peSetting.EditValue");
			this.peSetting.Location = new global::System.Drawing.Point(7, 127);
			this.peSetting.Name = "peSetting";
			this.peSetting.Properties.AllowFocused = false;
			this.peSetting.Properties.AllowScrollViaMouseDrag = false;
			this.peSetting.Properties.Appearance.BackColor = global::System.Drawing.Color.Transparent;
			this.peSetting.Properties.Appearance.Options.UseBackColor = true;
			this.peSetting.Properties.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.peSetting.Properties.PictureAlignment = global::System.Drawing.ContentAlignment.MiddleLeft;
			this.peSetting.Properties.ReadOnly = true;
			this.peSetting.Properties.ShowMenu = false;
			this.peSetting.Size = new global::System.Drawing.Size(22, 22);
			this.peSetting.TabIndex = 15;
			this.peSetting.Click += new global::System.EventHandler(this.peSetting_Click);
			this.marqueeProgressBarControl.EditValue = 0;
			this.marqueeProgressBarControl.Location = new global::System.Drawing.Point(0, 155);
			this.marqueeProgressBarControl.Margin = new global::System.Windows.Forms.Padding(3, 2, 3, 2);
			this.marqueeProgressBarControl.Name = "marqueeProgressBarControl";
			this.marqueeProgressBarControl.Properties.Appearance.BackColor = global::System.Drawing.Color.Transparent;
			this.marqueeProgressBarControl.Properties.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.marqueeProgressBarControl.Size = new global::System.Drawing.Size(402, 8);
			this.marqueeProgressBarControl.TabIndex = 7;
			this.marqueeProgressBarControl.Visible = false;
			this.label.AutoSize = true;
			this.label.Location = new global::System.Drawing.Point(399, 118);
			this.label.Name = "label";
			this.label.Size = new global::System.Drawing.Size(0, 17);
			this.label.TabIndex = 8;
			this.label.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
			this.ceAutoLogon.Location = new global::System.Drawing.Point(311, 30);
			this.ceAutoLogon.Margin = new global::System.Windows.Forms.Padding(3, 2, 3, 2);
			this.ceAutoLogon.Name = "ceAutoLogon";
			this.ceAutoLogon.Properties.Appearance.Font = new global::System.Drawing.Font("微软雅黑", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			this.ceAutoLogon.Properties.Appearance.Options.UseFont = true;
			this.ceAutoLogon.Properties.Caption = "自动登录";
			this.ceAutoLogon.Size = new global::System.Drawing.Size(72, 21);
			this.ceAutoLogon.TabIndex = 4;
			this.ceAutoLogon.CheckedChanged += new global::System.EventHandler(this.checkEditAutoLogin_CheckedChanged);
			this.ceSavePassword.Location = new global::System.Drawing.Point(311, 59);
			this.ceSavePassword.Margin = new global::System.Windows.Forms.Padding(3, 2, 3, 2);
			this.ceSavePassword.Name = "ceSavePassword";
			this.ceSavePassword.Properties.Appearance.Font = new global::System.Drawing.Font("微软雅黑", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			this.ceSavePassword.Properties.Appearance.Options.UseFont = true;
			this.ceSavePassword.Properties.Caption = "记住密码";
			this.ceSavePassword.Size = new global::System.Drawing.Size(72, 21);
			this.ceSavePassword.TabIndex = 3;
			this.ceSavePassword.CheckedChanged += new global::System.EventHandler(this.checkEditSavePwd_CheckedChanged);
			this.labelPassword.AutoSize = true;
			this.labelPassword.Location = new global::System.Drawing.Point(20, 61);
			this.labelPassword.Name = "labelPassword";
			this.labelPassword.Size = new global::System.Drawing.Size(51, 17);
			this.labelPassword.TabIndex = 6;
			this.labelPassword.Text = "密   码 :";
			this.labelUserName.AutoSize = true;
			this.labelUserName.Location = new global::System.Drawing.Point(20, 32);
			this.labelUserName.Name = "labelUserName";
			this.labelUserName.Size = new global::System.Drawing.Size(51, 17);
			this.labelUserName.TabIndex = 5;
			this.labelUserName.Text = "用户名 :";
			this.sbLogon.AllowFocus = false;
			this.sbLogon.Appearance.Font = new global::System.Drawing.Font("微软雅黑", 10.5f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 134);
			this.sbLogon.Appearance.Options.UseFont = true;
			this.sbLogon.ImageLocation = global::DevExpress.XtraEditors.ImageLocation.MiddleRight;
			this.sbLogon.Location = new global::System.Drawing.Point(126, 100);
			this.sbLogon.Margin = new global::System.Windows.Forms.Padding(3, 2, 3, 2);
			this.sbLogon.Name = "sbLogon";
			this.sbLogon.Size = new global::System.Drawing.Size(151, 37);
			this.sbLogon.TabIndex = 0;
			this.sbLogon.Click += new global::System.EventHandler(this.sbLogon_Click);
			this.tePassword.ImeMode = global::System.Windows.Forms.ImeMode.Off;
			this.tePassword.Location = new global::System.Drawing.Point(75, 57);
			this.tePassword.Margin = new global::System.Windows.Forms.Padding(3, 2, 3, 2);
			this.tePassword.Name = "tePassword";
			this.tePassword.Properties.Appearance.Font = new global::System.Drawing.Font("微软雅黑", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			this.tePassword.Properties.Appearance.Options.UseFont = true;
			this.tePassword.Properties.NullValuePromptShowForEmptyValue = true;
			this.tePassword.Properties.UseSystemPasswordChar = true;
			this.tePassword.Size = new global::System.Drawing.Size(230, 24);
			this.tePassword.TabIndex = 2;
			this.teUserName.EditValue = "";
			this.teUserName.ImeMode = global::System.Windows.Forms.ImeMode.Disable;
			this.teUserName.Location = new global::System.Drawing.Point(75, 28);
			this.teUserName.Margin = new global::System.Windows.Forms.Padding(3, 2, 3, 2);
			this.teUserName.Name = "teUserName";
			this.teUserName.Properties.Appearance.Font = new global::System.Drawing.Font("微软雅黑", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			this.teUserName.Properties.Appearance.Options.UseFont = true;
			this.teUserName.Properties.NullValuePromptShowForEmptyValue = true;
			this.teUserName.Size = new global::System.Drawing.Size(230, 24);
			this.teUserName.TabIndex = 1;
			base.AcceptButton = this.sbLogon;
			base.Appearance.ForeColor = global::System.Drawing.Color.FromArgb(32, 31, 53);
			base.Appearance.Options.UseFont = true;
			base.Appearance.Options.UseForeColor = true;
			base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.None;
			base.ClientSize = new global::System.Drawing.Size(401, 259);
			base.Controls.Add(this.splitContainerLogin);
			this.Font = new global::System.Drawing.Font("微软雅黑", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 134);
			base.FormBorderEffect = global::DevExpress.XtraEditors.FormBorderEffect.Shadow;
			base.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
			base.Icon = (global::System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.ImeMode = global::System.Windows.Forms.ImeMode.Disable;
			base.Margin = new global::System.Windows.Forms.Padding(0);
			base.MaximizeBox = false;
			base.Name = "LogonForm";
			base.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "登录";
			base.Move += new global::System.EventHandler(this.Login_Move);
			this.splitContainerLogin.Panel1.ResumeLayout(false);
			this.splitContainerLogin.Panel2.ResumeLayout(false);
			this.splitContainerLogin.Panel2.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)this.splitContainerLogin).EndInit();
			this.splitContainerLogin.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)this.peBanner.Properties).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.peSetting.Properties).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.marqueeProgressBarControl.Properties).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.ceAutoLogon.Properties).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.ceSavePassword.Properties).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.tePassword.Properties).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.teUserName.Properties).EndInit();
			base.ResumeLayout(false);
		}
	}
}
