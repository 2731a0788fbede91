namespace FenroVo.Views.Net
{
    partial class WebLib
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebLib));
            this.pcBar = new DevExpress.XtraEditors.PanelControl();
            this.ceEditable = new DevExpress.XtraEditors.CheckEdit();
            this.sbDelete = new DevExpress.XtraEditors.SimpleButton();
            this.sbNew = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.gcWebLib = new DevExpress.XtraGrid.GridControl();
            this.gvWebLib = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gcName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcKeyword = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bwWebsite = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.pcBar)).BeginInit();
            this.pcBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceEditable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcWebLib)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWebLib)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pcBar
            // 
            this.pcBar.Controls.Add(this.ceEditable);
            this.pcBar.Controls.Add(this.sbDelete);
            this.pcBar.Controls.Add(this.sbNew);
            this.pcBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pcBar.Location = new System.Drawing.Point(0, 0);
            this.pcBar.Name = "pcBar";
            this.pcBar.Size = new System.Drawing.Size(723, 40);
            this.pcBar.TabIndex = 0;
            // 
            // ceEditable
            // 
            this.ceEditable.Location = new System.Drawing.Point(205, 11);
            this.ceEditable.Name = "ceEditable";
            this.ceEditable.Properties.Caption = "编辑模式";
            this.ceEditable.Size = new System.Drawing.Size(75, 19);
            this.ceEditable.TabIndex = 2;
            this.ceEditable.CheckedChanged += new System.EventHandler(this.ceEditable_CheckedChanged);
            // 
            // sbDelete
            // 
            this.sbDelete.Image = ((System.Drawing.Image)(resources.GetObject("sbDelete.Image")));
            this.sbDelete.Location = new System.Drawing.Point(109, 8);
            this.sbDelete.Name = "sbDelete";
            this.sbDelete.Size = new System.Drawing.Size(75, 25);
            this.sbDelete.TabIndex = 1;
            this.sbDelete.Text = "删  除";
            this.sbDelete.Click += new System.EventHandler(this.sbDelete_Click);
            // 
            // sbNew
            // 
            this.sbNew.Image = ((System.Drawing.Image)(resources.GetObject("sbNew.Image")));
            this.sbNew.Location = new System.Drawing.Point(18, 8);
            this.sbNew.Name = "sbNew";
            this.sbNew.Size = new System.Drawing.Size(75, 25);
            this.sbNew.TabIndex = 0;
            this.sbNew.Text = "添  加";
            this.sbNew.Click += new System.EventHandler(this.sbNew_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 40);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(723, 8);
            this.panelControl1.TabIndex = 1;
            // 
            // gcWebLib
            // 
            this.gcWebLib.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcWebLib.Location = new System.Drawing.Point(0, 48);
            this.gcWebLib.MainView = this.gvWebLib;
            this.gcWebLib.Name = "gcWebLib";
            this.gcWebLib.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1});
            this.gcWebLib.Size = new System.Drawing.Size(723, 388);
            this.gcWebLib.TabIndex = 2;
            this.gcWebLib.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvWebLib});
            // 
            // gvWebLib
            // 
            this.gvWebLib.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.gvWebLib.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvWebLib.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.gvWebLib.Appearance.HorzLine.Options.UseBackColor = true;
            this.gvWebLib.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcType,
            this.gcName,
            this.gcKeyword});
            this.gvWebLib.GridControl = this.gcWebLib;
            this.gvWebLib.GroupCount = 1;
            this.gvWebLib.Name = "gvWebLib";
            this.gvWebLib.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvWebLib.OptionsFind.AlwaysVisible = true;
            this.gvWebLib.OptionsSelection.MultiSelect = true;
            this.gvWebLib.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gvWebLib.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.True;
            this.gvWebLib.OptionsSelection.ShowCheckBoxSelectorInGroupRow = DevExpress.Utils.DefaultBoolean.True;
            this.gvWebLib.OptionsView.AllowHtmlDrawHeaders = true;
            this.gvWebLib.OptionsView.EnableAppearanceEvenRow = true;
            this.gvWebLib.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gvWebLib.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvWebLib.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcType, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gvWebLib.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.SelectionAgent);
            // 
            // gcType
            // 
            this.gcType.Caption = "网站类型";
            this.gcType.ColumnEdit = this.repositoryItemComboBox1;
            this.gcType.FieldName = "type";
            this.gcType.Name = "gcType";
            this.gcType.OptionsColumn.AllowShowHide = false;
            this.gcType.Visible = true;
            this.gcType.VisibleIndex = 3;
            this.gcType.Width = 193;
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // gcName
            // 
            this.gcName.Caption = "网站名";
            this.gcName.FieldName = "name";
            this.gcName.Name = "gcName";
            this.gcName.OptionsColumn.AllowShowHide = false;
            this.gcName.Visible = true;
            this.gcName.VisibleIndex = 1;
            this.gcName.Width = 155;
            // 
            // gcKeyword
            // 
            this.gcKeyword.Caption = "网站关键字";
            this.gcKeyword.FieldName = "keyword";
            this.gcKeyword.Name = "gcKeyword";
            this.gcKeyword.OptionsColumn.AllowShowHide = false;
            this.gcKeyword.Visible = true;
            this.gcKeyword.VisibleIndex = 2;
            this.gcKeyword.Width = 282;
            // 
            // bwWebsite
            // 
            this.bwWebsite.WorkerReportsProgress = true;
            this.bwWebsite.WorkerSupportsCancellation = true;
            this.bwWebsite.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwWebsite_DoWork);
            this.bwWebsite.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwWebsite_RunWorkerCompleted);
            // 
            // WebLib
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gcWebLib);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.pcBar);
            this.Name = "WebLib";
            this.Size = new System.Drawing.Size(723, 436);
            this.Invalidated += new System.Windows.Forms.InvalidateEventHandler(this.InvalidatedAgent);
            ((System.ComponentModel.ISupportInitialize)(this.pcBar)).EndInit();
            this.pcBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceEditable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcWebLib)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWebLib)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl pcBar;
        private DevExpress.XtraEditors.SimpleButton sbNew;
        private DevExpress.XtraEditors.SimpleButton sbDelete;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.CheckEdit ceEditable;
        private DevExpress.XtraGrid.GridControl gcWebLib;
        private DevExpress.XtraGrid.Views.Grid.GridView gvWebLib;
        /// <summary>
        /// The view is grouped and sorted by this column, so DataRowCount in the delete loop counts
        /// data rows only, not group rows.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gcType;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraGrid.Columns.GridColumn gcName;
        private DevExpress.XtraGrid.Columns.GridColumn gcKeyword;
        /// <summary>
        /// Cancellation support is switched on below, and DisposeWorker cancels and disposes only
        /// when it is set.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bwWebsite;

    }
}
