#pragma warning disable 1591

namespace FenroVo.Views.InfoCenter
{
    partial class DiskInfo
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
            this.pcNormal = new DevExpress.XtraEditors.PanelControl();
            this.gcDiskInfo = new DevExpress.XtraGrid.GridControl();
            this.gvDiskInfo = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSys = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcFree = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ripbRate = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pcDetail = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pcNormal)).BeginInit();
            this.pcNormal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcDiskInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDiskInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ripbRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcDetail)).BeginInit();
            this.pcDetail.SuspendLayout();
            this.SuspendLayout();
            // 
            // pcNormal
            // 
            this.pcNormal.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcNormal.Controls.Add(this.gcDiskInfo);
            this.pcNormal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcNormal.Location = new System.Drawing.Point(0, 0);
            this.pcNormal.Name = "pcNormal";
            this.pcNormal.Size = new System.Drawing.Size(915, 600);
            this.pcNormal.TabIndex = 8;
            // 
            // gcDiskInfo
            // 
            this.gcDiskInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcDiskInfo.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcDiskInfo.Location = new System.Drawing.Point(0, 0);
            this.gcDiskInfo.MainView = this.gvDiskInfo;
            this.gcDiskInfo.Margin = new System.Windows.Forms.Padding(4, 0, 0, 4);
            this.gcDiskInfo.Name = "gcDiskInfo";
            this.gcDiskInfo.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ripbRate});
            this.gcDiskInfo.Size = new System.Drawing.Size(915, 600);
            this.gcDiskInfo.TabIndex = 11;
            this.gcDiskInfo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDiskInfo,
            this.gridView2,
            this.gridView1});
            // 
            // gvDiskInfo
            // 
            this.gvDiskInfo.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.gvDiskInfo.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvDiskInfo.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.gvDiskInfo.Appearance.HorzLine.Options.UseBackColor = true;
            this.gvDiskInfo.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcName,
            this.gcType,
            this.gcSys,
            this.gcFree,
            this.gcTotal,
            this.gcRate});
            this.gvDiskInfo.GridControl = this.gcDiskInfo;
            this.gvDiskInfo.Name = "gvDiskInfo";
            this.gvDiskInfo.OptionsBehavior.Editable = false;
            this.gvDiskInfo.OptionsBehavior.ReadOnly = true;
            this.gvDiskInfo.OptionsCustomization.AllowColumnMoving = false;
            this.gvDiskInfo.OptionsCustomization.AllowFilter = false;
            this.gvDiskInfo.OptionsCustomization.AllowGroup = false;
            this.gvDiskInfo.OptionsView.AllowHtmlDrawHeaders = true;
            this.gvDiskInfo.OptionsView.EnableAppearanceEvenRow = true;
            this.gvDiskInfo.OptionsView.ShowGroupPanel = false;
            this.gvDiskInfo.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gvDiskInfo.OptionsView.ShowIndicator = false;
            this.gvDiskInfo.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gcName
            // 
            this.gcName.Caption = "磁盘";
            this.gcName.FieldName = "name";
            this.gcName.Name = "gcName";
            this.gcName.OptionsColumn.AllowShowHide = false;
            this.gcName.Visible = true;
            this.gcName.VisibleIndex = 0;
            this.gcName.Width = 110;
            // 
            // gcType
            // 
            this.gcType.Caption = "类型";
            this.gcType.FieldName = "type";
            this.gcType.Name = "gcType";
            this.gcType.OptionsColumn.AllowShowHide = false;
            this.gcType.Visible = true;
            this.gcType.VisibleIndex = 1;
            this.gcType.Width = 140;
            // 
            // gcSys
            // 
            this.gcSys.Caption = "文件系统";
            this.gcSys.FieldName = "sys";
            this.gcSys.Name = "gcSys";
            this.gcSys.OptionsColumn.AllowShowHide = false;
            this.gcSys.Visible = true;
            this.gcSys.VisibleIndex = 2;
            this.gcSys.Width = 110;
            // 
            // gcFree
            // 
            this.gcFree.Caption = "可用空间";
            this.gcFree.DisplayFormat.FormatString = "{0} GB";
            this.gcFree.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcFree.FieldName = "free";
            this.gcFree.Name = "gcFree";
            this.gcFree.OptionsColumn.AllowShowHide = false;
            this.gcFree.Visible = true;
            this.gcFree.VisibleIndex = 3;
            this.gcFree.Width = 110;
            // 
            // gcTotal
            // 
            this.gcTotal.Caption = "容量";
            this.gcTotal.DisplayFormat.FormatString = "{0} GB";
            this.gcTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcTotal.FieldName = "total";
            this.gcTotal.Name = "gcTotal";
            this.gcTotal.OptionsColumn.AllowShowHide = false;
            this.gcTotal.Visible = true;
            this.gcTotal.VisibleIndex = 4;
            this.gcTotal.Width = 110;
            // 
            // gcRate
            // 
            this.gcRate.Caption = "使用率";
            this.gcRate.ColumnEdit = this.ripbRate;
            this.gcRate.FieldName = "rate";
            this.gcRate.Name = "gcRate";
            this.gcRate.OptionsColumn.AllowShowHide = false;
            this.gcRate.Visible = true;
            this.gcRate.VisibleIndex = 5;
            this.gcRate.Width = 333;
            // 
            // ripbRate
            // 
            this.ripbRate.Name = "ripbRate";
            this.ripbRate.ShowTitle = true;
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gcDiskInfo;
            this.gridView2.Name = "gridView2";
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gcDiskInfo;
            this.gridView1.Name = "gridView1";
            // 
            // pcDetail
            // 
            this.pcDetail.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcDetail.Controls.Add(this.pcNormal);
            this.pcDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcDetail.Location = new System.Drawing.Point(0, 0);
            this.pcDetail.Margin = new System.Windows.Forms.Padding(5, 0, 3, 0);
            this.pcDetail.Name = "pcDetail";
            this.pcDetail.Size = new System.Drawing.Size(915, 600);
            this.pcDetail.TabIndex = 2;
            // 
            // DiskInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pcDetail);
            this.Name = "UserDisk";
            this.Size = new System.Drawing.Size(915, 600);
            ((System.ComponentModel.ISupportInitialize)(this.pcNormal)).EndInit();
            this.pcNormal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcDiskInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDiskInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ripbRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcDetail)).EndInit();
            this.pcDetail.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private DevExpress.XtraEditors.PanelControl pcDetail;
        private DevExpress.XtraEditors.PanelControl pcNormal;
        private DevExpress.XtraGrid.GridControl gcDiskInfo;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDiskInfo;
        private DevExpress.XtraGrid.Columns.GridColumn gcName;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gcType;
        private DevExpress.XtraGrid.Columns.GridColumn gcSys;
        private DevExpress.XtraGrid.Columns.GridColumn gcFree;
        private DevExpress.XtraGrid.Columns.GridColumn gcTotal;
        private DevExpress.XtraGrid.Columns.GridColumn gcRate;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar ripbRate;
    }
}
#pragma warning restore 1591
