namespace FenroVo.Views.Operations
{
    partial class AccountSelectForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pcHeader = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lcDes = new DevExpress.XtraEditors.LabelControl();
            this.sHeader = new System.Windows.Forms.Splitter();
            this.pcFooter = new DevExpress.XtraEditors.PanelControl();
            this.sBottom = new System.Windows.Forms.Splitter();
            this.sbCancel = new DevExpress.XtraEditors.SimpleButton();
            this.sbSave = new DevExpress.XtraEditors.SimpleButton();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.gcusers = new DevExpress.XtraGrid.GridControl();
            this.gvusers = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcUserInfo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDiv = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcUser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPosition = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcUID = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.pcHeader)).BeginInit();
            this.pcHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcFooter)).BeginInit();
            this.pcFooter.SuspendLayout();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcusers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvusers)).BeginInit();
            this.SuspendLayout();
            // 
            // pcHeader
            // 
            this.pcHeader.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcHeader.Controls.Add(this.labelControl1);
            this.pcHeader.Controls.Add(this.lcDes);
            this.pcHeader.Controls.Add(this.sHeader);
            this.pcHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pcHeader.Location = new System.Drawing.Point(0, 0);
            this.pcHeader.Name = "pcHeader";
            this.pcHeader.Size = new System.Drawing.Size(764, 70);
            this.pcHeader.TabIndex = 5;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Location = new System.Drawing.Point(15, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 17);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "选择用户";
            // 
            // lcDes
            // 
            this.lcDes.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lcDes.Location = new System.Drawing.Point(38, 37);
            this.lcDes.Name = "lcDes";
            this.lcDes.Size = new System.Drawing.Size(144, 17);
            this.lcDes.TabIndex = 1;
            this.lcDes.Text = "请选择可以登录终端的用户";
            // 
            // sHeader
            // 
            this.sHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(196)))), ((int)(((byte)(203)))));
            this.sHeader.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.sHeader.Cursor = System.Windows.Forms.Cursors.Default;
            this.sHeader.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sHeader.Location = new System.Drawing.Point(0, 69);
            this.sHeader.Name = "sHeader";
            this.sHeader.Size = new System.Drawing.Size(764, 1);
            this.sHeader.TabIndex = 0;
            this.sHeader.TabStop = false;
            // 
            // pcFooter
            // 
            this.pcFooter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcFooter.Controls.Add(this.sBottom);
            this.pcFooter.Controls.Add(this.sbCancel);
            this.pcFooter.Controls.Add(this.sbSave);
            this.pcFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pcFooter.Location = new System.Drawing.Point(0, 457);
            this.pcFooter.Name = "pcFooter";
            this.pcFooter.Size = new System.Drawing.Size(764, 51);
            this.pcFooter.TabIndex = 6;
            // 
            // sBottom
            // 
            this.sBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(196)))), ((int)(((byte)(203)))));
            this.sBottom.Cursor = System.Windows.Forms.Cursors.Default;
            this.sBottom.Dock = System.Windows.Forms.DockStyle.Top;
            this.sBottom.Location = new System.Drawing.Point(0, 0);
            this.sBottom.Name = "sBottom";
            this.sBottom.Size = new System.Drawing.Size(764, 1);
            this.sBottom.TabIndex = 6;
            this.sBottom.TabStop = false;
            // 
            // sbCancel
            // 
            this.sbCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sbCancel.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbCancel.Appearance.Options.UseFont = true;
            this.sbCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sbCancel.Location = new System.Drawing.Point(662, 12);
            this.sbCancel.Name = "sbCancel";
            this.sbCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.sbCancel.Size = new System.Drawing.Size(90, 29);
            this.sbCancel.TabIndex = 5;
            this.sbCancel.Text = "取消";
            // 
            // sbSave
            // 
            this.sbSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sbSave.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbSave.Appearance.Options.UseFont = true;
            this.sbSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.sbSave.Enabled = false;
            this.sbSave.Location = new System.Drawing.Point(566, 12);
            this.sbSave.Name = "sbSave";
            this.sbSave.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.sbSave.Size = new System.Drawing.Size(90, 29);
            this.sbSave.TabIndex = 0;
            this.sbSave.Text = "确定";
            this.sbSave.Click += new System.EventHandler(this.sbSave_Click);
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.Controls.Add(this.gcusers, 0, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 70);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 1;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Size = new System.Drawing.Size(764, 387);
            this.tlpMain.TabIndex = 8;
            // 
            // gcusers
            // 
            this.gcusers.BackgroundImage = global::FenroVo.Properties.Resources.accountviewinfo;
            this.gcusers.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.gcusers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcusers.Location = new System.Drawing.Point(0, 0);
            this.gcusers.MainView = this.gvusers;
            this.gcusers.Margin = new System.Windows.Forms.Padding(0);
            this.gcusers.Name = "gcusers";
            this.gcusers.Size = new System.Drawing.Size(764, 387);
            this.gcusers.TabIndex = 1;
            this.gcusers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvusers});
            // 
            // gvusers
            // 
            this.gvusers.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.gvusers.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvusers.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.gvusers.Appearance.HorzLine.Options.UseBackColor = true;
            this.gvusers.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gvusers.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcUserInfo,
            this.gcDiv,
            this.gcUser,
            this.gcPosition,
            this.gcUID});
            this.gvusers.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gvusers.GridControl = this.gcusers;
            this.gvusers.Name = "gvusers";
            this.gvusers.OptionsBehavior.Editable = false;
            this.gvusers.OptionsCustomization.AllowColumnMoving = false;
            this.gvusers.OptionsCustomization.AllowFilter = false;
            this.gvusers.OptionsSelection.MultiSelect = true;
            this.gvusers.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gvusers.OptionsView.EnableAppearanceEvenRow = true;
            this.gvusers.OptionsView.ShowGroupPanel = false;
            this.gvusers.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gvusers.OptionsView.ShowIndicator = false;
            this.gvusers.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvusers.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gvusers_SelectionChanged);
            // 
            // gcUserInfo
            // 
            this.gcUserInfo.Caption = "员工姓名";
            this.gcUserInfo.FieldName = "staffName";
            this.gcUserInfo.Name = "gcUserInfo";
            this.gcUserInfo.OptionsColumn.AllowFocus = false;
            this.gcUserInfo.OptionsColumn.AllowShowHide = false;
            this.gcUserInfo.Visible = true;
            this.gcUserInfo.VisibleIndex = 2;
            this.gcUserInfo.Width = 176;
            // 
            // gcDiv
            // 
            this.gcDiv.Caption = "部门";
            this.gcDiv.FieldName = "dept";
            this.gcDiv.Name = "gcDiv";
            this.gcDiv.OptionsColumn.AllowFocus = false;
            this.gcDiv.OptionsColumn.AllowShowHide = false;
            this.gcDiv.Visible = true;
            this.gcDiv.VisibleIndex = 3;
            this.gcDiv.Width = 201;
            // 
            // gcUser
            // 
            this.gcUser.Caption = "用户名";
            this.gcUser.FieldName = "name";
            this.gcUser.Name = "gcUser";
            this.gcUser.OptionsColumn.AllowFocus = false;
            this.gcUser.OptionsColumn.AllowShowHide = false;
            this.gcUser.Visible = true;
            this.gcUser.VisibleIndex = 1;
            this.gcUser.Width = 115;
            // 
            // gcPosition
            // 
            this.gcPosition.Caption = "职务";
            this.gcPosition.FieldName = "position";
            this.gcPosition.Name = "gcPosition";
            this.gcPosition.OptionsColumn.AllowFocus = false;
            this.gcPosition.OptionsColumn.AllowShowHide = false;
            this.gcPosition.Visible = true;
            this.gcPosition.VisibleIndex = 4;
            this.gcPosition.Width = 197;
            // 
            // gcUID
            // 
            this.gcUID.Caption = "SID";
            this.gcUID.FieldName = "sid";
            this.gcUID.Name = "gcUID";
            this.gcUID.OptionsColumn.AllowFocus = false;
            this.gcUID.OptionsColumn.AllowShowHide = false;
            // 
            // AccountSelectForm
            // 
            this.AcceptButton = this.sbSave;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(764, 508);
            this.Controls.Add(this.tlpMain);
            this.Controls.Add(this.pcFooter);
            this.Controls.Add(this.pcHeader);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.ImeMode = System.Windows.Forms.ImeMode.On;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AccountSelectForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "用户选择";
            this.Load += new System.EventHandler(this.AccountSelectForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pcHeader)).EndInit();
            this.pcHeader.ResumeLayout(false);
            this.pcHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcFooter)).EndInit();
            this.pcFooter.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcusers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvusers)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl pcHeader;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lcDes;
        private System.Windows.Forms.Splitter sHeader;
        private DevExpress.XtraEditors.PanelControl pcFooter;
        private System.Windows.Forms.Splitter sBottom;
        private DevExpress.XtraEditors.SimpleButton sbCancel;
        private DevExpress.XtraEditors.SimpleButton sbSave;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private DevExpress.XtraGrid.GridControl gcusers;
        private DevExpress.XtraGrid.Views.Grid.GridView gvusers;
        private DevExpress.XtraGrid.Columns.GridColumn gcUserInfo;
        private DevExpress.XtraGrid.Columns.GridColumn gcDiv;
        private DevExpress.XtraGrid.Columns.GridColumn gcUID;
        private DevExpress.XtraGrid.Columns.GridColumn gcUser;
        private DevExpress.XtraGrid.Columns.GridColumn gcPosition;
    }
}
