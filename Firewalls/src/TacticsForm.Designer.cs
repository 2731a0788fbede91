namespace Firewalls
{
    partial class TacticsForm
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.RadioGroup rgRule;
        private DevExpress.XtraEditors.RadioGroup rgFunction;
        private DevExpress.XtraEditors.RadioGroup rgConnect;
        private DevExpress.XtraEditors.LabelControl lcInformation;
        private DevExpress.XtraEditors.SimpleButton sbCancel1;
        private DevExpress.XtraEditors.LabelControl lcRule;
        private DevExpress.XtraEditors.LabelControl lcFunction;
        private DevExpress.XtraEditors.LabelControl lcConnect;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.Splitter splitter1;
        private DevExpress.XtraEditors.SimpleButton sbOk;
        private DevExpress.XtraEditors.LabelControl lcName;
        private DevExpress.XtraEditors.TextEdit teName;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxvpMsg;
        private DevExpress.XtraEditors.RadioGroup rgAction;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit teRule;
        private DevExpress.XtraEditors.LabelControl lcsize_note;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.rgRule = new DevExpress.XtraEditors.RadioGroup();
            this.rgFunction = new DevExpress.XtraEditors.RadioGroup();
            this.rgConnect = new DevExpress.XtraEditors.RadioGroup();
            this.lcInformation = new DevExpress.XtraEditors.LabelControl();
            this.sbCancel1 = new DevExpress.XtraEditors.SimpleButton();
            this.lcRule = new DevExpress.XtraEditors.LabelControl();
            this.lcFunction = new DevExpress.XtraEditors.LabelControl();
            this.lcConnect = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.sbOk = new DevExpress.XtraEditors.SimpleButton();
            this.lcName = new DevExpress.XtraEditors.LabelControl();
            this.teName = new DevExpress.XtraEditors.TextEdit();
            this.dxvpMsg = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.teRule = new DevExpress.XtraEditors.TextEdit();
            this.rgAction = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lcsize_note = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.rgRule.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgFunction.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgConnect.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxvpMsg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teRule.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgAction.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // rgRule
            // 
            this.rgRule.EditValue = "OUT";
            this.rgRule.Location = new System.Drawing.Point(121, 85);
            this.rgRule.Margin = new System.Windows.Forms.Padding(2);
            this.rgRule.Name = "rgRule";
            this.rgRule.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.rgRule.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rgRule.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.rgRule.Properties.Appearance.Options.UseBackColor = true;
            this.rgRule.Properties.Appearance.Options.UseFont = true;
            this.rgRule.Properties.Appearance.Options.UseForeColor = true;
            this.rgRule.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgRule.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("OUT", "出站规则"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("IN", "入站规则")});
            this.rgRule.Size = new System.Drawing.Size(189, 33);
            this.rgRule.TabIndex = 0;
            // 
            // rgFunction
            // 
            this.rgFunction.EditValue = "PROCESS";
            this.rgFunction.Location = new System.Drawing.Point(121, 126);
            this.rgFunction.Margin = new System.Windows.Forms.Padding(2);
            this.rgFunction.Name = "rgFunction";
            this.rgFunction.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rgFunction.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.rgFunction.Properties.Appearance.Options.UseFont = true;
            this.rgFunction.Properties.Appearance.Options.UseForeColor = true;
            this.rgFunction.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgFunction.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("PROCESS", "程序"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("PORT", "端口"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("IP", "IP"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Expression", "表达式")});
            this.rgFunction.Size = new System.Drawing.Size(368, 37);
            this.rgFunction.TabIndex = 1;
            this.rgFunction.SelectedIndexChanged += new System.EventHandler(this.rgFunction_SelectedIndexChanged);
            // 
            // rgConnect
            // 
            this.rgConnect.EditValue = "TCP";
            this.rgConnect.Location = new System.Drawing.Point(121, 248);
            this.rgConnect.Margin = new System.Windows.Forms.Padding(2);
            this.rgConnect.Name = "rgConnect";
            this.rgConnect.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rgConnect.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.rgConnect.Properties.Appearance.Options.UseFont = true;
            this.rgConnect.Properties.Appearance.Options.UseForeColor = true;
            this.rgConnect.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgConnect.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("TCP", "TCP"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("UDP", "UDP"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("ALL", "任何")});
            this.rgConnect.Size = new System.Drawing.Size(278, 37);
            this.rgConnect.TabIndex = 3;
            // 
            // lcInformation
            // 
            this.lcInformation.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lcInformation.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.lcInformation.Location = new System.Drawing.Point(64, 206);
            this.lcInformation.Margin = new System.Windows.Forms.Padding(2);
            this.lcInformation.Name = "lcInformation";
            this.lcInformation.Size = new System.Drawing.Size(60, 17);
            this.lcInformation.TabIndex = 3;
            this.lcInformation.Text = "规则信息：";
            // 
            // sbCancel1
            // 
            this.sbCancel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbCancel1.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbCancel1.Appearance.Options.UseFont = true;
            this.sbCancel1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sbCancel1.ImeMode = System.Windows.Forms.ImeMode.On;
            this.sbCancel1.Location = new System.Drawing.Point(592, 12);
            this.sbCancel1.Name = "sbCancel1";
            this.sbCancel1.Size = new System.Drawing.Size(79, 26);
            this.sbCancel1.TabIndex = 5;
            this.sbCancel1.Text = "取消";
            // 
            // lcRule
            // 
            this.lcRule.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lcRule.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.lcRule.Location = new System.Drawing.Point(64, 94);
            this.lcRule.Name = "lcRule";
            this.lcRule.Size = new System.Drawing.Size(51, 17);
            this.lcRule.TabIndex = 8;
            this.lcRule.Text = "规则类型:";
            // 
            // lcFunction
            // 
            this.lcFunction.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lcFunction.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.lcFunction.Location = new System.Drawing.Point(64, 137);
            this.lcFunction.Name = "lcFunction";
            this.lcFunction.Size = new System.Drawing.Size(51, 17);
            this.lcFunction.TabIndex = 9;
            this.lcFunction.Text = "连接类型:";
            // 
            // lcConnect
            // 
            this.lcConnect.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lcConnect.Location = new System.Drawing.Point(64, 259);
            this.lcConnect.Name = "lcConnect";
            this.lcConnect.Size = new System.Drawing.Size(39, 17);
            this.lcConnect.TabIndex = 10;
            this.lcConnect.Text = "应用于:";
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.splitter1);
            this.panelControl1.Controls.Add(this.sbOk);
            this.panelControl1.Controls.Add(this.sbCancel1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 385);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(695, 50);
            this.panelControl1.TabIndex = 11;
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(196)))), ((int)(((byte)(203)))));
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitter1.Cursor = System.Windows.Forms.Cursors.Default;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(695, 1);
            this.splitter1.TabIndex = 66;
            this.splitter1.TabStop = false;
            // 
            // sbOk
            // 
            this.sbOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbOk.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbOk.Appearance.Options.UseFont = true;
            this.sbOk.Location = new System.Drawing.Point(504, 12);
            this.sbOk.Name = "sbOk";
            this.sbOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.sbOk.Size = new System.Drawing.Size(79, 26);
            this.sbOk.TabIndex = 4;
            this.sbOk.Text = "确定";
            this.sbOk.Click += new System.EventHandler(this.sbOk_Click);
            // 
            // lcName
            // 
            this.lcName.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lcName.Location = new System.Drawing.Point(64, 49);
            this.lcName.Name = "lcName";
            this.lcName.Size = new System.Drawing.Size(51, 17);
            this.lcName.TabIndex = 12;
            this.lcName.Text = "规则名称:";
            // 
            // teName
            // 
            this.teName.EditValue = "";
            this.dxvpMsg.SetIconAlignment(this.teName, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.teName.Location = new System.Drawing.Point(126, 46);
            this.teName.Name = "teName";
            this.teName.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.teName.Properties.Appearance.Options.UseFont = true;
            this.teName.Size = new System.Drawing.Size(483, 24);
            this.teName.TabIndex = 13;
            this.teName.Tag = "";
            this.teName.Validated += new System.EventHandler(this.teName_Validate);
            // 
            // teRule
            // 
            this.teRule.EditValue = "";
            this.dxvpMsg.SetIconAlignment(this.teRule, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.teRule.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.teRule.Location = new System.Drawing.Point(126, 203);
            this.teRule.Name = "teRule";
            this.teRule.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.teRule.Properties.Appearance.Options.UseFont = true;
            this.teRule.Size = new System.Drawing.Size(483, 24);
            this.teRule.TabIndex = 14;
            this.teRule.Tag = "";
            this.teRule.EditValueChanged += new System.EventHandler(this.teRule_EditValueChanged);
            // 
            // rgAction
            // 
            this.rgAction.EditValue = "ALLOW";
            this.rgAction.Location = new System.Drawing.Point(121, 302);
            this.rgAction.Margin = new System.Windows.Forms.Padding(2);
            this.rgAction.Name = "rgAction";
            this.rgAction.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rgAction.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.rgAction.Properties.Appearance.Options.UseFont = true;
            this.rgAction.Properties.Appearance.Options.UseForeColor = true;
            this.rgAction.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgAction.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("ALLOW", "允许"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("BLOCK", "阻止")});
            this.rgAction.Size = new System.Drawing.Size(189, 37);
            this.rgAction.TabIndex = 3;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.labelControl1.Location = new System.Drawing.Point(64, 313);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(51, 17);
            this.labelControl1.TabIndex = 10;
            this.labelControl1.Text = "应用规则:";
            // 
            // lcsize_note
            // 
            this.lcsize_note.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lcsize_note.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lcsize_note.Location = new System.Drawing.Point(126, 168);
            this.lcsize_note.Name = "lcsize_note";
            this.lcsize_note.Size = new System.Drawing.Size(302, 17);
            this.lcsize_note.TabIndex = 20;
            this.lcsize_note.Text = "控制程序连接的规则,规则信息填写例如：browser.exe。";
            // 
            // TacticsForm
            // 
            this.AcceptButton = this.sbOk;
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(695, 435);
            this.Controls.Add(this.lcsize_note);
            this.Controls.Add(this.teRule);
            this.Controls.Add(this.teName);
            this.Controls.Add(this.lcName);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.lcConnect);
            this.Controls.Add(this.lcFunction);
            this.Controls.Add(this.lcRule);
            this.Controls.Add(this.lcInformation);
            this.Controls.Add(this.rgAction);
            this.Controls.Add(this.rgConnect);
            this.Controls.Add(this.rgFunction);
            this.Controls.Add(this.rgRule);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TacticsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "添加规则";
            this.Load += new System.EventHandler(this.tactics_Load);
            ((System.ComponentModel.ISupportInitialize)(this.rgRule.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgFunction.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgConnect.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxvpMsg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teRule.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgAction.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
