/*
 * Shows per-user security check results in a grid, one category at a time, chosen from five tiles
 * whose Ids 0 to 4 are passed to Model.SecurityStateModel.GetAllSecurityState. A tile click stores
 * the Id in selID and binds the returned list to gcSafe. The Refresh button reloads the list for
 * the stored Id, and the Export button builds an operation log entry, then writes the grid to an
 * .xlsx file. The constructor selects the firewall tile and raises its click, so the grid holds
 * category 0 data before any button is used.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using NSEC.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace NSEC.View.Collection1.SecurityState
{
    /// <summary>
    /// 系统安全检测
    /// </summary>
    public class SystemSecurityStateView : BaseModule
    {
        /// <summary>
        /// The list currently bound to gcSafe; it is replaced on every tile click and refresh.
        /// </summary>
        private List<Model.SecurityState> securityStates;   //所有安检信息
        /// <summary>
        /// Starts at 0, the firewall tile's Id, and InitData reloads by it.
        /// </summary>
        private int selID = 0;  //选中记录ID

        public SystemSecurityStateView()
        {
            InitializeComponent();

            // Selecting the tile only highlights it; OnItemClick raises its ItemClick so
            // TileItem_ItemClick loads the first data.
            securitys.SelectedItem = tiFirewall;
            tiFirewall.OnItemClick();

            _timer.Interval = 50;
        }

        private void TileItem_ItemClick(object sender, TileItemEventArgs e)
        {
            // Only TileItem senders are handled; anything else leaves the grid and selID
            // unchanged.
            var tile = sender as TileItem;
            if (tile == null)
            {
                return;
            }
            selID = tile.Id;
            securityStates = Model.SecurityStateModel.GetAllSecurityState(tile.Id);
            gcSafe.DataSource = securityStates;
        }

        //初始化数据
        private void InitData()
        {
            // Expects securityStates to be already set, which the constructor's tile click
            // provides.
            securityStates.Clear();
            securityStates = Model.SecurityStateModel.GetAllSecurityState(selID);

            //绑定数据
            gcSafe.DataSource = securityStates;
            // Makes the grid re-read its source after the list is swapped.
            gcSafe.RefreshDataSource();

            _timer.Interval = 1;
            _timer.Start();
            //当前行
            gvSafe.FocusedRowHandle = 0;
            // With the line above, focus and scroll go back to the first row after each refresh.
            gvSafe.TopRowIndex = 0;
        }

        #region 事件
        private void bbiExport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var sfd = new SaveFileDialog
            {
                Title = "导出Excel",
                Filter = @"Excel文件(*.xlsx)|*.xlsx",
                FileName = "系统安全检测"
            };

            if (sfd.ShowDialog(this) == DialogResult.OK)
            {
                // The log object is built before the export is tried, so it is created even when
                // ExportToXlsx fails.
                var msg = Core2.ReportForm.Singleton.NewEvent("导出 {0} 至本地 {1}", "系统安全检测", sfd.FileName, "");
                new Core2.ReportForm.AdminOperateLogInfo(Core.AppProfile.Token.ID, 8, 136, msg, DateTime.Now);
                try
                {
                    // Any export error, such as a locked file, is caught and shown rather than
                    // thrown.
                    gcSafe.ExportToXlsx(sfd.FileName);
                    XtraMessageBox.Show("保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(ex.Message, "警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Attached to bbiRefresh; it stops the timer, and InitData then restarts it with a 1 ms
        /// interval.
        /// </summary>
        private void biExport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            _timer.Stop();
            InitData();
        }
        #endregion

        #region Designer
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SystemSecurityStateView));
            TileItemElement tileItemElement1 = new TileItemElement();
            TileItemElement tileItemElement2 = new TileItemElement();
            TileItemElement tileItemElement3 = new TileItemElement();
            TileItemElement tileItemElement4 = new TileItemElement();
            TileItemElement tileItemElement5 = new TileItemElement();
            bmBar = new DevExpress.XtraBars.BarManager(components);
            bar1 = new DevExpress.XtraBars.Bar();
            bbiRefresh = new DevExpress.XtraBars.BarButtonItem();
            bbiExport = new DevExpress.XtraBars.BarButtonItem();
            bbiPolicy = new DevExpress.XtraBars.BarButtonItem();
            standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            sbdcBar = new DevExpress.XtraBars.StandaloneBarDockControl();
            bbiView = new DevExpress.XtraBars.BarButtonItem();
            bbiOpen = new DevExpress.XtraBars.BarButtonItem();
            tlpOrder = new TableLayoutPanel();
            pcOption = new PanelControl();
            securitys = new FlatButton();
            tileGroup1 = new TileGroup();
            tiFirewall = new TileItem();
            tiInstall = new TileItem();
            tiGuest = new TileItem();
            tiUsers = new TileItem();
            tiProxy = new TileItem();
            pcGrid = new PanelControl();
            gcSafe = new DevExpress.XtraGrid.GridControl();
            gvSafe = new DevExpress.XtraGrid.Views.Grid.GridView();
            gcDiv = new DevExpress.XtraGrid.Columns.GridColumn();
            gcUName = new DevExpress.XtraGrid.Columns.GridColumn();
            gcNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            gcComment = new DevExpress.XtraGrid.Columns.GridColumn();
            gcTimestamp = new DevExpress.XtraGrid.Columns.GridColumn();
            gcName = new DevExpress.XtraGrid.Columns.GridColumn();
            riicbImg = new RepositoryItemImageComboBox();
            ((ISupportInitialize)(bmBar)).BeginInit();
            tlpOrder.SuspendLayout();
            ((ISupportInitialize)(pcOption)).BeginInit();
            pcOption.SuspendLayout();
            ((ISupportInitialize)(pcGrid)).BeginInit();
            pcGrid.SuspendLayout();
            ((ISupportInitialize)(gcSafe)).BeginInit();
            ((ISupportInitialize)(gvSafe)).BeginInit();
            ((ISupportInitialize)(riicbImg)).BeginInit();
            SuspendLayout();
            // 
            // bmBar
            // 
            bmBar.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            bar1});
            bmBar.DockControls.Add(barDockControlTop);
            bmBar.DockControls.Add(barDockControlBottom);
            bmBar.DockControls.Add(barDockControlLeft);
            bmBar.DockControls.Add(barDockControlRight);
            bmBar.DockControls.Add(sbdcBar);
            bmBar.DockControls.Add(standaloneBarDockControl1);
            bmBar.Form = this;
            bmBar.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            bbiPolicy,
            bbiView,
            bbiOpen,
            bbiRefresh,
            bbiExport});
            bmBar.MaxItemId = 5;
            // 
            // bar1
            // 
            bar1.BarName = "Main menu";
            bar1.DockCol = 0;
            bar1.DockRow = 0;
            bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            bar1.FloatSize = new System.Drawing.Size(214, 31);
            bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(bbiRefresh),
            new DevExpress.XtraBars.LinkPersistInfo(bbiExport),
            new DevExpress.XtraBars.LinkPersistInfo(bbiPolicy)});
            bar1.OptionsBar.AllowQuickCustomization = false;
            bar1.OptionsBar.DrawDragBorder = false;
            bar1.OptionsBar.UseWholeRow = true;
            bar1.StandaloneBarDockControl = standaloneBarDockControl1;
            bar1.Text = "Custom 2";
            // 
            // bbiRefresh
            // 
            bbiRefresh.Caption = "刷新";
            bbiRefresh.Glyph = (System.Drawing.Image)resources.GetObject("bbiRefresh.Glyph");
            bbiRefresh.Id = 3;
            bbiRefresh.ItemAppearance.Disabled.Font = new System.Drawing.Font("微软雅黑", 9F);
            bbiRefresh.ItemAppearance.Disabled.Options.UseFont = true;
            bbiRefresh.ItemAppearance.Hovered.Font = new System.Drawing.Font("微软雅黑", 9F);
            bbiRefresh.ItemAppearance.Hovered.Options.UseFont = true;
            bbiRefresh.ItemAppearance.Normal.Font = new System.Drawing.Font("微软雅黑", 9F);
            bbiRefresh.ItemAppearance.Normal.Options.UseFont = true;
            bbiRefresh.ItemAppearance.Pressed.Font = new System.Drawing.Font("微软雅黑", 9F);
            bbiRefresh.ItemAppearance.Pressed.Options.UseFont = true;
            bbiRefresh.LargeGlyph = (System.Drawing.Image)resources.GetObject("bbiRefresh.LargeGlyph");
            bbiRefresh.Name = "bbiRefresh";
            bbiRefresh.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            bbiRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(biExport_ItemClick);
            // 
            // bbiExport
            // 
            bbiExport.Caption = "导出";
            bbiExport.Glyph = (System.Drawing.Image)resources.GetObject("bbiExport.Glyph");
            bbiExport.Id = 4;
            bbiExport.ItemAppearance.Disabled.Font = new System.Drawing.Font("微软雅黑", 9F);
            bbiExport.ItemAppearance.Disabled.Options.UseFont = true;
            bbiExport.ItemAppearance.Hovered.Font = new System.Drawing.Font("微软雅黑", 9F);
            bbiExport.ItemAppearance.Hovered.Options.UseFont = true;
            bbiExport.ItemAppearance.Normal.Font = new System.Drawing.Font("微软雅黑", 9F);
            bbiExport.ItemAppearance.Normal.Options.UseFont = true;
            bbiExport.ItemAppearance.Pressed.Font = new System.Drawing.Font("微软雅黑", 9F);
            bbiExport.ItemAppearance.Pressed.Options.UseFont = true;
            bbiExport.LargeGlyph = (System.Drawing.Image)resources.GetObject("bbiExport.LargeGlyph");
            bbiExport.Name = "bbiExport";
            bbiExport.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            bbiExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbiExport_ItemClick);
            // 
            // bbiPolicy
            // 
            bbiPolicy.Caption = "审计设置";
            bbiPolicy.Glyph = (System.Drawing.Image)resources.GetObject("bbiPolicy.Glyph");
            bbiPolicy.Id = 0;
            bbiPolicy.ItemAppearance.Disabled.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bbiPolicy.ItemAppearance.Disabled.Options.UseFont = true;
            bbiPolicy.ItemAppearance.Hovered.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bbiPolicy.ItemAppearance.Hovered.Options.UseFont = true;
            bbiPolicy.ItemAppearance.Normal.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bbiPolicy.ItemAppearance.Normal.Options.UseFont = true;
            bbiPolicy.ItemAppearance.Pressed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bbiPolicy.ItemAppearance.Pressed.Options.UseFont = true;
            bbiPolicy.LargeGlyph = (System.Drawing.Image)resources.GetObject("bbiPolicy.LargeGlyph");
            bbiPolicy.Name = "bbiPolicy";
            bbiPolicy.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            bbiPolicy.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // standaloneBarDockControl1
            // 
            standaloneBarDockControl1.CausesValidation = false;
            standaloneBarDockControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            standaloneBarDockControl1.Location = new System.Drawing.Point(3, 7);
            standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            standaloneBarDockControl1.Size = new System.Drawing.Size(113, 32);
            standaloneBarDockControl1.Text = "standaloneBarDockControl1";
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Size = new System.Drawing.Size(747, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 473);
            barDockControlBottom.Size = new System.Drawing.Size(747, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            barDockControlLeft.Size = new System.Drawing.Size(0, 473);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(747, 0);
            barDockControlRight.Size = new System.Drawing.Size(0, 473);
            // 
            // sbdcBar
            // 
            sbdcBar.CausesValidation = false;
            sbdcBar.Location = new System.Drawing.Point(498, 109);
            sbdcBar.Name = "sbdcBar";
            sbdcBar.Size = new System.Drawing.Size(246, 133);
            sbdcBar.Text = "standaloneBarDockControl1";
            // 
            // bbiView
            // 
            bbiView.Caption = "查看屏幕记录";
            bbiView.Glyph = (System.Drawing.Image)resources.GetObject("bbiView.Glyph");
            bbiView.Id = 1;
            bbiView.ItemAppearance.Disabled.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bbiView.ItemAppearance.Disabled.Options.UseFont = true;
            bbiView.ItemAppearance.Hovered.Font = new System.Drawing.Font("微软雅黑", 9F);
            bbiView.ItemAppearance.Hovered.Options.UseFont = true;
            bbiView.ItemAppearance.Normal.Font = new System.Drawing.Font("微软雅黑", 9F);
            bbiView.ItemAppearance.Normal.Options.UseFont = true;
            bbiView.ItemAppearance.Pressed.Font = new System.Drawing.Font("微软雅黑", 9F);
            bbiView.ItemAppearance.Pressed.Options.UseFont = true;
            bbiView.LargeGlyph = (System.Drawing.Image)resources.GetObject("bbiView.LargeGlyph");
            bbiView.Name = "bbiView";
            // 
            // bbiOpen
            // 
            bbiOpen.Caption = "查看";
            bbiOpen.Id = 2;
            bbiOpen.ItemAppearance.Disabled.Font = new System.Drawing.Font("微软雅黑", 9F);
            bbiOpen.ItemAppearance.Disabled.Options.UseFont = true;
            bbiOpen.ItemAppearance.Hovered.Font = new System.Drawing.Font("微软雅黑", 9F);
            bbiOpen.ItemAppearance.Hovered.Options.UseFont = true;
            bbiOpen.ItemAppearance.Normal.Font = new System.Drawing.Font("微软雅黑", 9F);
            bbiOpen.ItemAppearance.Normal.Options.UseFont = true;
            bbiOpen.ItemAppearance.Pressed.Font = new System.Drawing.Font("微软雅黑", 9F);
            bbiOpen.ItemAppearance.Pressed.Options.UseFont = true;
            bbiOpen.Name = "bbiOpen";
            // 
            // tlpOrder
            // 
            tlpOrder.ColumnCount = 1;
            tlpOrder.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpOrder.Controls.Add(standaloneBarDockControl1, 0, 1);
            tlpOrder.Dock = System.Windows.Forms.DockStyle.Right;
            tlpOrder.Location = new System.Drawing.Point(628, 0);
            tlpOrder.Name = "tlpOrder";
            tlpOrder.RowCount = 3;
            tlpOrder.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 45F));
            tlpOrder.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            tlpOrder.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 55F));
            tlpOrder.Size = new System.Drawing.Size(119, 47);
            tlpOrder.TabIndex = 13;
            // 
            // pcOption
            // 
            pcOption.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pcOption.Controls.Add(securitys);
            pcOption.Controls.Add(tlpOrder);
            pcOption.Dock = System.Windows.Forms.DockStyle.Top;
            pcOption.Location = new System.Drawing.Point(0, 0);
            pcOption.Name = "pcOption";
            pcOption.Size = new System.Drawing.Size(747, 47);
            pcOption.TabIndex = 14;
            // 
            // securitys
            // 
            securitys.AllowDrag = false;
            securitys.AllowSelectedItem = true;
            securitys.AppearanceItem.Hovered.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            securitys.AppearanceItem.Hovered.Options.UseFont = true;
            securitys.AppearanceItem.Normal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(116)))), ((int)(((byte)(189)))));
            securitys.AppearanceItem.Normal.BorderColor = System.Drawing.Color.WhiteSmoke;
            securitys.AppearanceItem.Normal.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            securitys.AppearanceItem.Normal.Options.UseBackColor = true;
            securitys.AppearanceItem.Normal.Options.UseBorderColor = true;
            securitys.AppearanceItem.Normal.Options.UseFont = true;
            securitys.AppearanceItem.Pressed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            securitys.AppearanceItem.Pressed.Options.UseFont = true;
            securitys.AppearanceItem.Selected.BackColor = System.Drawing.Color.DeepSkyBlue;
            securitys.AppearanceItem.Selected.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            securitys.AppearanceItem.Selected.Options.UseBackColor = true;
            securitys.AppearanceItem.Selected.Options.UseFont = true;
            securitys.AppearanceText.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            securitys.AppearanceText.Options.UseFont = true;
            securitys.Dock = System.Windows.Forms.DockStyle.Fill;
            securitys.DragSize = new System.Drawing.Size(0, 0);
            securitys.Groups.Add(tileGroup1);
            securitys.HorizontalContentAlignment = DevExpress.Utils.HorzAlignment.Near;
            securitys.IndentBetweenItems = 0;
            securitys.ItemSize = 100;
            securitys.LargeItemWidth = 200;
            securitys.Location = new System.Drawing.Point(0, 0);
            securitys.Margin = new System.Windows.Forms.Padding(0);
            securitys.MaxId = 9;
            securitys.Name = "securitys";
            securitys.Padding = new System.Windows.Forms.Padding(0);
            securitys.Size = new System.Drawing.Size(628, 47);
            securitys.TabIndex = 16;
            securitys.Text = "系统安全检测";
            securitys.VerticalContentAlignment = DevExpress.Utils.VertAlignment.Top;
            // 
            // tileGroup1
            // 
            tileGroup1.Items.Add(tiFirewall);
            tileGroup1.Items.Add(tiInstall);
            tileGroup1.Items.Add(tiGuest);
            tileGroup1.Items.Add(tiUsers);
            tileGroup1.Items.Add(tiProxy);
            tileGroup1.Name = "tileGroup1";
            tileGroup1.Text = "tileGroup1";
            // 
            // tiFirewall
            // 
            tiFirewall.AppearanceItem.Normal.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            tiFirewall.AppearanceItem.Normal.Options.UseFont = true;
            tileItemElement1.Text = "防火墙";
            tiFirewall.Elements.Add(tileItemElement1);
            tiFirewall.Id = 0;
            tiFirewall.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            tiFirewall.Name = "tiFirewall";
            tiFirewall.ItemClick += TileItem_ItemClick;
            // 
            // tiInstall
            // 
            tiInstall.AppearanceItem.Normal.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            tiInstall.AppearanceItem.Normal.Options.UseFont = true;
            tileItemElement2.Text = "杀毒软件";
            tiInstall.Elements.Add(tileItemElement2);
            tiInstall.Id = 1;
            tiInstall.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            tiInstall.Name = "tiInstall";
            tiInstall.ItemClick += TileItem_ItemClick;
            // 
            // tiGuest
            // 
            tiGuest.AppearanceItem.Normal.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            tiGuest.AppearanceItem.Normal.Options.UseFont = true;
            tileItemElement3.Text = "来宾用户";
            tiGuest.Elements.Add(tileItemElement3);
            tiGuest.Id = 2;
            tiGuest.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            tiGuest.Name = "tiGuest";
            tiGuest.ItemClick += TileItem_ItemClick;
            // 
            // tiUsers
            // 
            tiUsers.AppearanceItem.Normal.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            tiUsers.AppearanceItem.Normal.Options.UseFont = true;
            tileItemElement4.Text = "多用户";
            tiUsers.Elements.Add(tileItemElement4);
            tiUsers.Id = 3;
            tiUsers.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            tiUsers.Name = "tiUsers";
            tiUsers.ItemClick += TileItem_ItemClick;
            // 
            // tiProxy
            // 
            tileItemElement5.Text = "Internet 代理";
            tiProxy.Elements.Add(tileItemElement5);
            tiProxy.Id = 4;
            tiProxy.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            tiProxy.Name = "tiProxy";
            tiProxy.ItemClick += TileItem_ItemClick;
            // 
            // pcGrid
            // 
            pcGrid.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pcGrid.Controls.Add(gcSafe);
            pcGrid.Controls.Add(sbdcBar);
            pcGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            pcGrid.Location = new System.Drawing.Point(0, 47);
            pcGrid.Name = "pcGrid";
            pcGrid.Size = new System.Drawing.Size(747, 426);
            pcGrid.TabIndex = 15;
            // 
            // gcSafe
            // 
            gcSafe.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            gcSafe.Dock = System.Windows.Forms.DockStyle.Fill;
            gcSafe.EmbeddedNavigator.Buttons.Append.Visible = false;
            gcSafe.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            gcSafe.EmbeddedNavigator.Buttons.Edit.Visible = false;
            gcSafe.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            gcSafe.EmbeddedNavigator.Buttons.Remove.Visible = false;
            gcSafe.Location = new System.Drawing.Point(0, 0);
            gcSafe.MainView = gvSafe;
            gcSafe.Name = "gcSafe";
            gcSafe.RepositoryItems.AddRange(new RepositoryItem[] { riicbImg });
            gcSafe.RightToLeft = System.Windows.Forms.RightToLeft.No;
            gcSafe.ShowOnlyPredefinedDetails = true;
            gcSafe.Size = new System.Drawing.Size(747, 426);
            gcSafe.TabIndex = 16;
            gcSafe.UseEmbeddedNavigator = true;
            gcSafe.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            gvSafe});
            // 
            // gvSafe
            // 
            gvSafe.Appearance.Empty.BackColor = System.Drawing.Color.White;
            gvSafe.Appearance.Empty.Options.UseBackColor = true;
            gvSafe.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            gvSafe.Appearance.EvenRow.Options.UseBackColor = true;
            gvSafe.Appearance.GroupRow.Font = new System.Drawing.Font("微软雅黑", 9F);
            gvSafe.Appearance.GroupRow.Options.UseFont = true;
            gvSafe.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 9F);
            gvSafe.Appearance.HeaderPanel.Options.UseFont = true;
            gvSafe.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            gvSafe.Appearance.HorzLine.Options.UseBackColor = true;
            gvSafe.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            gcDiv,
            gcUName,
            gcNumber,
            gcComment,
            gcTimestamp,
            gcName});
            gvSafe.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            gvSafe.GridControl = gcSafe;
            gvSafe.Name = "gvSafe";
            gvSafe.OptionsBehavior.Editable = false;
            gvSafe.OptionsCustomization.AllowQuickHideColumns = false;
            gvSafe.OptionsView.EnableAppearanceEvenRow = true;
            gvSafe.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            gvSafe.OptionsView.ShowIndicator = false;
            gvSafe.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gcDiv
            // 
            gcDiv.Caption = "部门";
            gcDiv.FieldName = "DeptName";
            gcDiv.Name = "gcDiv";
            gcDiv.OptionsColumn.AllowFocus = false;
            gcDiv.OptionsColumn.AllowShowHide = false;
            gcDiv.Visible = true;
            gcDiv.VisibleIndex = 0;
            gcDiv.Width = 62;
            // 
            // gcUName
            // 
            gcUName.Caption = "用户名";
            gcUName.FieldName = "UserName";
            gcUName.Name = "gcUName";
            gcUName.OptionsColumn.AllowFocus = false;
            gcUName.OptionsColumn.AllowShowHide = false;
            gcUName.Visible = true;
            gcUName.VisibleIndex = 1;
            gcUName.Width = 80;
            // 
            // gcNumber
            // 
            gcNumber.Caption = "状态";
            gcNumber.FieldName = "Number";
            gcNumber.Name = "gcNumber";
            gcNumber.OptionsColumn.AllowFocus = false;
            gcNumber.OptionsColumn.AllowShowHide = false;
            gcNumber.Visible = true;
            gcNumber.VisibleIndex = 3;
            gcNumber.Width = 163;
            // 
            // gcComment
            // 
            gcComment.Caption = "备注";
            gcComment.FieldName = "Comment";
            gcComment.Name = "gcComment";
            gcComment.OptionsColumn.AllowFocus = false;
            gcComment.OptionsColumn.AllowShowHide = false;
            gcComment.Visible = true;
            gcComment.VisibleIndex = 4;
            gcComment.Width = 221;
            // 
            // gcTimestamp
            // 
            gcTimestamp.Caption = "更新时间";
            gcTimestamp.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            gcTimestamp.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gcTimestamp.FieldName = "Timestemp";
            gcTimestamp.Name = "gcTimestamp";
            gcTimestamp.OptionsColumn.AllowFocus = false;
            gcTimestamp.OptionsColumn.AllowShowHide = false;
            gcTimestamp.Visible = true;
            gcTimestamp.VisibleIndex = 5;
            gcTimestamp.Width = 122;
            // 
            // gcName
            // 
            gcName.Caption = "名称";
            gcName.FieldName = "Name";
            gcName.Name = "gcName";
            gcName.OptionsColumn.AllowFocus = false;
            gcName.OptionsColumn.AllowShowHide = false;
            gcName.Visible = true;
            gcName.VisibleIndex = 2;
            gcName.Width = 97;
            // 
            // riicbImg
            // 
            riicbImg.AutoHeight = false;
            riicbImg.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            riicbImg.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            riicbImg.Items.AddRange(new ImageComboBoxItem[] {
            new ImageComboBoxItem("和工作无关的网站", (short)0, 1),
            new ImageComboBoxItem("和工作相关的网站", (short)1, 0)});
            riicbImg.Name = "riicbImg";
            // 
            // SystemSecurityStateView
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(pcGrid);
            Controls.Add(pcOption);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "SystemSecurityStateView";
            Size = new System.Drawing.Size(747, 473);
            ((ISupportInitialize)(bmBar)).EndInit();
            tlpOrder.ResumeLayout(false);
            ((ISupportInitialize)(pcOption)).EndInit();
            pcOption.ResumeLayout(false);
            ((ISupportInitialize)(pcGrid)).EndInit();
            pcGrid.ResumeLayout(false);
            ((ISupportInitialize)(gcSafe)).EndInit();
            ((ISupportInitialize)(gvSafe)).EndInit();
            ((ISupportInitialize)(riicbImg)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

        /// <summary>
        /// Filled by the designer code; Dispose(true) disposes it.
        /// </summary>
        private IContainer components;
        private DevExpress.XtraBars.BarManager bmBar;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem bbiRefresh;
        private DevExpress.XtraBars.BarButtonItem bbiExport;
        private DevExpress.XtraBars.BarButtonItem bbiPolicy;
        private DevExpress.XtraBars.StandaloneBarDockControl sbdcBar;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
        private DevExpress.XtraGrid.GridControl gcSafe;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSafe;
        private DevExpress.XtraGrid.Columns.GridColumn gcDiv;
        private DevExpress.XtraGrid.Columns.GridColumn gcUName;
        private DevExpress.XtraGrid.Columns.GridColumn gcNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gcComment;
        /// <summary>
        /// Bound to the field spelled "Timestemp" and shown as yyyy-MM-dd HH:mm:ss.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gcTimestamp;
        private DevExpress.XtraGrid.Columns.GridColumn gcName;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox riicbImg;
        private PanelControl pcGrid;
        private PanelControl pcOption;
        private FlatButton securitys;
        private TileGroup tileGroup1;
        private TileItem tiFirewall;
        private TileItem tiInstall;
        private TileItem tiGuest;
        private TileItem tiUsers;
        private TileItem tiProxy;
        private TableLayoutPanel tlpOrder;
        private DevExpress.XtraBars.BarButtonItem bbiView;
        private DevExpress.XtraBars.BarButtonItem bbiOpen;
        #endregion

        /// <summary>
        /// The interval is 50 after construction and 1 once InitData runs.
        /// </summary>
        readonly Timer _timer = new Timer();
    }
}
