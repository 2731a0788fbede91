namespace FenroVo.Views.InfoCenter
{
    partial class PolicyInfo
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
            this.pcDetail = new DevExpress.XtraEditors.PanelControl();
            this.pcNormal = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gcPolicyInfo = new DevExpress.XtraGrid.GridControl();
            this.gvPolicyInfo = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcPolicy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CheckData = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pcFooter = new DevExpress.XtraEditors.PanelControl();
            this.sbDelSel = new DevExpress.XtraEditors.SimpleButton();
            this.sbDelAll = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pcDetail)).BeginInit();
            this.pcDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcNormal)).BeginInit();
            this.pcNormal.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcPolicyInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPolicyInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcFooter)).BeginInit();
            this.pcFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pcDetail
            // 
            this.pcDetail.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcDetail.Controls.Add(this.pcNormal);
            this.pcDetail.Controls.Add(this.pcFooter);
            this.pcDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcDetail.Location = new System.Drawing.Point(0, 0);
            this.pcDetail.Margin = new System.Windows.Forms.Padding(5, 0, 3, 0);
            this.pcDetail.Name = "pcDetail";
            this.pcDetail.Size = new System.Drawing.Size(915, 600);
            this.pcDetail.TabIndex = 2;
            // 
            // pcNormal
            // 
            this.pcNormal.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcNormal.Controls.Add(this.tableLayoutPanel1);
            this.pcNormal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcNormal.Location = new System.Drawing.Point(0, 0);
            this.pcNormal.Name = "pcNormal";
            this.pcNormal.Size = new System.Drawing.Size(915, 562);
            this.pcNormal.TabIndex = 8;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.gcPolicyInfo, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(915, 562);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // gcPolicyInfo
            // 
            this.gcPolicyInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcPolicyInfo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.gcPolicyInfo.Location = new System.Drawing.Point(0, 2);
            this.gcPolicyInfo.MainView = this.gvPolicyInfo;
            this.gcPolicyInfo.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.gcPolicyInfo.Name = "gcPolicyInfo";
            this.gcPolicyInfo.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.CheckData});
            this.gcPolicyInfo.Size = new System.Drawing.Size(915, 560);
            this.gcPolicyInfo.TabIndex = 8;
            this.gcPolicyInfo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPolicyInfo,
            this.gridView2,
            this.gridView1});
            // 
            // gvPolicyInfo
            // 
            this.gvPolicyInfo.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.gvPolicyInfo.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvPolicyInfo.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.gvPolicyInfo.Appearance.HorzLine.Options.UseBackColor = true;
            this.gvPolicyInfo.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcPolicy,
            this.gcDescription,
            this.gridColumn1,
            this.gridColumn2});
            this.gvPolicyInfo.GridControl = this.gcPolicyInfo;
            this.gvPolicyInfo.Name = "gvPolicyInfo";
            this.gvPolicyInfo.OptionsBehavior.Editable = false;
            this.gvPolicyInfo.OptionsBehavior.ReadOnly = true;
            this.gvPolicyInfo.OptionsCustomization.AllowColumnMoving = false;
            this.gvPolicyInfo.OptionsCustomization.AllowColumnResizing = false;
            this.gvPolicyInfo.OptionsCustomization.AllowFilter = false;
            this.gvPolicyInfo.OptionsCustomization.AllowGroup = false;
            this.gvPolicyInfo.OptionsSelection.MultiSelect = true;
            this.gvPolicyInfo.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect;
            this.gvPolicyInfo.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.False;
            this.gvPolicyInfo.OptionsView.AllowHtmlDrawHeaders = true;
            this.gvPolicyInfo.OptionsView.EnableAppearanceEvenRow = true;
            this.gvPolicyInfo.OptionsView.ShowGroupPanel = false;
            this.gvPolicyInfo.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvPolicyInfo.OptionsView.ShowIndicator = false;
            this.gvPolicyInfo.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gvPolicyInfo.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.SelectionAgent);
            // 
            // gcPolicy
            // 
            this.gcPolicy.Caption = "策略名称";
            this.gcPolicy.FieldName = "policyName";
            this.gcPolicy.Name = "gcPolicy";
            this.gcPolicy.OptionsColumn.AllowShowHide = false;
            this.gcPolicy.Visible = true;
            this.gcPolicy.VisibleIndex = 1;
            this.gcPolicy.Width = 211;
            // 
            // gcDescription
            // 
            this.gcDescription.Caption = "描述";
            this.gcDescription.FieldName = "policyDes";
            this.gcDescription.Name = "gcDescription";
            this.gcDescription.OptionsColumn.AllowShowHide = false;
            this.gcDescription.Visible = true;
            this.gcDescription.VisibleIndex = 2;
            this.gcDescription.Width = 505;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "gridColumn1";
            this.gridColumn1.FieldName = "uid";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowShowHide = false;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "gridColumn2";
            this.gridColumn2.FieldName = "policyId";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowShowHide = false;
            // 
            // CheckData
            // 
            this.CheckData.AutoHeight = false;
            this.CheckData.Caption = "Check";
            this.CheckData.Name = "CheckData";
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gcPolicyInfo;
            this.gridView2.Name = "gridView2";
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gcPolicyInfo;
            this.gridView1.Name = "gridView1";
            // 
            // pcFooter
            // 
            this.pcFooter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcFooter.Controls.Add(this.sbDelSel);
            this.pcFooter.Controls.Add(this.sbDelAll);
            this.pcFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pcFooter.Location = new System.Drawing.Point(0, 562);
            this.pcFooter.Name = "pcFooter";
            this.pcFooter.Size = new System.Drawing.Size(915, 38);
            this.pcFooter.TabIndex = 3;
            // 
            // sbDelSel
            // 
            this.sbDelSel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbDelSel.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.sbDelSel.Appearance.Options.UseFont = true;
            this.sbDelSel.Enabled = false;
            this.sbDelSel.Location = new System.Drawing.Point(687, 7);
            this.sbDelSel.Name = "sbDelSel";
            this.sbDelSel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.sbDelSel.Size = new System.Drawing.Size(106, 28);
            this.sbDelSel.TabIndex = 5;
            this.sbDelSel.Text = "删除选中";
            this.sbDelSel.Click += new System.EventHandler(this.sbDelSel_Click);
            // 
            // sbDelAll
            // 
            this.sbDelAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbDelAll.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.sbDelAll.Appearance.Options.UseFont = true;
            this.sbDelAll.Enabled = false;
            this.sbDelAll.Location = new System.Drawing.Point(805, 7);
            this.sbDelAll.Name = "sbDelAll";
            this.sbDelAll.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.sbDelAll.Size = new System.Drawing.Size(106, 28);
            this.sbDelAll.TabIndex = 4;
            this.sbDelAll.Text = "全部删除";
            this.sbDelAll.Click += new System.EventHandler(this.sbDelAll_Click);
            // 
            // PolicyInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pcDetail);
            this.Name = "PolicyInfo";
            this.Size = new System.Drawing.Size(915, 600);
            ((System.ComponentModel.ISupportInitialize)(this.pcDetail)).EndInit();
            this.pcDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcNormal)).EndInit();
            this.pcNormal.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcPolicyInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPolicyInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcFooter)).EndInit();
            this.pcFooter.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl pcDetail;
        private DevExpress.XtraEditors.PanelControl pcNormal;
        private DevExpress.XtraEditors.PanelControl pcFooter;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraGrid.GridControl gcPolicyInfo;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPolicyInfo;
        private DevExpress.XtraGrid.Columns.GridColumn gcPolicy;
        private DevExpress.XtraGrid.Columns.GridColumn gcDescription;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit CheckData;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.SimpleButton sbDelSel;
        private DevExpress.XtraEditors.SimpleButton sbDelAll;
    }
}
