/*
 * Shows a small dialog for editing the server address kept by LogonConfig. The constructor loads
 * the current address into the text box. OK or Enter validates the text and stores it through
 * setServIP before closing, while Cancel or Escape closes without storing. A tooltip hint flags
 * invalid input and is hidden when the dialog moves or closes.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using FenroVo.Models.ViewModels;
using System.Net;

namespace FenroVo.Views.Logon
{
    public class Setting : XtraForm
    {
        private const int WM_NCHITTEST = 0x0084;//Refers to the message for mouse query value
        private const int HTCLIENT = 0x0001;//Client
        private const int HTCAPTION = 0x0002;//Titile
        private const int HTCLOSE = 20;//Close

        /// <summary>
        /// Holds the current address; it is written back to LogonConfig only from Ok.
        /// </summary>
        private string strIP;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.TextEdit textEditServIP;
        private DevExpress.XtraEditors.LabelControl labelControlServ;
        private DevExpress.XtraEditors.SimpleButton simpleButtonServOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonServCancel;
        private DevExpress.Utils.ToolTipController toolTipControllerSetting;

        public Setting()
        {
            // The address is read before InitializeComponent but can be put into the text box only
            // after that call creates it.
            strIP = LogonConfig.GetInstance().GetServIP();

            InitializeComponent();

            textEditServIP.Text = strIP;
        }

        /// <summary>
        /// Modified save server ip address
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButtonServOK_Click(object sender, EventArgs e)
        {
            Ok();
        }

        /// <summary>
        /// Cancel Setting Form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButtonServCancel_Click(object sender, EventArgs e)
        {
            Cancel();
        }

        private void Ok()
        {
            IPAddress ip;

            if (!(IPAddress.TryParse(textEditServIP.Text, out ip)))
            {
                ToolTipControllerShowEventArgs args = toolTipControllerSetting.CreateShowArgs();
                args.ToolTip = @"服务器地址不合法";
                args.IconType = ToolTipIconType.Question;
                args.ShowBeak = true;
                args.Rounded = true;
                // On bad input the form stays open and the text is selected so it can be typed
                // over.
                toolTipControllerSetting.ShowHint(args, textEditServIP);

                textEditServIP.Focus();
                textEditServIP.SelectAll();
                return;
            }

            // The raw text is stored rather than ip.ToString(), so the saved string keeps the form
            // it was typed in.
            strIP = textEditServIP.Text;

            LogonConfig.GetInstance().setServIP(strIP);

            this.Close();
        }

        private void Cancel()
        {
            this.Close();
        }

        /// <summary>
        /// Hide ToolTip
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Setting_Move(object sender, EventArgs e)
        {
            // Hides a hint shown for bad input so it does not stay on screen after the dialog is
            // dragged.
            toolTipControllerSetting.HideHint();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_NCHITTEST:
                    base.WndProc(ref m);
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        /// <summary>
        /// Handle Keyboard Event
        /// </summary>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Returning true consumes Escape and Enter here, so Enter always goes through Ok's
            // validation and these keys are not passed on to the base handling.
            if (keyData == Keys.Escape)
            {
                Cancel();
                return true;
            }
            else if (keyData == Keys.Enter)
            {
                Ok();
                return true;
            }

            return base.ProcessDialogKey(keyData);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            toolTipControllerSetting.HideHint();
        }

        /// <summary>
        /// Lays out the controls, wires both Click handlers and makes the dialog a fixed window
        /// with no control box, centred on its parent.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.textEditServIP = new DevExpress.XtraEditors.TextEdit();
            this.labelControlServ = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonServOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonServCancel = new DevExpress.XtraEditors.SimpleButton();
            this.toolTipControllerSetting = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.textEditServIP.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // textEditServIP
            // 
            this.textEditServIP.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textEditServIP.Location = new System.Drawing.Point(92, 37);
            this.textEditServIP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditServIP.Name = "textEditServIP";
            this.textEditServIP.Size = new System.Drawing.Size(245, 20);
            this.textEditServIP.TabIndex = 0;
            // 
            // labelControlServ
            // 
            this.labelControlServ.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControlServ.Location = new System.Drawing.Point(12, 39);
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
            this.simpleButtonServOK.Location = new System.Drawing.Point(175, 78);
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
            this.simpleButtonServCancel.Location = new System.Drawing.Point(259, 78);
            this.simpleButtonServCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonServCancel.Name = "simpleButtonServCancel";
            this.simpleButtonServCancel.Size = new System.Drawing.Size(78, 26);
            this.simpleButtonServCancel.TabIndex = 3;
            this.simpleButtonServCancel.Text = "取消";
            this.simpleButtonServCancel.Click += new System.EventHandler(this.simpleButtonServCancel_Click);
            // 
            // Setting
            // 
            this.AcceptButton = this.simpleButtonServOK;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.simpleButtonServCancel;
            this.ClientSize = new System.Drawing.Size(349, 117);
            this.ControlBox = false;
            this.Controls.Add(this.simpleButtonServCancel);
            this.Controls.Add(this.simpleButtonServOK);
            this.Controls.Add(this.labelControlServ);
            this.Controls.Add(this.textEditServIP);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "Setting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设置";
            this.Move += new System.EventHandler(this.Setting_Move);
            ((System.ComponentModel.ISupportInitialize)(this.textEditServIP.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
