/*
 * Shows, in a grid, the site visit records (department, user, site title, link, visit time) for
 * the department, user and date chosen in the usSelect picker. The picker's confirm event runs the
 * query through MonitorResultData, then either binds the first returned table to the grid or shows
 * backImageWhite with a no-data picture. backImageWhite is state shared by every handler here, and
 * it must be created by Panel or PostOnShow before the first query. Over data rows, a right-click
 * menu copies or opens the focused row's url, and Ctrl+C copies the focused cell. On each repaint,
 * the layout is reduced for restricted users.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NSEC.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
namespace FenroVo.Views.Monitor
{
    public class WebMonitorResult : BaseModule
    {
        /// <summary>
        /// Created by Panel or PostOnShow, not by InitializeComponent, so it stays null until one
        /// of them runs.
        /// </summary>
        private FenroVo.Views.Others.BackImage backImageWhite;   //增加白色背景
        private IContainer components;
        private Panel pnRoot;
        /// <summary>
        /// Bound to the first table of each query result, or set to null while a query runs or when
        /// it returns no rows.
        /// </summary>
        private GridControl gcWebMonitorResult;
        private GridView gvWebMonitorResult;
        private GridColumn gcUName;
        private GridColumn gcTitle;
        private GridColumn gcUrl;
        private GridColumn gcTimestamp;
        private GridColumn gcDiv;
        private PopupMenu pmRightClick;
        private BarButtonItem bbiCopy;
        private BarButtonItem bbiOpenLink;
        private BarManager bmRightClick;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        /// <summary>
        /// Its SbokEvent drives usSelect_SbokEvent, the only place the grid gets data.
        /// </summary>
        private FenroVo.Views.CommonControls.UserSelect usSelect;
        private PanelControl pcDock;
        public WebMonitorResult()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Builds a new backImageWhite on WindowLayout.panel, replacing any one assigned in Panel,
        /// and starts it on the prompt picture.
        /// </summary>
        public override void PostOnShow()
        {
            this.backImageWhite = new FenroVo.Views.Others.BackImage(WindowLayout.panel, FenroVo.Views.Others.BackImage.BackColorSetting.White);
            WindowLayout.panel.Controls.Add(this.backImageWhite);
            this.backImageWhite.SetPicture(FenroVo.Views.Others.BackImage.PROMPT);
            this.backImageWhite.BringToFront();
            // An empty grid at first show gets the prompt picture.
            if (gvWebMonitorResult.RowCount == 0)
            {
                this.backImageWhite.Visible = true;
            }
            else
            {
                this.backImageWhite.Visible = false;
            }
        }
        /// <summary>
        /// 采集查询事件，更新查询结果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void usSelect_SbokEvent(object sender, FenroVo.Views.CommonControls.SbokArgs e)
        {
            string div_id = string.Empty;
            string uid = string.Empty;
            // Restricted users always query their own department and user id, whatever the picker
            // sends, so they only ever see their own records.
            if (FenroVo.Views.InfoCenter.UserInfo.IsUserInfo)
            {
                div_id = FenroVo.Views.InfoCenter.UserInfo.DivId;
                uid = FenroVo.Views.InfoCenter.UserInfo.Uid;
            }
            else
            {
                div_id = e.DivId;
                uid = e.Uid;
            }
            // Passed to the query as given; only the department and user are replaced for
            // restricted users.
            int selectDate = e.SelectDate;
            // backImageWhite must already exist, created in Panel or PostOnShow, before the first
            // query.
            backImageWhite.Visible = false;
            // Cleared first so that stale results never remain after an empty result or a failed
            // read.
            gcWebMonitorResult.DataSource = null;
            try
            {
                DataSet dsResult = new DataSet();
                FenroVo.Models.Monitor.MonitorResultData objData = new FenroVo.Models.Monitor.MonitorResultData();
                dsResult = objData.WebMonResult(div_id, uid, selectDate);
                // Only the first table of the result set is shown; an empty one shows the no-data
                // picture instead of the grid.
                if (dsResult.Tables[0].Rows.Count == 0)
                {
                    backImageWhite.Visible = true;
                    backImageWhite.SetPicture(FenroVo.Views.Others.BackImage.NODATA);
                    backImageWhite.BringToFront();
                }
                else
                    gcWebMonitorResult.DataSource = dsResult.Tables[0];
            }
            catch (Exception)
            {
                // Any exception from the query or from reading Tables[0] lands here and shows a
                // database-read-failure box, leaving the grid empty.
                DevExpress.XtraEditors.XtraMessageBox.Show("读取数据库失败", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 响应键盘CTRL+C按键事件,复制当前单元格内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void clickEventAgent(object sender, KeyEventArgs e)
        {
            if (e.Control & e.KeyCode == Keys.C)
            {
                // Reads the value under the focused column of the focused row; a null value copies
                // nothing, but the key is still marked handled.
                object cellValue = gvWebMonitorResult.GetFocusedRowCellValue(gvWebMonitorResult.FocusedColumn);
                if (cellValue != null)
                    Clipboard.SetDataObject(cellValue);
                // Marked handled so the grid does not also run its own copy.
                e.Handled = true;
            }
        }
        /// <summary>
        /// Wired to the grid view's RowClick, so the menu's two items always act on the focused
        /// row.
        /// </summary>
        private void gvWebMonitorResult_RowClick(object sender, RowClickEventArgs e)
        {
            // Negative row handles are not data rows, so the menu opens only over real records.
            if (e.Button == MouseButtons.Right && e.RowHandle >= 0)
            {
                pmRightClick.ShowPopup(Cursor.Position);
            }
        }
        private void bbiCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Always copies the url field of the focused row, whichever column was clicked.
            Clipboard.SetDataObject(gvWebMonitorResult.GetRowCellValue(gvWebMonitorResult.FocusedRowHandle, "url"));
        }
        private void bbiOpenLink_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Reads the url field by name, the same field gcUrl shows.
            string sValue = gvWebMonitorResult.GetRowCellValue(gvWebMonitorResult.FocusedRowHandle, "url").ToString();
            Uri link;
            if (!TryGetWebLink(sValue, out link))
                return;
            // Only a link that passed TryGetWebLink reaches here, and its normalized absolute form
            // is what gets opened.
            System.Diagnostics.Process.Start(link.AbsoluteUri);
        }
        private static bool TryGetWebLink(string value, out Uri link)
        {
            // Only absolute http or https links count; the value is trimmed first, and null or
            // anything else (file paths, other schemes) yields false and a null link, so
            // Process.Start is never handed them.
            if (Uri.TryCreate(value == null ? null : value.Trim(), UriKind.Absolute, out link)
                && (link.Scheme == Uri.UriSchemeHttp || link.Scheme == Uri.UriSchemeHttps))
                return true;
            link = null;
            return false;
        }
        private void InvalidatedAgent(object sender, InvalidateEventArgs e)
        {
            // The cast relies on this handler being wired only to this control's own Invalidated
            // event.
            Control o = (Control)sender;
            // Invalidated fires on every repaint, so this layout setup runs again each time; it
            // acts only for this control once it has a parent.
            if (o.Name != null && o.Name.Equals(this.Name) && o.Parent != null)
            {
                // Restricted users lose the department and user columns, the picker panel and the
                // group panel.
                if (InfoCenter.UserInfo.IsUserInfo)
                {
                    this.gcDiv.Visible = false;
                    this.gcUName.Visible = false;
                    this.pnRoot.Visible = false;
                    this.pcDock.Visible = false;
                    this.gvWebMonitorResult.OptionsView.ShowGroupPanel = false;
                    // Restricted users get 1 here and everyone else gets 0, so both paths pick a
                    // picker view on every repaint.
                    this.usSelect.InitView(1);
                }
                else
                    this.usSelect.InitView(0);
            }        
        }
        /// <summary>
        /// Gives backImageWhite to the host's panel without a picture or visibility, and these are
        /// set later by PostOnShow or by a query.
        /// </summary>
        public override void Panel(PanelControl panel)
        {
            this.backImageWhite = new FenroVo.Views.Others.BackImage(panel, FenroVo.Views.Others.BackImage.BackColorSetting.White);
            panel.Controls.Add(this.backImageWhite);
        }
        /// <summary>
        /// The components container holds pmRightClick and bmRightClick, which were constructed
        /// with it, so disposing it releases the menu and its manager.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Lays out the module: columns bind to dept_name, user_name, title, url and date, the date
        /// shown as yyyy-MM-dd HH:mm:ss, and editing is off. Controls are added so that the grid
        /// fills the space left below pnRoot and pcDock. The two menu items get ids 0 and 1, with
        /// MaxItemId 2 on the bar manager.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnRoot = new System.Windows.Forms.Panel();
            this.usSelect = new FenroVo.Views.CommonControls.UserSelect();
            this.gcWebMonitorResult = new DevExpress.XtraGrid.GridControl();
            this.gvWebMonitorResult = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcDiv = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcUName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcUrl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTimestamp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pmRightClick = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bbiCopy = new DevExpress.XtraBars.BarButtonItem();
            this.bbiOpenLink = new DevExpress.XtraBars.BarButtonItem();
            this.bmRightClick = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.pcDock = new DevExpress.XtraEditors.PanelControl();
            this.pnRoot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcWebMonitorResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWebMonitorResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmRightClick)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmRightClick)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcDock)).BeginInit();
            this.SuspendLayout();
            // 
            // pnRoot
            // 
            this.pnRoot.Controls.Add(this.usSelect);
            this.pnRoot.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnRoot.Location = new System.Drawing.Point(0, 0);
            this.pnRoot.Name = "pnRoot";
            this.pnRoot.Size = new System.Drawing.Size(789, 41);
            this.pnRoot.TabIndex = 1;
            // 
            // usSelect
            // 
            this.usSelect.Dock = System.Windows.Forms.DockStyle.Top;
            this.usSelect.Location = new System.Drawing.Point(0, 0);
            this.usSelect.Name = "usSelect";
            this.usSelect.Size = new System.Drawing.Size(789, 40);
            this.usSelect.TabIndex = 0;
            this.usSelect.ZoomFactor = 1F;
            this.usSelect.SbokEvent += new FenroVo.Views.CommonControls.UserSelect.SbokEventHandler(this.usSelect_SbokEvent);
            // 
            // gcWebMonitorResult
            // 
            this.gcWebMonitorResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcWebMonitorResult.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gcWebMonitorResult.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gcWebMonitorResult.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gcWebMonitorResult.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gcWebMonitorResult.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gcWebMonitorResult.Location = new System.Drawing.Point(0, 49);
            this.gcWebMonitorResult.MainView = this.gvWebMonitorResult;
            this.gcWebMonitorResult.Name = "gcWebMonitorResult";
            this.gcWebMonitorResult.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gcWebMonitorResult.ShowOnlyPredefinedDetails = true;
            this.gcWebMonitorResult.Size = new System.Drawing.Size(789, 430);
            this.gcWebMonitorResult.TabIndex = 5;
            this.gcWebMonitorResult.UseEmbeddedNavigator = true;
            this.gcWebMonitorResult.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvWebMonitorResult});
            this.gcWebMonitorResult.KeyDown += new System.Windows.Forms.KeyEventHandler(this.clickEventAgent);
            // 
            // gvWebMonitorResult
            // 
            this.gvWebMonitorResult.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.gvWebMonitorResult.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvWebMonitorResult.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.gvWebMonitorResult.Appearance.HorzLine.Options.UseBackColor = true;
            this.gvWebMonitorResult.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcDiv,
            this.gcUName,
            this.gcTitle,
            this.gcUrl,
            this.gcTimestamp});
            this.gvWebMonitorResult.GridControl = this.gcWebMonitorResult;
            this.gvWebMonitorResult.Name = "gvWebMonitorResult";
            this.gvWebMonitorResult.OptionsBehavior.Editable = false;
            this.gvWebMonitorResult.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvWebMonitorResult.OptionsView.EnableAppearanceEvenRow = true;
            this.gvWebMonitorResult.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gvWebMonitorResult.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvWebMonitorResult.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvWebMonitorResult_RowClick);
            // 
            // gcDiv
            // 
            this.gcDiv.Caption = "部门";
            this.gcDiv.FieldName = "dept_name";
            this.gcDiv.Name = "gcDiv";
            this.gcDiv.OptionsColumn.AllowShowHide = false;
            this.gcDiv.Visible = true;
            this.gcDiv.VisibleIndex = 0;
            this.gcDiv.Width = 72;
            // 
            // gcUName
            // 
            this.gcUName.Caption = "用户名";
            this.gcUName.FieldName = "user_name";
            this.gcUName.Name = "gcUName";
            this.gcUName.OptionsColumn.AllowShowHide = false;
            this.gcUName.Visible = true;
            this.gcUName.VisibleIndex = 1;
            this.gcUName.Width = 95;
            // 
            // gcTitle
            // 
            this.gcTitle.Caption = "网站标题";
            this.gcTitle.FieldName = "title";
            this.gcTitle.Name = "gcTitle";
            this.gcTitle.OptionsColumn.AllowShowHide = false;
            this.gcTitle.Visible = true;
            this.gcTitle.VisibleIndex = 2;
            this.gcTitle.Width = 204;
            // 
            // gcUrl
            // 
            this.gcUrl.Caption = "网站链接";
            this.gcUrl.FieldName = "url";
            this.gcUrl.Name = "gcUrl";
            this.gcUrl.OptionsColumn.AllowShowHide = false;
            this.gcUrl.Visible = true;
            this.gcUrl.VisibleIndex = 3;
            this.gcUrl.Width = 276;
            // 
            // gcTimestamp
            // 
            this.gcTimestamp.Caption = "访问时间";
            this.gcTimestamp.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.gcTimestamp.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gcTimestamp.FieldName = "date";
            this.gcTimestamp.Name = "gcTimestamp";
            this.gcTimestamp.OptionsColumn.AllowShowHide = false;
            this.gcTimestamp.Visible = true;
            this.gcTimestamp.VisibleIndex = 4;
            this.gcTimestamp.Width = 127;
            // 
            // pmRightClick
            // 
            this.pmRightClick.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiOpenLink)});
            this.pmRightClick.Manager = this.bmRightClick;
            this.pmRightClick.Name = "pmRightClick";
            // 
            // bbiCopy
            // 
            this.bbiCopy.Caption = "复制链接";
            this.bbiCopy.Id = 0;
            this.bbiCopy.Name = "bbiCopy";
            this.bbiCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiCopy_ItemClick);
            // 
            // bbiOpenLink
            // 
            this.bbiOpenLink.Caption = "打开链接";
            this.bbiOpenLink.Id = 1;
            this.bbiOpenLink.Name = "bbiOpenLink";
            this.bbiOpenLink.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiOpenLink_ItemClick);
            // 
            // bmRightClick
            // 
            this.bmRightClick.DockControls.Add(this.barDockControlTop);
            this.bmRightClick.DockControls.Add(this.barDockControlBottom);
            this.bmRightClick.DockControls.Add(this.barDockControlLeft);
            this.bmRightClick.DockControls.Add(this.barDockControlRight);
            this.bmRightClick.Form = this;
            this.bmRightClick.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbiCopy,
            this.bbiOpenLink});
            this.bmRightClick.MaxItemId = 2;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(789, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 479);
            this.barDockControlBottom.Size = new System.Drawing.Size(789, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 479);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(789, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 479);
            // 
            // pcDock
            // 
            this.pcDock.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcDock.Dock = System.Windows.Forms.DockStyle.Top;
            this.pcDock.Location = new System.Drawing.Point(0, 41);
            this.pcDock.Name = "pcDock";
            this.pcDock.Size = new System.Drawing.Size(789, 8);
            this.pcDock.TabIndex = 10;
            // 
            // WebMonitorResult
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gcWebMonitorResult);
            this.Controls.Add(this.pcDock);
            this.Controls.Add(this.pnRoot);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "WebMonitorResult";
            this.Size = new System.Drawing.Size(789, 479);
            this.Invalidated += new System.Windows.Forms.InvalidateEventHandler(this.InvalidatedAgent);
            this.pnRoot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcWebMonitorResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWebMonitorResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmRightClick)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmRightClick)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcDock)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
