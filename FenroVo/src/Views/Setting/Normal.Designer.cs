using NSEC.Controls;

namespace FenroVo.Views.Setting
{
	partial class Normal
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Normal));
			this.icImage = new DevExpress.Utils.ImageCollection(this.components);
			this.ceAutoRun = new DevExpress.XtraEditors.CheckEdit();
			this.ceCloseExit = new DevExpress.XtraEditors.CheckEdit();
			this.icbeSkin = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.lcTitle = new DevExpress.XtraEditors.LabelControl();
			this.ceShowChar = new DevExpress.XtraEditors.CheckEdit();
			this.lcTip2 = new DevExpress.XtraEditors.LabelControl();
			this.tePassword = new DevExpress.XtraEditors.TextEdit();
			this.lcPassword = new DevExpress.XtraEditors.LabelControl();
			this.ceClearRec = new DevExpress.XtraEditors.CheckEdit();
			this.lcClearRec = new DevExpress.XtraEditors.LabelControl();
			this.seClearRec = new DevExpress.XtraEditors.SpinEdit();
			this.hleUserExperience = new SelfLink();
			((System.ComponentModel.ISupportInitialize)(this.icImage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ceAutoRun.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ceCloseExit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.icbeSkin.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ceShowChar.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tePassword.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ceClearRec.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.seClearRec.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.hleUserExperience.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// icImage
			// 
			this.icImage.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("icImage.ImageStream")));
			this.icImage.Images.SetKeyName(0, "Office2013.png");
			this.icImage.Images.SetKeyName(1, "Office2007Silver.png");
			this.icImage.Images.SetKeyName(2, "Office2010Black.png");
			// 
			// ceAutoRun
			// 
			this.ceAutoRun.Location = new System.Drawing.Point(24, 71);
			this.ceAutoRun.Name = "ceAutoRun";
			this.ceAutoRun.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ceAutoRun.Properties.Appearance.Options.UseFont = true;
			this.ceAutoRun.Properties.Caption = "开机自动运行";
			this.ceAutoRun.Size = new System.Drawing.Size(154, 21);
			this.ceAutoRun.TabIndex = 5;
			// 
			// ceCloseExit
			// 
			this.ceCloseExit.Location = new System.Drawing.Point(24, 111);
			this.ceCloseExit.Name = "ceCloseExit";
			this.ceCloseExit.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ceCloseExit.Properties.Appearance.Options.UseFont = true;
			this.ceCloseExit.Properties.Caption = "关闭主窗口时,退出程序";
			this.ceCloseExit.Size = new System.Drawing.Size(154, 21);
			this.ceCloseExit.TabIndex = 6;
			// 
			// icbeSkin
			// 
			this.icbeSkin.Location = new System.Drawing.Point(402, 393);
			this.icbeSkin.Name = "icbeSkin";
			this.icbeSkin.Properties.AllowFocused = false;
			this.icbeSkin.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.icbeSkin.Properties.Appearance.Options.UseFont = true;
			this.icbeSkin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.icbeSkin.Properties.DropDownRows = 8;
			this.icbeSkin.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
			new DevExpress.XtraEditors.Controls.ImageComboBoxItem("纯白", "Office 2013", -1),
			new DevExpress.XtraEditors.Controls.ImageComboBoxItem("浅蓝", "Office 2010 Blue", -1),
			new DevExpress.XtraEditors.Controls.ImageComboBoxItem("银色", "Office 2010 Silver", -1)});
			this.icbeSkin.Properties.SmallImages = "icImage";
			this.icbeSkin.Size = new System.Drawing.Size(228, 24);
			this.icbeSkin.TabIndex = 7;
			this.icbeSkin.Visible = false;
			this.icbeSkin.SelectedIndexChanged += new System.EventHandler(this.Skin_SelectedIndexChanged);
			// 
			// labelControl1
			// 
			this.labelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelControl1.Location = new System.Drawing.Point(341, 396);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(51, 17);
			this.labelControl1.TabIndex = 8;
			this.labelControl1.Text = "主题皮肤:";
			this.labelControl1.Visible = false;
			// 
			// lcTitle
			// 
			this.lcTitle.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lcTitle.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(87)))), ((int)(((byte)(154)))));
			this.lcTitle.Location = new System.Drawing.Point(24, 24);
			this.lcTitle.Name = "lcTitle";
			this.lcTitle.Size = new System.Drawing.Size(64, 21);
			this.lcTitle.TabIndex = 19;
			this.lcTitle.Text = "常规设置";
			// 
			// ceShowChar
			// 
			this.ceShowChar.Location = new System.Drawing.Point(320, 155);
			this.ceShowChar.Name = "ceShowChar";
			this.ceShowChar.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ceShowChar.Properties.Appearance.Options.UseFont = true;
			this.ceShowChar.Properties.Caption = "显示字符";
			this.ceShowChar.Size = new System.Drawing.Size(72, 21);
			this.ceShowChar.TabIndex = 23;
			this.ceShowChar.CheckedChanged += new System.EventHandler(this.ceShowChar_CheckedChanged);
			// 
			// lcTip2
			// 
			this.lcTip2.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lcTip2.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lcTip2.Location = new System.Drawing.Point(62, 186);
			this.lcTip2.Name = "lcTip2";
			this.lcTip2.Size = new System.Drawing.Size(271, 17);
			this.lcTip2.TabIndex = 22;
			this.lcTip2.Text = "*最长不超过16位，用于管理服务器、卸载客户端等";
			// 
			// tePassword
			// 
			this.tePassword.Location = new System.Drawing.Point(85, 153);
			this.tePassword.Name = "tePassword";
			this.tePassword.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tePassword.Properties.Appearance.Options.UseFont = true;
			this.tePassword.Properties.MaxLength = 16;
			this.tePassword.Properties.UseSystemPasswordChar = true;
			this.tePassword.Size = new System.Drawing.Size(228, 24);
			this.tePassword.TabIndex = 20;
			// 
			// lcPassword
			// 
			this.lcPassword.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lcPassword.Location = new System.Drawing.Point(24, 156);
			this.lcPassword.Name = "lcPassword";
			this.lcPassword.Size = new System.Drawing.Size(51, 17);
			this.lcPassword.TabIndex = 21;
			this.lcPassword.Text = "管理密码:";
			// 
			// ceClearRec
			// 
			this.ceClearRec.EditValue = "0";
			this.ceClearRec.Location = new System.Drawing.Point(341, 425);
			this.ceClearRec.Name = "ceClearRec";
			this.ceClearRec.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ceClearRec.Properties.Appearance.Options.UseFont = true;
			this.ceClearRec.Properties.Caption = "自动清理";
			this.ceClearRec.Properties.ValueChecked = "1";
			this.ceClearRec.Properties.ValueUnchecked = "0";
			this.ceClearRec.Size = new System.Drawing.Size(77, 21);
			this.ceClearRec.TabIndex = 24;
			this.ceClearRec.Visible = false;
			this.ceClearRec.CheckedChanged += new System.EventHandler(this.ceClearRec_CheckedChanged);
			// 
			// lcClearRec
			// 
			this.lcClearRec.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lcClearRec.Location = new System.Drawing.Point(485, 427);
			this.lcClearRec.Name = "lcClearRec";
			this.lcClearRec.Size = new System.Drawing.Size(108, 17);
			this.lcClearRec.TabIndex = 26;
			this.lcClearRec.Text = "天前的屏幕录像文件";
			this.lcClearRec.Visible = false;
			// 
			// seClearRec
			// 
			this.seClearRec.EditValue = new decimal(new int[] {
			20,
			0,
			0,
			0});
			this.seClearRec.Location = new System.Drawing.Point(414, 423);
			this.seClearRec.Name = "seClearRec";
			this.seClearRec.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.seClearRec.Properties.Appearance.Options.UseFont = true;
			this.seClearRec.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.seClearRec.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.seClearRec.Properties.IsFloatValue = false;
			this.seClearRec.Properties.Mask.EditMask = "N00";
			this.seClearRec.Properties.MaxValue = new decimal(new int[] {
			500,
			0,
			0,
			0});
			this.seClearRec.Properties.MinValue = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.seClearRec.Properties.NullText = "20";
			this.seClearRec.Size = new System.Drawing.Size(67, 24);
			this.seClearRec.TabIndex = 27;
			this.seClearRec.Visible = false;
			// 
			// hleUserExperience
			// 
			this.hleUserExperience.Cursor = System.Windows.Forms.Cursors.Hand;
			this.hleUserExperience.EditValue = "用户体验改善计划";
			this.hleUserExperience.Location = new System.Drawing.Point(24, 415);
			this.hleUserExperience.Name = "hleUserExperience";
			this.hleUserExperience.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.hleUserExperience.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
			this.hleUserExperience.Properties.Appearance.Options.UseFont = true;
			this.hleUserExperience.Properties.Appearance.Options.UseForeColor = true;
			this.hleUserExperience.Size = new System.Drawing.Size(107, 24);
			this.hleUserExperience.TabIndex = 9;
			this.hleUserExperience.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hleUserExperience_OpenLink);
			// 
			// Normal
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.seClearRec);
			this.Controls.Add(this.lcClearRec);
			this.Controls.Add(this.ceClearRec);
			this.Controls.Add(this.ceShowChar);
			this.Controls.Add(this.lcTip2);
			this.Controls.Add(this.tePassword);
			this.Controls.Add(this.lcPassword);
			this.Controls.Add(this.lcTitle);
			this.Controls.Add(this.hleUserExperience);
			this.Controls.Add(this.labelControl1);
			this.Controls.Add(this.icbeSkin);
			this.Controls.Add(this.ceCloseExit);
			this.Controls.Add(this.ceAutoRun);
			this.Name = "Normal";
			this.Size = new System.Drawing.Size(649, 461);
			((System.ComponentModel.ISupportInitialize)(this.icImage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ceAutoRun.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ceCloseExit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.icbeSkin.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ceShowChar.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tePassword.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ceClearRec.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.seClearRec.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.hleUserExperience.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private DevExpress.Utils.ImageCollection icImage;
		private DevExpress.XtraEditors.CheckEdit ceAutoRun;
		private DevExpress.XtraEditors.CheckEdit ceCloseExit;
		private DevExpress.XtraEditors.ImageComboBoxEdit icbeSkin;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private SelfLink hleUserExperience;
		private DevExpress.XtraEditors.LabelControl lcTitle;
		private DevExpress.XtraEditors.CheckEdit ceShowChar;
		private DevExpress.XtraEditors.LabelControl lcTip2;
		private DevExpress.XtraEditors.TextEdit tePassword;
		private DevExpress.XtraEditors.LabelControl lcPassword;
		private DevExpress.XtraEditors.CheckEdit ceClearRec;
		private DevExpress.XtraEditors.LabelControl lcClearRec;
		private DevExpress.XtraEditors.SpinEdit seClearRec;
	}
}
