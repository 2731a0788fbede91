namespace FenroVo.Views.Net {
    partial class TrafficStat {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            DevExpress.XtraEditors.TileItemElement tileItemElement1 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement2 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement3 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement4 = new DevExpress.XtraEditors.TileItemElement();
            this.pcHeader = new DevExpress.XtraEditors.PanelControl();
            this.times = new NSEC.Controls.FlatButton();
            this.tileGroup1 = new DevExpress.XtraEditors.TileGroup();
            this.tiToday = new DevExpress.XtraEditors.TileItem();
            this.tiThreeDays = new DevExpress.XtraEditors.TileItem();
            this.tiWeek = new DevExpress.XtraEditors.TileItem();
            this.tiMonth = new DevExpress.XtraEditors.TileItem();
            this.pcDetail = new DevExpress.XtraEditors.PanelControl();
            this.gcTrafficInfo = new DevExpress.XtraGrid.GridControl();
            this.gvTrafficInfo = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcDept = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcIP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDown = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcUp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ripbRate = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.pcHeader)).BeginInit();
            this.pcHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcDetail)).BeginInit();
            this.pcDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcTrafficInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTrafficInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ripbRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // pcHeader
            // 
            this.pcHeader.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcHeader.Controls.Add(this.times);
            this.pcHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pcHeader.Location = new System.Drawing.Point(0, 0);
            this.pcHeader.Name = "pcHeader";
            this.pcHeader.Size = new System.Drawing.Size(738, 50);
            this.pcHeader.TabIndex = 1;
            // 
            // times
            // 
            this.times.AllowDrag = false;
            this.times.AllowSelectedItem = true;
            this.times.AppearanceItem.Hovered.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.times.AppearanceItem.Hovered.Options.UseFont = true;
            this.times.AppearanceItem.Normal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(116)))), ((int)(((byte)(189)))));
            this.times.AppearanceItem.Normal.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.times.AppearanceItem.Normal.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.times.AppearanceItem.Normal.Options.UseBackColor = true;
            this.times.AppearanceItem.Normal.Options.UseBorderColor = true;
            this.times.AppearanceItem.Normal.Options.UseFont = true;
            this.times.AppearanceItem.Pressed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.times.AppearanceItem.Pressed.Options.UseFont = true;
            this.times.AppearanceItem.Selected.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.times.AppearanceItem.Selected.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.times.AppearanceItem.Selected.Options.UseBackColor = true;
            this.times.AppearanceItem.Selected.Options.UseFont = true;
            this.times.AppearanceText.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.times.AppearanceText.Options.UseFont = true;
            this.times.Dock = System.Windows.Forms.DockStyle.Fill;
            this.times.DragSize = new System.Drawing.Size(0, 0);
            this.times.Groups.Add(this.tileGroup1);
            this.times.HorizontalContentAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.times.IndentBetweenItems = 0;
            this.times.ItemSize = 100;
            this.times.LargeItemWidth = 200;
            this.times.Location = new System.Drawing.Point(0, 0);
            this.times.Margin = new System.Windows.Forms.Padding(0);
            this.times.MaxId = 4;
            this.times.Name = "times";
            this.times.Padding = new System.Windows.Forms.Padding(0);
            this.times.Size = new System.Drawing.Size(738, 50);
            this.times.TabIndex = 0;
            this.times.Text = "时间选择";
            this.times.VerticalContentAlignment = DevExpress.Utils.VertAlignment.Top;
            // 
            // tileGroup1
            // 
            this.tileGroup1.Items.Add(this.tiToday);
            this.tileGroup1.Items.Add(this.tiThreeDays);
            this.tileGroup1.Items.Add(this.tiWeek);
            this.tileGroup1.Items.Add(this.tiMonth);
            this.tileGroup1.Name = "tileGroup1";
            this.tileGroup1.Text = "tileGroup1";
            // 
            // tiToday
            // 
            this.tiToday.AppearanceItem.Normal.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tiToday.AppearanceItem.Normal.Options.UseFont = true;
            tileItemElement1.Text = "今天";
            this.tiToday.Elements.Add(tileItemElement1);
            this.tiToday.Id = 0;
            this.tiToday.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tiToday.Name = "tiToday";
            this.tiToday.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.TileItem_ItemClick);
            // 
            // tiThreeDays
            // 
            this.tiThreeDays.AppearanceItem.Normal.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tiThreeDays.AppearanceItem.Normal.Options.UseFont = true;
            tileItemElement2.Text = "最近三天";
            this.tiThreeDays.Elements.Add(tileItemElement2);
            this.tiThreeDays.Id = 1;
            this.tiThreeDays.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tiThreeDays.Name = "tiThreeDays";
            this.tiThreeDays.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.TileItem_ItemClick);
            // 
            // tiWeek
            // 
            this.tiWeek.AppearanceItem.Normal.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tiWeek.AppearanceItem.Normal.Options.UseFont = true;
            tileItemElement3.Text = "最近一周";
            this.tiWeek.Elements.Add(tileItemElement3);
            this.tiWeek.Id = 2;
            this.tiWeek.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tiWeek.Name = "tiWeek";
            this.tiWeek.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.TileItem_ItemClick);
            // 
            // tiMonth
            // 
            this.tiMonth.AppearanceItem.Normal.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tiMonth.AppearanceItem.Normal.Options.UseFont = true;
            tileItemElement4.Text = "最近一月";
            this.tiMonth.Elements.Add(tileItemElement4);
            this.tiMonth.Id = 3;
            this.tiMonth.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tiMonth.Name = "tiMonth";
            this.tiMonth.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.TileItem_ItemClick);
            // 
            // pcDetail
            // 
            this.pcDetail.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcDetail.Controls.Add(this.gcTrafficInfo);
            this.pcDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcDetail.Location = new System.Drawing.Point(0, 50);
            this.pcDetail.Name = "pcDetail";
            this.pcDetail.Size = new System.Drawing.Size(738, 371);
            this.pcDetail.TabIndex = 2;
            // 
            // gcTrafficInfo
            // 
            this.gcTrafficInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcTrafficInfo.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcTrafficInfo.Location = new System.Drawing.Point(0, 0);
            this.gcTrafficInfo.MainView = this.gvTrafficInfo;
            this.gcTrafficInfo.Margin = new System.Windows.Forms.Padding(4, 0, 0, 4);
            this.gcTrafficInfo.Name = "gcTrafficInfo";
            this.gcTrafficInfo.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ripbRate});
            this.gcTrafficInfo.Size = new System.Drawing.Size(738, 371);
            this.gcTrafficInfo.TabIndex = 12;
            this.gcTrafficInfo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTrafficInfo,
            this.gridView2,
            this.gridView1});
            // 
            // gvTrafficInfo
            // 
            this.gvTrafficInfo.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.gvTrafficInfo.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvTrafficInfo.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.gvTrafficInfo.Appearance.HorzLine.Options.UseBackColor = true;
            this.gvTrafficInfo.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcDept,
            this.gcName,
            this.gcIP,
            this.gcDown,
            this.gcUp,
            this.gcTotal,
            this.gcRate});
            this.gvTrafficInfo.GridControl = this.gcTrafficInfo;
            this.gvTrafficInfo.Name = "gvTrafficInfo";
            this.gvTrafficInfo.OptionsBehavior.Editable = false;
            this.gvTrafficInfo.OptionsBehavior.ReadOnly = true;
            this.gvTrafficInfo.OptionsCustomization.AllowColumnMoving = false;
            this.gvTrafficInfo.OptionsCustomization.AllowFilter = false;
            this.gvTrafficInfo.OptionsCustomization.AllowGroup = false;
            this.gvTrafficInfo.OptionsView.AllowHtmlDrawHeaders = true;
            this.gvTrafficInfo.OptionsView.EnableAppearanceEvenRow = true;
            this.gvTrafficInfo.OptionsView.ShowGroupPanel = false;
            this.gvTrafficInfo.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gvTrafficInfo.OptionsView.ShowIndicator = false;
            this.gvTrafficInfo.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvTrafficInfo.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.gvTrafficInfo_CustomColumnSort);
            // 
            // gcDept
            // 
            this.gcDept.Caption = "部门";
            this.gcDept.FieldName = "dept";
            this.gcDept.Name = "gcDept";
            this.gcDept.OptionsColumn.AllowShowHide = false;
            this.gcDept.Visible = true;
            this.gcDept.VisibleIndex = 0;
            this.gcDept.Width = 100;
            // 
            // gcName
            // 
            this.gcName.Caption = "用户名";
            this.gcName.FieldName = "name";
            this.gcName.Name = "gcName";
            this.gcName.OptionsColumn.AllowShowHide = false;
            this.gcName.Visible = true;
            this.gcName.VisibleIndex = 1;
            this.gcName.Width = 120;
            // 
            // gcIP
            // 
            this.gcIP.Caption = "IP";
            this.gcIP.FieldName = "ip";
            this.gcIP.Name = "gcIP";
            this.gcIP.OptionsColumn.AllowShowHide = false;
            this.gcIP.Visible = true;
            this.gcIP.VisibleIndex = 2;
            this.gcIP.Width = 95;
            // 
            // gcDown
            // 
            this.gcDown.Caption = "下载流量";
            this.gcDown.FieldName = "down";
            this.gcDown.Name = "gcDown";
            this.gcDown.OptionsColumn.AllowShowHide = false;
            this.gcDown.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.gcDown.Visible = true;
            this.gcDown.VisibleIndex = 3;
            this.gcDown.Width = 95;
            // 
            // gcUp
            // 
            this.gcUp.Caption = "上传流量";
            this.gcUp.FieldName = "up";
            this.gcUp.Name = "gcUp";
            this.gcUp.OptionsColumn.AllowShowHide = false;
            this.gcUp.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.gcUp.Visible = true;
            this.gcUp.VisibleIndex = 4;
            this.gcUp.Width = 95;
            // 
            // gcTotal
            // 
            this.gcTotal.Caption = "总流量";
            this.gcTotal.FieldName = "total";
            this.gcTotal.Name = "gcTotal";
            this.gcTotal.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.gcTotal.Visible = true;
            this.gcTotal.VisibleIndex = 5;
            this.gcTotal.Width = 95;
            // 
            // gcRate
            // 
            this.gcRate.Caption = "历史流量";
            this.gcRate.ColumnEdit = this.ripbRate;
            this.gcRate.FieldName = "rate";
            this.gcRate.Name = "gcRate";
            this.gcRate.OptionsColumn.AllowShowHide = false;
            this.gcRate.Visible = true;
            this.gcRate.VisibleIndex = 6;
            this.gcRate.Width = 296;
            // 
            // ripbRate
            // 
            this.ripbRate.Name = "ripbRate";
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gcTrafficInfo;
            this.gridView2.Name = "gridView2";
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gcTrafficInfo;
            this.gridView1.Name = "gridView1";
            // 
            // TrafficStat
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pcDetail);
            this.Controls.Add(this.pcHeader);
            this.Name = "HistoricalPanel";
            this.Size = new System.Drawing.Size(738, 421);
            this.Load += new System.EventHandler(this.TrafficStatPanel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pcHeader)).EndInit();
            this.pcHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcDetail)).EndInit();
            this.pcDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcTrafficInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTrafficInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ripbRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraEditors.PanelControl pcHeader;
        private NSEC.Controls.FlatButton times;
        private DevExpress.XtraEditors.TileGroup tileGroup1;
        private DevExpress.XtraEditors.TileItem tiToday;
        private DevExpress.XtraEditors.TileItem tiThreeDays;
        private DevExpress.XtraEditors.TileItem tiWeek;
        private DevExpress.XtraEditors.TileItem tiMonth;
        private DevExpress.XtraEditors.PanelControl pcDetail;
        private DevExpress.XtraGrid.GridControl gcTrafficInfo;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTrafficInfo;
        private DevExpress.XtraGrid.Columns.GridColumn gcDept;
        private DevExpress.XtraGrid.Columns.GridColumn gcName;
        private DevExpress.XtraGrid.Columns.GridColumn gcIP;
        private DevExpress.XtraGrid.Columns.GridColumn gcDown;
        private DevExpress.XtraGrid.Columns.GridColumn gcUp;
        private DevExpress.XtraGrid.Columns.GridColumn gcTotal;
        private DevExpress.XtraGrid.Columns.GridColumn gcRate;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar ripbRate;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
    }
}
