/*
 * Pre-logon settings dialog in which the user picks how the server is addressed (IP address,
 * private domain or public domain) and types that address. The constructor loads both values from
 * the LocalConfig singleton. The OK button and the Enter key go through Ok, which rejects a blank
 * address and otherwise writes both values back and saves them. The Cancel button and the Escape
 * key close the dialog without saving.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NSEC.Core.Models.Others;
using DevExpress.XtraEditors.DXErrorProvider;

namespace NSEC.Controls.Logon
{
    /// <summary>
    /// 服务器地设置统一管理窗口（登陆前设置）
    /// </summary>
    public class LogonSettingForm : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;

        private const int WM_NCHITTEST = 0x0084;
        private const int HTCLIENT = (int)1;
        private const int HTCAPTION = (int)0x0002;
        private const int HTCLOSE = (int)0x0014;

        //--服务器IP地址

        private DevExpress.XtraEditors.TextEdit textEditServIP;
        private DevExpress.XtraEditors.LabelControl labelControlServ;
        private DevExpress.XtraEditors.SimpleButton simpleButtonServOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonServCancel;
        private DevExpress.XtraEditors.PanelControl pcFooter;
        private Splitter splitter1;
        /// <summary>
        /// The selected index doubles as the IPServerType value, so the item order 0, 1, 2 must
        /// match that enum.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup rgServIP;
        /// <summary>
        /// Holds the IsNotBlank rule for textEditServIP; Ok fills in the rule's error text at run
        /// time.
        /// </summary>
        private DXValidationProvider dxvpMsg;

        public LogonSettingForm()
        {
            this.InitializeComponent();

            //服务器IP地址
            this.rgServIP.SelectedIndex = (int)LocalConfig.GetInstance().IPorType;
            this.textEditServIP.Text = LocalConfig.GetInstance().IPorWID;
        }

        /// <summary>
        /// 服务器地址确定事件
        /// </summary>
        private void simpleButtonServOK_Click(object sender, EventArgs e)
        {
            this.Ok();
        }

        /// <summary>
        /// 服务器地址取消事件
        /// </summary>
        private void simpleButtonServCancel_Click(object sender, EventArgs e)
        {
            this.Cancel();
        }

        /// <summary>
        /// 确定事件
        /// </summary>
        private void Ok()
        {
            // Whitespace-only input counts as blank. The error text names the selected kind, so
            // index 1 gives "请填写正确的私有域名". Nothing is saved and the dialog stays open.
            if (this.textEditServIP.Text.Trim().Length == 0)
            {
                this.dxvpMsg.GetValidationRule(this.textEditServIP).ErrorText = string.Format("请填写正确的{0}", this.rgServIP.Properties.Items[this.rgServIP.SelectedIndex].Description);
                this.textEditServIP.Focus();
                this.dxvpMsg.Validate();
                return;
            }

            LocalConfig.GetInstance().IPorType = (IPServerType)this.rgServIP.SelectedIndex;
            // The untrimmed text is stored. Save must follow both assignments so that the type and
            // the address are persisted together.
            LocalConfig.GetInstance().IPorWID = this.textEditServIP.Text;
            LocalConfig.GetInstance().Save();

            this.Close();
        }

        /// <summary>
        /// 返回
        /// </summary>
        private void Cancel()
        {
            this.Close();
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 处理键盘事件
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // These keys are intercepted before default dialog handling. Enter therefore runs Ok
            // whichever control has focus, including the Cancel button.
            if (keyData == Keys.Escape)
            {
                this.Cancel();
                return true;
            }
            if (keyData == Keys.Enter)
            {
                this.Ok();
                return true;
            }

            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// 系统回调窗体方法
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_NCHITTEST:
                    {
                        // The default hit-test result is left unchanged, so the window keeps
                        // standard drag and close behaviour.
                        base.WndProc(ref m);
                        int result = (int)m.Result;
                        break;
                    }
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        /// <summary>
        /// 变量初始化和页面初始化
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule1 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            this.textEditServIP = new DevExpress.XtraEditors.TextEdit();
            this.labelControlServ = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonServOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonServCancel = new DevExpress.XtraEditors.SimpleButton();
            this.pcFooter = new DevExpress.XtraEditors.PanelControl();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.rgServIP = new DevExpress.XtraEditors.RadioGroup();
            this.dxvpMsg = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider();
            ((System.ComponentModel.ISupportInitialize)(this.textEditServIP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcFooter)).BeginInit();
            this.pcFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgServIP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxvpMsg)).BeginInit();
            this.SuspendLayout();
            // 
            // textEditServIP
            // 
            this.dxvpMsg.SetIconAlignment(this.textEditServIP, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.textEditServIP.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textEditServIP.Location = new System.Drawing.Point(111, 77);
            this.textEditServIP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditServIP.Name = "textEditServIP";
            this.textEditServIP.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.textEditServIP.Properties.Appearance.Options.UseFont = true;
            this.textEditServIP.Size = new System.Drawing.Size(245, 24);
            this.textEditServIP.TabIndex = 0;

            conditionValidationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule1.ErrorText = "";
            conditionValidationRule1.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Information;
            this.dxvpMsg.SetValidationRule(this.textEditServIP, conditionValidationRule1);
            // 
            // labelControlServ
            // 
            this.labelControlServ.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControlServ.Location = new System.Drawing.Point(31, 79);
            this.labelControlServ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControlServ.Name = "labelControlServ";
            this.labelControlServ.Size = new System.Drawing.Size(63, 17);
            this.labelControlServ.TabIndex = 1;
            this.labelControlServ.Text = "服务器地址:";
            // 
            // simpleButtonServOK
            // 
            this.simpleButtonServOK.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.simpleButtonServOK.Appearance.Options.UseFont = true;
            this.simpleButtonServOK.Location = new System.Drawing.Point(223, 12);
            this.simpleButtonServOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonServOK.Name = "simpleButtonServOK";
            this.simpleButtonServOK.Size = new System.Drawing.Size(78, 26);
            this.simpleButtonServOK.TabIndex = 2;
            this.simpleButtonServOK.Text = "确定";
            this.simpleButtonServOK.Click += new System.EventHandler(this.simpleButtonServOK_Click);
            // 
            // simpleButtonServCancel
            // 
            this.simpleButtonServCancel.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.simpleButtonServCancel.Appearance.Options.UseFont = true;
            this.simpleButtonServCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonServCancel.Location = new System.Drawing.Point(307, 12);
            this.simpleButtonServCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonServCancel.Name = "simpleButtonServCancel";
            this.simpleButtonServCancel.Size = new System.Drawing.Size(78, 26);
            this.simpleButtonServCancel.TabIndex = 3;
            this.simpleButtonServCancel.Text = "取消";
            this.simpleButtonServCancel.Click += new System.EventHandler(this.simpleButtonServCancel_Click);
            // 
            // pcFooter
            // 
            this.pcFooter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcFooter.Controls.Add(this.splitter1);
            this.pcFooter.Controls.Add(this.simpleButtonServCancel);
            this.pcFooter.Controls.Add(this.simpleButtonServOK);
            this.pcFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pcFooter.Location = new System.Drawing.Point(0, 140);
            this.pcFooter.Name = "pcFooter";
            this.pcFooter.Size = new System.Drawing.Size(401, 51);
            this.pcFooter.TabIndex = 4;
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(196)))), ((int)(((byte)(203)))));
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitter1.Cursor = System.Windows.Forms.Cursors.Default;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Enabled = false;
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(401, 1);
            this.splitter1.TabIndex = 0;
            this.splitter1.TabStop = false;
            // 
            // rgServIP
            // 
            this.rgServIP.EditValue = 0;
            this.rgServIP.Location = new System.Drawing.Point(26, 42);
            this.rgServIP.Name = "rgServIP";
            this.rgServIP.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgServIP.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rgServIP.Properties.Appearance.Options.UseBackColor = true;
            this.rgServIP.Properties.Appearance.Options.UseFont = true;
            this.rgServIP.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgServIP.Properties.Columns = 3;
            this.rgServIP.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "IP地址"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "私有域名"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "公有域名")});
            this.rgServIP.Size = new System.Drawing.Size(359, 25);
            this.rgServIP.TabIndex = 67;
            // 
            // LogonSettingForm
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.simpleButtonServCancel;
            this.ClientSize = new System.Drawing.Size(401, 191);
            this.ControlBox = false;
            this.Controls.Add(this.pcFooter);
            this.Controls.Add(this.rgServIP);
            this.Controls.Add(this.labelControlServ);
            this.Controls.Add(this.textEditServIP);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "LogonSettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设置";
            ((System.ComponentModel.ISupportInitialize)(this.textEditServIP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcFooter)).EndInit();
            this.pcFooter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgServIP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxvpMsg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
