namespace FenroVo.Views.SystemView
{
    partial class AppLib
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl pcBar;
        private DevExpress.XtraEditors.SimpleButton sbNew;
        private DevExpress.XtraEditors.SimpleButton sbDelete;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.CheckEdit ceEditable;
        private DevExpress.XtraGrid.GridControl gcSoftLib;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSoftLib;
        private DevExpress.XtraGrid.Columns.GridColumn gcCat;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraGrid.Columns.GridColumn gcName;
        private DevExpress.XtraGrid.Columns.GridColumn gcKeyword;
        private System.ComponentModel.BackgroundWorker bwAppsite;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppLib));
            this.pcBar = new DevExpress.XtraEditors.PanelControl();
            this.ceEditable = new DevExpress.XtraEditors.CheckEdit();
            this.sbDelete = new DevExpress.XtraEditors.SimpleButton();
            this.sbNew = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.gcSoftLib = new DevExpress.XtraGrid.GridControl();
            this.gvSoftLib = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcCat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gcName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcKeyword = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bwAppsite = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.pcBar)).BeginInit();
            this.pcBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceEditable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSoftLib)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSoftLib)).BeginInit();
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
            this.ceEditable.Visible = false;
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
            // gcSoftLib
            // 
            this.gcSoftLib.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcSoftLib.Location = new System.Drawing.Point(0, 48);
            this.gcSoftLib.MainView = this.gvSoftLib;
            this.gcSoftLib.Name = "gcSoftLib";
            this.gcSoftLib.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1});
            this.gcSoftLib.Size = new System.Drawing.Size(723, 388);
            this.gcSoftLib.TabIndex = 2;
            this.gcSoftLib.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSoftLib});
            // 
            // gvSoftLib
            // 
            this.gvSoftLib.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.gvSoftLib.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvSoftLib.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.gvSoftLib.Appearance.HorzLine.Options.UseBackColor = true;
            this.gvSoftLib.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcCat,
            this.gcName,
            this.gcKeyword});
            this.gvSoftLib.GridControl = this.gcSoftLib;
            this.gvSoftLib.GroupCount = 1;
            this.gvSoftLib.Name = "gvSoftLib";
            this.gvSoftLib.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvSoftLib.OptionsFind.AlwaysVisible = true;
            this.gvSoftLib.OptionsSelection.MultiSelect = true;
            this.gvSoftLib.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvSoftLib.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.False;
            this.gvSoftLib.OptionsSelection.ShowCheckBoxSelectorInGroupRow = DevExpress.Utils.DefaultBoolean.False;
            this.gvSoftLib.OptionsView.AllowHtmlDrawHeaders = true;
            this.gvSoftLib.OptionsView.EnableAppearanceEvenRow = true;
            this.gvSoftLib.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvSoftLib.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gvSoftLib.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcCat, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gvSoftLib.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.SelectionAgent);
            // 
            // gcCat
            // 
            this.gcCat.Caption = "软件类型";
            this.gcCat.ColumnEdit = this.repositoryItemComboBox1;
            this.gcCat.FieldName = "cat";
            this.gcCat.Name = "gcCat";
            this.gcCat.OptionsColumn.AllowShowHide = false;
            this.gcCat.Visible = true;
            this.gcCat.VisibleIndex = 3;
            this.gcCat.Width = 193;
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
            this.gcName.Caption = "软件名";
            this.gcName.FieldName = "name";
            this.gcName.Name = "gcName";
            this.gcName.OptionsColumn.AllowShowHide = false;
            this.gcName.Visible = true;
            this.gcName.VisibleIndex = 1;
            this.gcName.Width = 155;
            // 
            // gcKeyword
            // 
            this.gcKeyword.Caption = "软件特征";
            this.gcKeyword.FieldName = "keyword";
            this.gcKeyword.Name = "gcKeyword";
            this.gcKeyword.OptionsColumn.AllowShowHide = false;
            this.gcKeyword.Visible = true;
            this.gcKeyword.VisibleIndex = 2;
            this.gcKeyword.Width = 282;
            // 
            // bwAppsite
            // 
            this.bwAppsite.WorkerReportsProgress = true;
            this.bwAppsite.WorkerSupportsCancellation = true;
            this.bwAppsite.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwAppsite_DoWork);
            this.bwAppsite.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwAppsite_RunWorkerCompleted);
            // 
            // AppsiteLib
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gcSoftLib);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.pcBar);
            this.Name = "AppsiteLib";
            this.Size = new System.Drawing.Size(723, 436);
            this.Invalidated += new System.Windows.Forms.InvalidateEventHandler(this.InvalidatedAgent);
            ((System.ComponentModel.ISupportInitialize)(this.pcBar)).EndInit();
            this.pcBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceEditable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSoftLib)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSoftLib)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
