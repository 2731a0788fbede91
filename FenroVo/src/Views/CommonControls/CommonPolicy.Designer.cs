using NSEC.Controls;

namespace FenroVo.Views.CommonControls
{
    partial class CommonPolicy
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommonPolicy));
            this.pcBar = new DevExpress.XtraEditors.PanelControl();
            this.slSetting = new SelfLink();
            this.sbDelete = new DevExpress.XtraEditors.SimpleButton();
            this.sbAdd = new DevExpress.XtraEditors.SimpleButton();
            this.pcDock = new DevExpress.XtraEditors.PanelControl();
            this.gcWebMonitorPolicy = new DevExpress.XtraGrid.GridControl();
            this.gvWebMonitorPolicy = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcDiv = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcUName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcUpdateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcState = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcUid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pcBar)).BeginInit();
            this.pcBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.slSetting.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcDock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcWebMonitorPolicy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWebMonitorPolicy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // pcBar
            // 
            this.pcBar.Controls.Add(this.slSetting);
            this.pcBar.Controls.Add(this.sbDelete);
            this.pcBar.Controls.Add(this.sbAdd);
            this.pcBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pcBar.Location = new System.Drawing.Point(0, 0);
            this.pcBar.Name = "pcBar";
            this.pcBar.Size = new System.Drawing.Size(935, 40);
            this.pcBar.TabIndex = 3;
            // 
            // slSetting
            // 
            this.slSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.slSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.slSetting.EditValue = "网址库";
            this.slSetting.Location = new System.Drawing.Point(844, 9);
            this.slSetting.Name = "slSetting";
            this.slSetting.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.slSetting.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.slSetting.Properties.Appearance.Options.UseFont = true;
            this.slSetting.Properties.Appearance.Options.UseForeColor = true;
            this.slSetting.Properties.Appearance.Options.UseTextOptions = true;
            this.slSetting.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.slSetting.Size = new System.Drawing.Size(77, 24);
            this.slSetting.TabIndex = 8;
            this.slSetting.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.slSetting_OpenLink);
            // 
            // sbDelete
            // 
            this.sbDelete.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbDelete.Appearance.Options.UseFont = true;
            this.sbDelete.Enabled = false;
            this.sbDelete.Image = ((System.Drawing.Image)(resources.GetObject("sbDelete.Image")));
            this.sbDelete.Location = new System.Drawing.Point(109, 8);
            this.sbDelete.Name = "sbDelete";
            this.sbDelete.Size = new System.Drawing.Size(75, 25);
            this.sbDelete.TabIndex = 1;
            this.sbDelete.Text = "删除策略";
            this.sbDelete.Click += new System.EventHandler(this.sbDelete_Click);
            // 
            // sbAdd
            // 
            this.sbAdd.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbAdd.Appearance.Options.UseFont = true;
            this.sbAdd.Image = ((System.Drawing.Image)(resources.GetObject("sbAdd.Image")));
            this.sbAdd.Location = new System.Drawing.Point(18, 8);
            this.sbAdd.Name = "sbAdd";
            this.sbAdd.Size = new System.Drawing.Size(75, 25);
            this.sbAdd.TabIndex = 0;
            this.sbAdd.Text = "新建策略";
            this.sbAdd.Click += new System.EventHandler(this.sbAdd_Click);
            // 
            // pcDock
            // 
            this.pcDock.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcDock.Dock = System.Windows.Forms.DockStyle.Top;
            this.pcDock.Location = new System.Drawing.Point(0, 40);
            this.pcDock.Name = "pcDock";
            this.pcDock.Size = new System.Drawing.Size(935, 8);
            this.pcDock.TabIndex = 4;
            // 
            // gcWebMonitorPolicy
            // 
            this.gcWebMonitorPolicy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcWebMonitorPolicy.Location = new System.Drawing.Point(0, 48);
            this.gcWebMonitorPolicy.MainView = this.gvWebMonitorPolicy;
            this.gcWebMonitorPolicy.Name = "gcWebMonitorPolicy";
            this.gcWebMonitorPolicy.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.gcWebMonitorPolicy.Size = new System.Drawing.Size(935, 494);
            this.gcWebMonitorPolicy.TabIndex = 5;
            this.gcWebMonitorPolicy.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvWebMonitorPolicy});
            this.gcWebMonitorPolicy.DoubleClick += new System.EventHandler(this.WebMonitorPolicy_DoubleClick);
            // 
            // gvWebMonitorPolicy
            // 
            this.gvWebMonitorPolicy.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.gvWebMonitorPolicy.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvWebMonitorPolicy.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.gvWebMonitorPolicy.Appearance.HorzLine.Options.UseBackColor = true;
            this.gvWebMonitorPolicy.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcDiv,
            this.gcUName,
            this.gcType,
            this.gcUpdateTime,
            this.gcState,
            this.gcUid});
            this.gvWebMonitorPolicy.GridControl = this.gcWebMonitorPolicy;
            this.gvWebMonitorPolicy.Name = "gvWebMonitorPolicy";
            this.gvWebMonitorPolicy.OptionsBehavior.Editable = false;
            this.gvWebMonitorPolicy.OptionsBehavior.ReadOnly = true;
            this.gvWebMonitorPolicy.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvWebMonitorPolicy.OptionsSelection.MultiSelect = true;
            this.gvWebMonitorPolicy.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gvWebMonitorPolicy.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.True;
            this.gvWebMonitorPolicy.OptionsSelection.ShowCheckBoxSelectorInGroupRow = DevExpress.Utils.DefaultBoolean.True;
            this.gvWebMonitorPolicy.OptionsView.AllowHtmlDrawHeaders = true;
            this.gvWebMonitorPolicy.OptionsView.EnableAppearanceEvenRow = true;
            this.gvWebMonitorPolicy.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gvWebMonitorPolicy.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvWebMonitorPolicy.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.SelectionAgent);
            // 
            // gcDiv
            // 
            this.gcDiv.Caption = "部门";
            this.gcDiv.FieldName = "dept_name";
            this.gcDiv.Name = "gcDiv";
            this.gcDiv.OptionsColumn.AllowShowHide = false;
            this.gcDiv.Visible = true;
            this.gcDiv.VisibleIndex = 1;
            this.gcDiv.Width = 238;
            // 
            // gcUName
            // 
            this.gcUName.Caption = "用户名";
            this.gcUName.FieldName = "user_name";
            this.gcUName.Name = "gcUName";
            this.gcUName.OptionsColumn.AllowShowHide = false;
            this.gcUName.Visible = true;
            this.gcUName.VisibleIndex = 2;
            this.gcUName.Width = 262;
            // 
            // gcType
            // 
            this.gcType.Caption = "类型";
            this.gcType.FieldName = "type";
            this.gcType.Name = "gcType";
            this.gcType.OptionsColumn.AllowShowHide = false;
            this.gcType.Width = 134;
            // 
            // gcUpdateTime
            // 
            this.gcUpdateTime.Caption = "更新时间";
            this.gcUpdateTime.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.gcUpdateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gcUpdateTime.FieldName = "update_date";
            this.gcUpdateTime.Name = "gcUpdateTime";
            this.gcUpdateTime.OptionsColumn.AllowShowHide = false;
            this.gcUpdateTime.Visible = true;
            this.gcUpdateTime.VisibleIndex = 3;
            this.gcUpdateTime.Width = 208;
            // 
            // gcState
            // 
            this.gcState.Caption = "状态";
            this.gcState.Name = "gcState";
            this.gcState.OptionsColumn.AllowShowHide = false;
            this.gcState.Width = 239;
            // 
            // gcUid
            // 
            this.gcUid.Caption = "uid";
            this.gcUid.FieldName = "uid";
            this.gcUid.Name = "gcUid";
            this.gcUid.OptionsColumn.AllowShowHide = false;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Caption = "Check";
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // CommonPolicy
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gcWebMonitorPolicy);
            this.Controls.Add(this.pcDock);
            this.Controls.Add(this.pcBar);
            this.Name = "CommonPolicy";
            this.Size = new System.Drawing.Size(935, 542);
            this.Invalidated += new System.Windows.Forms.InvalidateEventHandler(this.InvalidatedAgent);
            ((System.ComponentModel.ISupportInitialize)(this.pcBar)).EndInit();
            this.pcBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.slSetting.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcDock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcWebMonitorPolicy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWebMonitorPolicy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl pcBar;
        private DevExpress.XtraEditors.SimpleButton sbAdd;
        private DevExpress.XtraEditors.PanelControl pcDock;
        private DevExpress.XtraGrid.GridControl gcWebMonitorPolicy;
        private DevExpress.XtraGrid.Views.Grid.GridView gvWebMonitorPolicy;
        private DevExpress.XtraEditors.SimpleButton sbDelete;
        private DevExpress.XtraGrid.Columns.GridColumn gcDiv;
        private DevExpress.XtraGrid.Columns.GridColumn gcUName;
        private DevExpress.XtraGrid.Columns.GridColumn gcUpdateTime;
        private DevExpress.XtraGrid.Columns.GridColumn gcState;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gcUid;
        private DevExpress.XtraGrid.Columns.GridColumn gcType;
        private SelfLink slSetting;
    }
}
