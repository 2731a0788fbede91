namespace FenroVo.Views.Monitor
{
    partial class SoftLogResult
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SoftLogResult));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pnRoot = new System.Windows.Forms.Panel();
            this.pnHeader = new DevExpress.XtraEditors.PanelControl();
            this.pcHeader2 = new DevExpress.XtraEditors.PanelControl();
            this.lbcDate = new DevExpress.XtraEditors.LabelControl();
            this.sbOk = new DevExpress.XtraEditors.SimpleButton();
            this.deTime = new DevExpress.XtraEditors.DateEdit();
            this.pcHeader1 = new DevExpress.XtraEditors.PanelControl();
            this.lbcDiv = new DevExpress.XtraEditors.LabelControl();
            this.cmbDiv = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.lbcUserName = new DevExpress.XtraEditors.LabelControl();
            this.cmbUserName = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.gcSoftLog = new DevExpress.XtraGrid.GridControl();
            this.gvSoftLog = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcDiv = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcUName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcThread = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ripbRate = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.pcDock = new DevExpress.XtraEditors.PanelControl();

            this.pnRoot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnHeader)).BeginInit();
            this.pnHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcHeader2)).BeginInit();
            this.pcHeader2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deTime.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcHeader1)).BeginInit();
            this.pcHeader1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDiv.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSoftLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSoftLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ripbRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcDock)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // pnRoot
            // 
            this.pnRoot.Controls.Add(this.pnHeader);
            this.pnRoot.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnRoot.Location = new System.Drawing.Point(0, 0);
            this.pnRoot.Name = "pnRoot";
            this.pnRoot.Size = new System.Drawing.Size(789, 41);
            this.pnRoot.TabIndex = 1;
            //
            //pnHeader
            //
            this.pnHeader.Controls.Add(this.pcHeader2);
            this.pnHeader.Controls.Add(this.pcHeader1);
            this.pnHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnHeader.Location = new System.Drawing.Point(0, 0);
            this.pnHeader.Name = "pnHeader";
            this.pnHeader.Size = new System.Drawing.Size(789, 40);
            this.pnHeader.TabIndex = 0;
            //
            //pcHeader2
            //
            this.pcHeader2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcHeader2.Controls.Add(this.lbcDate);
            this.pcHeader2.Controls.Add(this.sbOk);
            this.pcHeader2.Controls.Add(this.deTime);
            this.pcHeader2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcHeader2.Location = new System.Drawing.Point(361, 2);
            this.pcHeader2.Name = "pcHeader2";
            this.pcHeader2.Size = new System.Drawing.Size(426, 36);
            this.pcHeader2.TabIndex = 9;
            //
            // lbcDate
            // 
            this.lbcDate.Location = new System.Drawing.Point(6, 11);
            this.lbcDate.Name = "lbcDate";
            this.lbcDate.Size = new System.Drawing.Size(36, 14);
            this.lbcDate.TabIndex = 6;
            this.lbcDate.Text = "时间：";
            // 
            // sbOk
            // 
            this.sbOk.Image = ((System.Drawing.Image)(resources.GetObject("sbOk.Image")));
            this.sbOk.Location = new System.Drawing.Point(183, 6);
            this.sbOk.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.sbOk.Name = "sbOk";
            this.sbOk.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.sbOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.sbOk.Size = new System.Drawing.Size(75, 25);
            this.sbOk.TabIndex = 4;
            this.sbOk.Text = "查  询";
            this.sbOk.Click += new System.EventHandler(this.sbOk_Click);
            // 
            // deTime
            // 
            this.deTime.EditValue = null;
            this.deTime.Location = new System.Drawing.Point(48, 8);
            this.deTime.Name = "deTime";
            this.deTime.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.deTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deTime.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deTime.Size = new System.Drawing.Size(100, 20);
            this.deTime.TabIndex = 7;

            //
            //pcHeader1
            //
            this.pcHeader1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcHeader1.Controls.Add(this.lbcDiv);
            this.pcHeader1.Controls.Add(this.cmbDiv);
            this.pcHeader1.Controls.Add(this.lbcUserName);
            this.pcHeader1.Controls.Add(this.cmbUserName);
            this.pcHeader1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pcHeader1.Location = new System.Drawing.Point(2, 2);
            this.pcHeader1.Name = "pcHeader1";
            this.pcHeader1.Size = new System.Drawing.Size(359, 36);
            this.pcHeader1.TabIndex = 8;

            // 
            // lbcDiv
            // 
            this.lbcDiv.Location = new System.Drawing.Point(15, 11);
            this.lbcDiv.Name = "lbcDiv";
            this.lbcDiv.Size = new System.Drawing.Size(36, 14);
            this.lbcDiv.TabIndex = 0;
            this.lbcDiv.Text = "部门：";
            // 
            // cmbDiv
            // 
            this.cmbDiv.EditValue = "*";
            this.cmbDiv.Location = new System.Drawing.Point(57, 8);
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
            //cmbUserName
            //
            this.cmbUserName.Location = new System.Drawing.Point(238, 8);
            this.cmbUserName.Name = "cmbUserName";
            this.cmbUserName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbUserName.Size = new System.Drawing.Size(100, 20);
            this.cmbUserName.TabIndex = 2;
            this.cmbUserName.Enter += new System.EventHandler(this.cmbUserName_Enter);
            // 
            // gcSoftLog
            // 
            this.gcSoftLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcSoftLog.Location = new System.Drawing.Point(0, 49);
            this.gcSoftLog.MainView = this.gvSoftLog;
            this.gcSoftLog.Name = "gcSoftLog";
            this.gcSoftLog.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.ripbRate });
            this.gcSoftLog.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gcSoftLog.ShowOnlyPredefinedDetails = true;
            this.gcSoftLog.Size = new System.Drawing.Size(789, 430);
            this.gcSoftLog.TabIndex = 5;
            this.gcSoftLog.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSoftLog});
            // 
            // gvSoftLog
            //
            this.gvSoftLog.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(250,250,250);
            this.gvSoftLog.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvSoftLog.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(237,237,237);
            this.gvSoftLog.Appearance.HorzLine.Options.UseBackColor = true;
            this.gvSoftLog.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcDiv,
            this.gcUName,
            this.gcThread,
            this.gcDes,
            this.gcTime,
            this.gcRate});
            this.gvSoftLog.GridControl = this.gcSoftLog;
            this.gvSoftLog.Name = "gvSoftLog";
            this.gvSoftLog.OptionsBehavior.Editable = false;
            this.gvSoftLog.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvSoftLog.OptionsView.EnableAppearanceEvenRow = true;
            this.gvSoftLog.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gvSoftLog.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gcDiv
            // 
            this.gcDiv.Caption = "部门";
            this.gcDiv.FieldName = "deptName";
            this.gcDiv.Name = "gcDiv";
            this.gcDiv.OptionsColumn.AllowShowHide = false;
            this.gcDiv.Visible = true;
            this.gcDiv.VisibleIndex = 0;
            this.gcDiv.Width = 66;
            // 
            // gcUName
            // 
            this.gcUName.Caption = "用户名";
            this.gcUName.FieldName = "userName";
            this.gcUName.Name = "gcUName";
            this.gcUName.OptionsColumn.AllowShowHide = false;
            this.gcUName.Visible = true;
            this.gcUName.VisibleIndex = 1;
            this.gcUName.Width = 86;
            // 
            // gcThread
            // 
            this.gcThread.Caption = "进程名";
            this.gcThread.FieldName = "threadName";
            this.gcThread.Name = "gcThread";
            this.gcThread.OptionsColumn.AllowShowHide = false;
            this.gcThread.Visible = true;
            this.gcThread.VisibleIndex = 2;
            this.gcThread.Width = 133;
            // 
            // gcDes
            // 
            this.gcDes.Caption = "描述";
            this.gcDes.FieldName = "threadDes";
            this.gcDes.Name = "gcDes";
            this.gcDes.OptionsColumn.AllowShowHide = false;
            this.gcDes.Visible = true;
            this.gcDes.VisibleIndex = 3;
            this.gcDes.Width = 250;
            // 
            // gcTime
            // 
            this.gcTime.Caption = "使用时间";
            this.gcTime.FieldName = "date";
            this.gcTime.Name = "gcTime";
            this.gcTime.OptionsColumn.AllowShowHide = false;
            this.gcTime.Visible = true;
            this.gcTime.VisibleIndex = 4;
            this.gcTime.Width = 89;
            // 
            // gcRate
            // 
			this.gcRate.Caption = "时间比";
			this.gcRate.ColumnEdit = this.ripbRate;
			this.gcRate.FieldName = "rate";
			this.gcRate.Name = "gcRate";
			this.gcRate.OptionsColumn.AllowShowHide = false;
			this.gcRate.Visible = true;
			this.gcRate.VisibleIndex = 5;
			this.gcRate.Width = 144;

			this.ripbRate.Maximum = 1000;
			this.ripbRate.Name = "ripbRate";
			// 
			// pcDock
			// 
			this.pcDock.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pcDock.Dock = System.Windows.Forms.DockStyle.Top;
			this.pcDock.Location = new System.Drawing.Point(0, 41);
			this.pcDock.Name = "pcDock";
			this.pcDock.Size = new System.Drawing.Size(789, 8);
			this.pcDock.TabIndex = 6;
			// 
			// SoftLogResult
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.gcSoftLog);
			this.Controls.Add(this.pcDock);
			this.Controls.Add(this.pnRoot);
			this.Name = "SoftLogResult";
			this.Size = new System.Drawing.Size(789, 479);
			this.Invalidated += new System.Windows.Forms.InvalidateEventHandler(this.InvalidatedAgent);
			this.pnRoot.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pnHeader)).EndInit();
			this.pnHeader.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pcHeader2)).EndInit();
			this.pcHeader2.ResumeLayout(false);
			this.pcHeader2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.deTime.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.deTime.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pcHeader1)).EndInit();
			this.pcHeader1.ResumeLayout(false);
			this.pcHeader1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbDiv.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbUserName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gcSoftLog)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvSoftLog)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ripbRate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pcDock)).EndInit();
			this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.Panel pnRoot;
        private DevExpress.XtraEditors.PanelControl pnHeader;
        private DevExpress.XtraGrid.GridControl gcSoftLog;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSoftLog;
        private DevExpress.XtraEditors.LabelControl lbcDiv;
        private DevExpress.XtraEditors.LabelControl lbcUserName;
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbUserName;
        private DevExpress.XtraEditors.SimpleButton sbOk;
        private DevExpress.XtraEditors.LabelControl lbcDate;
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbDiv;
        private DevExpress.XtraGrid.Columns.GridColumn gcUName;
        private DevExpress.XtraGrid.Columns.GridColumn gcThread;
        private DevExpress.XtraGrid.Columns.GridColumn gcDes;
        private DevExpress.XtraGrid.Columns.GridColumn gcDiv;
        private DevExpress.XtraEditors.DateEdit deTime;
        private DevExpress.XtraGrid.Columns.GridColumn gcTime;
        private DevExpress.XtraEditors.PanelControl pcHeader1;
        private DevExpress.XtraEditors.PanelControl pcHeader2;
        private DevExpress.XtraGrid.Columns.GridColumn gcRate;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar ripbRate;
        private DevExpress.XtraEditors.PanelControl pcDock;
	}
}
