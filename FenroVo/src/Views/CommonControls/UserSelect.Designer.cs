using NSEC.Controls;

namespace FenroVo.Views.CommonControls {
    partial class UserSelect {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserSelect));
            this.pnHeader = new DevExpress.XtraEditors.PanelControl();
            this.pcHeader2 = new DevExpress.XtraEditors.PanelControl();
            this.slSetting = new SelfLink();
            this.sbOk = new DevExpress.XtraEditors.SimpleButton();
            this.lbcDate = new DevExpress.XtraEditors.LabelControl();
            this.cmbDate = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.pcHeader1 = new DevExpress.XtraEditors.PanelControl();
            this.lbcDiv = new DevExpress.XtraEditors.LabelControl();
            this.cmbUserName = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.cmbDiv = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.lbcUserName = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pnHeader)).BeginInit();
            this.pnHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcHeader2)).BeginInit();
            this.pcHeader2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.slSetting.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcHeader1)).BeginInit();
            this.pcHeader1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDiv.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnHeader
            // 
            this.pnHeader.Controls.Add(this.pcHeader2);
            this.pnHeader.Controls.Add(this.pcHeader1);
            this.pnHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnHeader.Location = new System.Drawing.Point(0, 0);
            this.pnHeader.Name = "pnHeader";
            this.pnHeader.Size = new System.Drawing.Size(789, 40);
            this.pnHeader.TabIndex = 0;
            // 
            // pcHeader2
            // 
            this.pcHeader2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcHeader2.Controls.Add(this.slSetting);
            this.pcHeader2.Controls.Add(this.sbOk);
            this.pcHeader2.Controls.Add(this.lbcDate);
            this.pcHeader2.Controls.Add(this.cmbDate);
            this.pcHeader2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcHeader2.Location = new System.Drawing.Point(361, 2);
            this.pcHeader2.Name = "pcHeader2";
            this.pcHeader2.Size = new System.Drawing.Size(426, 36);
            this.pcHeader2.TabIndex = 8;
            // 
            // slSetting
            // 
            this.slSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.slSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.slSetting.EditValue = "审计设置";
            this.slSetting.Location = new System.Drawing.Point(359, 8);
            this.slSetting.Name = "slSetting";
            this.slSetting.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.slSetting.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.slSetting.Properties.Appearance.Options.UseFont = true;
            this.slSetting.Properties.Appearance.Options.UseForeColor = true;
            this.slSetting.Size = new System.Drawing.Size(55, 24);
            this.slSetting.TabIndex = 7;
            this.slSetting.Visible = false;
            // 
            // sbOk
            // 
            this.sbOk.Image = ((System.Drawing.Image)(resources.GetObject("sbOk.Image")));
            this.sbOk.Location = new System.Drawing.Point(183, 7);
            this.sbOk.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.sbOk.Name = "sbOk";
            this.sbOk.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.sbOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.sbOk.Size = new System.Drawing.Size(75, 24);
            this.sbOk.TabIndex = 4;
            this.sbOk.Text = "查  询";
            this.sbOk.Click += new System.EventHandler(this.sbOk_Click);
            // 
            // lbcDate
            // 
            this.lbcDate.Location = new System.Drawing.Point(6, 11);
            this.lbcDate.Name = "lbcDate";
            this.lbcDate.Size = new System.Drawing.Size(48, 14);
            this.lbcDate.TabIndex = 6;
            this.lbcDate.Text = "时间段：";
            // 
            // cmbDate
            // 
            this.cmbDate.EditValue = ((short)(1));
            this.cmbDate.Location = new System.Drawing.Point(60, 7);
            this.cmbDate.Name = "cmbDate";
            this.cmbDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbDate.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("最近三天", ((short)(1)), -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("最近一周", ((short)(2)), -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("最近一个月", ((short)(3)), -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("最近三个月", "4", -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("最近一年", "5", -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("不限", ((short)(0)), -1)});
            this.cmbDate.Size = new System.Drawing.Size(100, 20);
            this.cmbDate.TabIndex = 3;
            // 
            // pcHeader1
            // 
            this.pcHeader1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcHeader1.Controls.Add(this.lbcDiv);
            this.pcHeader1.Controls.Add(this.cmbUserName);
            this.pcHeader1.Controls.Add(this.cmbDiv);
            this.pcHeader1.Controls.Add(this.lbcUserName);
            this.pcHeader1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pcHeader1.Location = new System.Drawing.Point(2, 2);
            this.pcHeader1.Name = "pcHeader1";
            this.pcHeader1.Size = new System.Drawing.Size(359, 36);
            this.pcHeader1.TabIndex = 7;
            // 
            // lbcDiv
            // 
            this.lbcDiv.Location = new System.Drawing.Point(15, 11);
            this.lbcDiv.Name = "lbcDiv";
            this.lbcDiv.Size = new System.Drawing.Size(36, 14);
            this.lbcDiv.TabIndex = 0;
            this.lbcDiv.Text = "部门：";
            // 
            // cmbUserName
            // 
            this.cmbUserName.EditValue = "*";
            this.cmbUserName.Location = new System.Drawing.Point(238, 7);
            this.cmbUserName.Name = "cmbUserName";
            this.cmbUserName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbUserName.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("所有用户", "*", -1)});
            this.cmbUserName.Size = new System.Drawing.Size(100, 20);
            this.cmbUserName.TabIndex = 2;
            this.cmbUserName.Enter += new System.EventHandler(this.cmbUserName_Enter);
            // 
            // cmbDiv
            // 
            this.cmbDiv.EditValue = "*";
            this.cmbDiv.Location = new System.Drawing.Point(57, 7);
            this.cmbDiv.Name = "cmbDiv";
            this.cmbDiv.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbDiv.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("所有部门", "*", -1)});
            this.cmbDiv.Size = new System.Drawing.Size(100, 20);
            this.cmbDiv.TabIndex = 1;
            this.cmbDiv.SelectedIndexChanged += new System.EventHandler(this.cmbDiv_SelectedIndexChanged);
            // 
            // lbcUserName
            // 
            this.lbcUserName.Location = new System.Drawing.Point(184, 11);
            this.lbcUserName.Name = "lbcUserName";
            this.lbcUserName.Size = new System.Drawing.Size(48, 14);
            this.lbcUserName.TabIndex = 3;
            this.lbcUserName.Text = "用户名：";
            // 
            // UserSelect
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnHeader);
            this.Name = "UserSelect";
            this.Size = new System.Drawing.Size(789, 40);
            ((System.ComponentModel.ISupportInitialize)(this.pnHeader)).EndInit();
            this.pnHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcHeader2)).EndInit();
            this.pcHeader2.ResumeLayout(false);
            this.pcHeader2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.slSetting.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcHeader1)).EndInit();
            this.pcHeader1.ResumeLayout(false);
            this.pcHeader1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDiv.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl pnHeader;
        private DevExpress.XtraEditors.LabelControl lbcDiv;
        private DevExpress.XtraEditors.LabelControl lbcUserName;
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbUserName;
        private DevExpress.XtraEditors.SimpleButton sbOk;
        private DevExpress.XtraEditors.LabelControl lbcDate;
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbDate;
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbDiv;
        private DevExpress.XtraEditors.PanelControl pcHeader1;
        private DevExpress.XtraEditors.PanelControl pcHeader2;
        private SelfLink slSetting;
    }
}
