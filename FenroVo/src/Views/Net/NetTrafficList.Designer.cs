namespace FenroVo.Views.Net
{
    partial class NetTrafficList
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl pcWebFlow;
        DevExpress.XtraGrid.Views.Grid.GridView gvWebFlow;
        DevExpress.XtraGrid.Columns.GridColumn gcUName;
        DevExpress.XtraGrid.Columns.GridColumn gcIP;
        DevExpress.XtraGrid.Columns.GridColumn gcDown;
        DevExpress.XtraGrid.Columns.GridColumn gcUp;
        DevExpress.XtraGrid.Columns.GridColumn gcTotalDown;
        DevExpress.XtraGrid.Columns.GridColumn gcTotalUp;
        private DevExpress.XtraGrid.GridControl gcWebFlow;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gcUid;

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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pcWebFlow = new DevExpress.XtraEditors.PanelControl();
            this.gcWebFlow = new DevExpress.XtraGrid.GridControl();
            this.gvWebFlow = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcUName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcIP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDown = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcUp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTotalDown = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTotalUp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcUid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.pcWebFlow)).BeginInit();
            this.pcWebFlow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcWebFlow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWebFlow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // pcWebFlow
            // 
            this.pcWebFlow.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcWebFlow.Controls.Add(this.gcWebFlow);
            this.pcWebFlow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcWebFlow.Location = new System.Drawing.Point(0, 0);
            this.pcWebFlow.Name = "pcWebFlow";
            this.pcWebFlow.Size = new System.Drawing.Size(622, 364);
            this.pcWebFlow.TabIndex = 10;
            // 
            // gcWebFlow
            // 
            this.gcWebFlow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcWebFlow.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcWebFlow.Location = new System.Drawing.Point(0, 0);
            this.gcWebFlow.MainView = this.gvWebFlow;
            this.gcWebFlow.Margin = new System.Windows.Forms.Padding(4, 0, 0, 4);
            this.gcWebFlow.Name = "gcWebFlow";
            this.gcWebFlow.Size = new System.Drawing.Size(622, 364);
            this.gcWebFlow.TabIndex = 10;
            this.gcWebFlow.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvWebFlow,
            this.gridView2});
            // 
            // gvWebFlow
            // 
            this.gvWebFlow.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.gvWebFlow.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvWebFlow.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.gvWebFlow.Appearance.HorzLine.Options.UseBackColor = true;
            this.gvWebFlow.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcUName,
            this.gcIP,
            this.gcDown,
            this.gcUp,
            this.gcTotalDown,
            this.gcTotalUp,
            this.gcUid});
            this.gvWebFlow.GridControl = this.gcWebFlow;
            this.gvWebFlow.Name = "gvWebFlow";
            this.gvWebFlow.OptionsBehavior.Editable = false;
            this.gvWebFlow.OptionsBehavior.ReadOnly = true;
            this.gvWebFlow.OptionsCustomization.AllowColumnMoving = false;
            this.gvWebFlow.OptionsCustomization.AllowFilter = false;
            this.gvWebFlow.OptionsCustomization.AllowGroup = false;
            this.gvWebFlow.OptionsView.AllowHtmlDrawHeaders = true;
            this.gvWebFlow.OptionsView.EnableAppearanceEvenRow = true;
            this.gvWebFlow.OptionsView.ShowGroupPanel = false;
            this.gvWebFlow.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvWebFlow.OptionsView.ShowIndicator = false;
            this.gvWebFlow.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gvWebFlow.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.gvWebFlow_CustomColumnSort);
            // 
            // gcUName
            // 
            this.gcUName.Caption = "用户名";
            this.gcUName.FieldName = "userName";
            this.gcUName.Name = "gcUName";
            this.gcUName.OptionsColumn.AllowShowHide = false;
            this.gcUName.Visible = true;
            this.gcUName.VisibleIndex = 0;
            this.gcUName.Width = 125;
            // 
            // gcIP
            // 
            this.gcIP.Caption = "IP";
            this.gcIP.FieldName = "ip";
            this.gcIP.Name = "gcIP";
            this.gcIP.OptionsColumn.AllowShowHide = false;
            this.gcIP.Visible = true;
            this.gcIP.VisibleIndex = 1;
            this.gcIP.Width = 137;
            // 
            // gcDown
            // 
            this.gcDown.Caption = "接收";
            this.gcDown.FieldName = "down";
            this.gcDown.Name = "gcDown";
            this.gcDown.OptionsColumn.AllowShowHide = false;
            this.gcDown.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.gcDown.Visible = true;
            this.gcDown.VisibleIndex = 2;
            this.gcDown.Width = 90;
            // 
            // gcUp
            // 
            this.gcUp.Caption = "发送";
            this.gcUp.FieldName = "up";
            this.gcUp.Name = "gcUp";
            this.gcUp.OptionsColumn.AllowShowHide = false;
            this.gcUp.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.gcUp.Visible = true;
            this.gcUp.VisibleIndex = 3;
            this.gcUp.Width = 90;
            // 
            // gcTotalDown
            // 
            this.gcTotalDown.Caption = "已接收";
            this.gcTotalDown.FieldName = "totalDown";
            this.gcTotalDown.Name = "gcTotalDown";
            this.gcTotalDown.OptionsColumn.AllowShowHide = false;
            this.gcTotalDown.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.gcTotalDown.Visible = true;
            this.gcTotalDown.VisibleIndex = 4;
            this.gcTotalDown.Width = 90;
            // 
            // gcTotalUp
            // 
            this.gcTotalUp.Caption = "已发送";
            this.gcTotalUp.FieldName = "totalUp";
            this.gcTotalUp.Name = "gcTotalUp";
            this.gcTotalUp.OptionsColumn.AllowShowHide = false;
            this.gcTotalUp.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.gcTotalUp.Visible = true;
            this.gcTotalUp.VisibleIndex = 5;
            this.gcTotalUp.Width = 90;
            // 
            // gcUid
            // 
            this.gcUid.Caption = "gcUid";
            this.gcUid.FieldName = "UID";
            this.gcUid.Name = "gcUid";
            this.gcUid.OptionsColumn.AllowShowHide = false;
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gcWebFlow;
            this.gridView2.Name = "gridView2";
            // 
            // NetTrafficList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pcWebFlow);
            this.Name = "NetTrafficList";
            this.Size = new System.Drawing.Size(622, 364);
            this.HandleDestroyed += new System.EventHandler(this.HandleDestroyedAgent);
            this.Invalidated += new System.Windows.Forms.InvalidateEventHandler(this.InvalidatedAgent);
            ((System.ComponentModel.ISupportInitialize)(this.pcWebFlow)).EndInit();
            this.pcWebFlow.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcWebFlow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWebFlow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
