namespace FenroVo.Views.MaintainCenter
{
    partial class AutoRuns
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoRuns));
            this.pcDetail = new DevExpress.XtraEditors.PanelControl();
            this.pcNormal = new DevExpress.XtraEditors.PanelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.sbDelete = new DevExpress.XtraEditors.SimpleButton();
            this.gcAutoRuns = new DevExpress.XtraGrid.GridControl();
            this.gvAutoRuns = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcdes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcpublisher = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcpath = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bmDelete = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.bbiDelete = new DevExpress.XtraBars.BarButtonItem();
            this.pmDelete = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pcDetail)).BeginInit();
            this.pcDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcNormal)).BeginInit();
            this.pcNormal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcAutoRuns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAutoRuns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmDelete)).BeginInit();
            this.SuspendLayout();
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
            // pcNormal
            // 
            this.pcNormal.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcNormal.Controls.Add(this.gcAutoRuns);
            this.pcNormal.Controls.Add(this.panelControl1);
            this.pcNormal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcNormal.Location = new System.Drawing.Point(0, 0);
            this.pcNormal.Name = "pcNormal";
            this.pcNormal.Size = new System.Drawing.Size(915, 600);
            this.pcNormal.TabIndex = 8;
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.sbDelete);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 566);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(915, 34);
            this.panelControl1.TabIndex = 13;
            // 
            // sbDelete
            // 
            this.sbDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbDelete.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbDelete.Appearance.Options.UseFont = true;
            this.sbDelete.Image = ((System.Drawing.Image)(resources.GetObject("sbDelete.Image")));
            this.sbDelete.Location = new System.Drawing.Point(832, 6);
            this.sbDelete.Name = "sbDelete";
            this.sbDelete.Size = new System.Drawing.Size(83, 23);
            this.sbDelete.TabIndex = 0;
            this.sbDelete.Text = "删除";
            this.sbDelete.Click += new System.EventHandler(this.sbDelete_Click);
            // 
            // gcAutoRuns
            // 
            this.gcAutoRuns.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.gcAutoRuns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcAutoRuns.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcAutoRuns.Location = new System.Drawing.Point(0, 0);
            this.gcAutoRuns.MainView = this.gvAutoRuns;
            this.gcAutoRuns.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.gcAutoRuns.Name = "gcAutoRuns";
            this.gcAutoRuns.Size = new System.Drawing.Size(915, 566);
            this.gcAutoRuns.TabIndex = 3;
            this.gcAutoRuns.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAutoRuns});
            // 
            // gvAutoRuns
            // 
            this.gvAutoRuns.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.gvAutoRuns.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvAutoRuns.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.gvAutoRuns.Appearance.HorzLine.Options.UseBackColor = true;
            this.gvAutoRuns.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcname,
            this.gcdes,
            this.gcpublisher,
            this.gcpath});
            this.gvAutoRuns.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gvAutoRuns.GridControl = this.gcAutoRuns;
            this.gvAutoRuns.Name = "gvAutoRuns";
            this.gvAutoRuns.OptionsBehavior.Editable = false;
            this.gvAutoRuns.OptionsCustomization.AllowColumnMoving = false;
            this.gvAutoRuns.OptionsCustomization.AllowGroup = false;
            this.gvAutoRuns.OptionsView.EnableAppearanceEvenRow = true;
            this.gvAutoRuns.OptionsView.ShowGroupPanel = false;
            this.gvAutoRuns.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvAutoRuns.OptionsView.ShowIndicator = false;
            this.gvAutoRuns.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gvAutoRuns.RowHeight = 22;
            this.gvAutoRuns.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvAutoRuns_RowClick);
            // 
            // gcname
            // 
            this.gcname.Caption = "名称";
            this.gcname.FieldName = "name";
            this.gcname.Name = "gcname";
            this.gcname.OptionsColumn.AllowShowHide = false;
            this.gcname.Visible = true;
            this.gcname.VisibleIndex = 0;
            this.gcname.Width = 204;
            // 
            // gcdes
            // 
            this.gcdes.Caption = "描述";
            this.gcdes.FieldName = "des";
            this.gcdes.Name = "gcdes";
            this.gcdes.OptionsColumn.AllowShowHide = false;
            this.gcdes.Visible = true;
            this.gcdes.VisibleIndex = 1;
            this.gcdes.Width = 181;
            // 
            // gcpublisher
            // 
            this.gcpublisher.Caption = "厂商";
            this.gcpublisher.FieldName = "publisher";
            this.gcpublisher.Name = "gcpublisher";
            this.gcpublisher.OptionsColumn.AllowShowHide = false;
            this.gcpublisher.Visible = true;
            this.gcpublisher.VisibleIndex = 2;
            this.gcpublisher.Width = 162;
            // 
            // gcpath
            // 
            this.gcpath.Caption = "路径";
            this.gcpath.FieldName = "path";
            this.gcpath.Name = "gcpath";
            this.gcpath.OptionsColumn.AllowShowHide = false;
            this.gcpath.Visible = true;
            this.gcpath.VisibleIndex = 3;
            this.gcpath.Width = 366;
            // 
            // bmDelete
            // 
            this.bmDelete.DockControls.Add(this.barDockControlTop);
            this.bmDelete.DockControls.Add(this.barDockControlBottom);
            this.bmDelete.DockControls.Add(this.barDockControlLeft);
            this.bmDelete.DockControls.Add(this.barDockControlRight);
            this.bmDelete.Form = this;
            this.bmDelete.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbiDelete});
            this.bmDelete.MaxItemId = 1;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(915, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 600);
            this.barDockControlBottom.Size = new System.Drawing.Size(915, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 600);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(915, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 600);
            // 
            // bbiDelete
            // 
            this.bbiDelete.Caption = "删除";
            this.bbiDelete.Id = 0;
            this.bbiDelete.Name = "bbiDelete";
            this.bbiDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiDelete_ItemClick);
            // 
            // pmDelete
            // 
            this.pmDelete.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiDelete)});
            this.pmDelete.Manager = this.bmDelete;
            this.pmDelete.Name = "pmDelete";
            // 
            // AutoRuns
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pcDetail);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "AutoRuns";
            this.Size = new System.Drawing.Size(915, 600);
            ((System.ComponentModel.ISupportInitialize)(this.pcDetail)).EndInit();
            this.pcDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcNormal)).EndInit();
            this.pcNormal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcAutoRuns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAutoRuns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmDelete)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl pcDetail;
        private DevExpress.XtraEditors.PanelControl pcNormal;
        private DevExpress.XtraGrid.GridControl gcAutoRuns;
        private DevExpress.XtraGrid.Views.Grid.GridView gvAutoRuns;
        private DevExpress.XtraGrid.Columns.GridColumn gcname;
        private DevExpress.XtraGrid.Columns.GridColumn gcpublisher;
        private DevExpress.XtraGrid.Columns.GridColumn gcpath;
        private DevExpress.XtraGrid.Columns.GridColumn gcdes;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton sbDelete;
        private DevExpress.XtraBars.BarManager bmDelete;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.PopupMenu pmDelete;
        private DevExpress.XtraBars.BarButtonItem bbiDelete;
    }
}
