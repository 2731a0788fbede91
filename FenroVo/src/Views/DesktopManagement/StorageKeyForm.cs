/*
 * Shows the stored keys in a grid and lets the user add, edit, delete and export them, or pass the
 * focused key to a CmdEvent subscriber. On Load, InitView fetches every key into _datas, binds the
 * grid, and calls ViewShow to enable the controls that need at least one key. Add and modify open
 * StorageKeyNewForm modally and call InitView again only when it returns OK. Delete asks twice,
 * removes the selected rows from the grid itself, and notifies the terminals. The global-key rules
 * in add and modify count type 0 entries in _datas, so they depend on the last InitView having
 * run.
 */
namespace FenroVo.Views.DesktopManagement
{
    using DevExpress.XtraEditors;
    using NSEC.Core;
    using NSEC.Core.Models;
    using NSEC.Core.Models.DesktopManagement;
    using NSEC.Core.Models.Operations;
    using NSEC.Core.PO;
    using NSEC.Core.Services;
    using NSEC.Core.Util;
    using NSEC.Core2;
    using ReportForm = NSEC.Core2.ReportForm;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public class StorageKeyForm : XtraForm
    {
        private PanelControl pcBar;
        private DevExpress.XtraGrid.GridControl gcDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private DevExpress.XtraGrid.Columns.GridColumn gcSequence;
        private DevExpress.XtraGrid.Columns.GridColumn gcFriname;
        private DevExpress.XtraGrid.Columns.GridColumn gcRemark;
        private DevExpress.XtraGrid.Columns.GridColumn gcRegDate;
        private DevExpress.XtraGrid.Columns.GridColumn gcId;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox riicbType;
        private DevExpress.XtraBars.BarManager bmRight;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.PopupMenu pmRight;
        private DevExpress.XtraBars.BarButtonItem bbiModify;
        private PanelControl pcHeader;
        private System.Windows.Forms.Splitter splitter1;
        private TableLayoutPanel tlpSetting;
        private DevExpress.XtraBars.StandaloneBarDockControl sbdcBar1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.StandaloneBarDockControl sbdcBar2;
        private DevExpress.XtraBars.BarButtonItem bbiAdd;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarButtonItem bbiModify2;
        private DevExpress.XtraBars.BarButtonItem bbiDelete;
        private System.Windows.Forms.Splitter splitter2;
        private SimpleButton sbOK;
        /// <summary>
        /// Holds the list from the last InitView; it starts empty so the type 0 counts work before
        /// any load. Backup writes exactly this list to the file.
        /// </summary>
        private List<StorageKeyData> _datas = new List<StorageKeyData>();
        private DevExpress.XtraBars.BarButtonItem bbiBackup;
        private DevExpress.XtraSplashScreen.SplashScreenManager ssWait;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// sbOK_Click raises this with the focused StorageKeyData as sender and null event args.
        /// </summary>
        public event NSEC.Core.Util.CommonEventHandler.GetSelectUserEventHandler CmdEvent;

        public StorageKeyForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Rebinds the grid and tries to keep the user's place. Focus is restored by matching the
        /// "id" value, because row handles can shift after a reload. If that id is gone, the old
        /// row handle is reused. The scroll position is restored in both cases.
        /// </summary>
        private void BindCollection(List<StorageKeyData> collection)
        {
            // When gvDetail is null these defaults stay, and selectedID stays null, so the id
            // search below is skipped.
            int focusedRowHandle = 0;
            int topRowIndex = 0;
            object selectedID = null;
            bool focusNotFound = true;
            if (this.gvDetail != null)
            {
                focusedRowHandle = this.gvDetail.FocusedRowHandle;
                topRowIndex = this.gvDetail.TopRowIndex;
                selectedID = this.gvDetail.GetFocusedRowCellValue(this.gvDetail.Columns["id"]);
            }
            // BeginUpdate is paired with EndUpdate at the end, so the grid repaints once after the
            // new source is in place and focus is restored.
            this.gcDetail.BeginUpdate();
            this.gcDetail.DataSource = collection;
            this.gcDetail.RefreshDataSource();
            if (this.gvDetail != null)
            {
                if (selectedID != null)
                {
                    // This is a linear search that compares ids as strings. For example, if id 7
                    // was focused at handle 3 and now sits at handle 5 after a reload, focus moves
                    // to 5. If id 7 is gone, focus falls back to handle 3.
                    for (int i = 0; i < this.gvDetail.RowCount; i++)
                    {
                        string b = this.gvDetail.GetRowCellValue(i, this.gvDetail.Columns["id"]).ToString();
                        if (b.Equals(selectedID.ToString()))
                        {
                            this.gvDetail.FocusedRowHandle = i;
                            focusNotFound = false;
                            break;
                        }
                    }
                }
                if (focusNotFound)
                {
                    this.gvDetail.FocusedRowHandle = focusedRowHandle;
                }
                // The scroll position is set last, so it overrides any scrolling caused by the
                // focus change above.
                this.gvDetail.TopRowIndex = topRowIndex;
            }
            this.gcDetail.EndUpdate();
        }

        private void bbiAdd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            StorageKeyData data = new StorageKeyData();
            bool isEditionKey = false;
            // If no type 0 (global) key exists yet, the new key is forced to type 0 and the editor
            // gets isEditionKey true, so the first key added is always global.
            if (this._datas.Count<StorageKeyData>(s => s.type == 0) <= 0)
            {
                data.type = 0;
                isEditionKey = true;
            }
            // The editor receives a new, empty StorageKeyData. Its type is set to 0 only when no
            // global key exists.
            StorageKeyNewForm form = new StorageKeyNewForm(data, isEditionKey);
            if (form.ShowDialog() == DialogResult.OK)
            {
                // A reload happens only on OK. Cancelling leaves _datas and the grid as they were.
                this.InitView();
            }
            // ShowDialog does not dispose the form, so it is released here after the dialog
            // closes.
            form.Dispose();
        }

        private void bbiBackup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The default file name is keys_ followed by the current date in yyyy-MM-dd form, and
            // the filter shows only .dat files.
            SaveFileDialog dialog = new SaveFileDialog
            {
                Title = "导出到本地",
                Filter = "所有文件 (*.*)|*.dat",
                FileName = string.Format("keys_{0}.dat", DateTime.Now.ToString("yyyy-MM-dd"))
            };
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string eventText = ReportForm.Singleton.NewEvent("导出 {0} 至本地 {1}", new object[] { "移动存储加密/密钥管理", dialog.FileName, "" });
                ReportForm.AdminOperateLogInfo pInfo = new ReportForm.AdminOperateLogInfo(AppProfile.Token.ID, 9, 0x8a, eventText, DateTime.Now);
                bool exported = false;
                // The wait form stays up for the whole CreateXml call and is closed before the
                // result message is shown.
                this.ssWait.ShowWaitForm();
                this.ssWait.SetWaitFormDescription("正在导出...");
                // Any exception from CreateXml leaves exported false, so it surfaces only as the
                // failure message. The wait form is closed either way.
                try
                {
                    exported = StorageKeyInfo.CreateXml(dialog.FileName, this._datas);
                }
                catch
                {
                }
                this.ssWait.CloseWaitForm();
                XtraMessageBox.Show(exported ? "导出成功。" : "暂时无法导出，请稍后重试。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void bbiDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // These are row handles of the current selection. An empty selection ends the method
            // before any prompt appears.
            int[] selectedRows = this.gvDetail.GetSelectedRows();
            if (selectedRows.Count<int>() <= 0)
            {
                return;
            }
            // Two confirmations are required, and Cancel at either one stops the delete before
            // anything is sent.
            if (XtraMessageBox.Show("删除密钥会导致您使用该密钥加密的移动设备无法解密，是否继续删除？", "警告", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
            {
                return;
            }
            if (XtraMessageBox.Show("再次警告！删除密钥会导致您使用该密钥加密的移动设备无法解密，是否继续删除？", "警告", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
            {
                return;
            }
            List<string> ids = new List<string>();
            foreach (int rowHandle in selectedRows)
            {
                // Ids are read from the display text of the hidden "id" column. One id is
                // collected per selected row, so several keys can be deleted at once.
                ids.Add(this.gvDetail.GetRowCellDisplayText(rowHandle, "id"));
            }
            // A non-negative result from DeleteKeys counts as success. The selected rows are then
            // removed from the grid locally instead of being reloaded, and every non-null computer
            // in the terminal pool is sent notification 0x400.
            if (StorageKeyInfo.DeleteKeys(ids) >= 0)
            {
                // Rows are removed from the grid only after DeleteKeys reports success, so a
                // failure leaves the display unchanged.
                this.gvDetail.DeleteSelectedRows();
                this.gcDetail.RefreshDataSource();
                // With no rows left, backup and OK are disabled.
                this.ViewShow(this.gvDetail.DataRowCount > 0);
                List<string> listcomputer = (from computer in TerminalPool.GetInstance().GetNisComputers() where computer != null select computer.uid).ToList<string>();
                ClientNotify.PushClientNotify(0x400, listcomputer);
            }
        }

        private void bbiModify_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The cast yields null when the focused row is not a StorageKeyData, for example when
            // no row is focused.
            StorageKeyData focusedRow = this.gvDetail.GetFocusedRow() as StorageKeyData;
            // A negative handle means no data row is focused.
            if ((this.gvDetail.FocusedRowHandle < 0) || (focusedRow == null))
            {
                return;
            }
            // Only one confirmation is asked here, unlike delete's two.
            if (XtraMessageBox.Show("修改密钥会导致您使用该密钥加密的移动设备无法解密，是否继续修改？", "警告", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
            {
                return;
            }
            bool isEditionKey = false;
            // isEditionKey is true when editing the global key, or when editing any key while no
            // global key exists.
            if (focusedRow.type == 0)
            {
                isEditionKey = true;
            }
            else if (this._datas.Count<StorageKeyData>(s => s.type == 0) <= 0)
            {
                isEditionKey = true;
            }
            // The focused grid object itself is passed to the editor, together with the
            // isEditionKey flag chosen above.
            StorageKeyNewForm form = new StorageKeyNewForm(focusedRow, isEditionKey);
            if (form.ShowDialog() == DialogResult.OK)
            {
                // Only OK triggers a reload from StorageKeyInfo. Cancel leaves the grid untouched.
                this.InitView();
            }
            form.Dispose();
        }

        /// <summary>
        /// The context menu opens only for right clicks on data rows, not on headers or empty
        /// space.
        /// </summary>
        private void gvDetail_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            if ((e.Button == MouseButtons.Right) && (e.RowHandle >= 0))
            {
                this.pmRight.ShowPopup(Cursor.Position);
            }
        }

        /// <summary>
        /// Reloads all keys. Once the grid has a window handle, binding is posted through
        /// BeginInvoke so that BindCollection can keep focus. Before the handle exists, the source
        /// is assigned directly.
        /// </summary>
        private void InitView()
        {
            // Each call replaces _datas with a freshly fetched list. The old list is no longer
            // referenced here.
            this._datas = StorageKeyInfo.GetKeys();
            if (this.gcDetail.IsHandleCreated)
            {
                // BeginInvoke queues the binding to run later on the grid's thread, so ViewShow
                // below runs before BindCollection does. It reads _datas directly and so does not
                // depend on the grid having rebound.
                this.gcDetail.BeginInvoke(new UpdateGridHandler(this.BindCollection), new object[] { this._datas });
            }
            else
            {
                this.gcDetail.DataSource = this._datas;
            }
            // An empty list disables backup and OK.
            this.ViewShow(this._datas.Count > 0);
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the BarManager and PopupMenu created with it, so disposing it
            // releases them.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a top bar with add on the left and backup, modify and delete on the
        /// right, the grid in the middle, and an OK panel at the bottom. Only the description and
        /// date columns are set visible. The "id" column is bound but hidden, and BindCollection
        /// and delete read it. The type column maps 0 and 1 to captions through riicbType.
        /// bbiModify in the context menu and bbiModify2 on the bar share one handler. Load is wired
        /// to StorageKeyForm_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StorageKeyForm));
            this.pcBar = new DevExpress.XtraEditors.PanelControl();
            this.tlpSetting = new System.Windows.Forms.TableLayoutPanel();
            this.sbdcBar1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.sbdcBar2 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.gcDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcSequence = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcFriname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riicbType = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gcRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcRegDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bmRight = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.bbiAdd = new DevExpress.XtraBars.BarButtonItem();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.bbiBackup = new DevExpress.XtraBars.BarButtonItem();
            this.bbiModify2 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.bbiModify = new DevExpress.XtraBars.BarButtonItem();
            this.pmRight = new DevExpress.XtraBars.PopupMenu(this.components);
            this.pcHeader = new DevExpress.XtraEditors.PanelControl();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.sbOK = new DevExpress.XtraEditors.SimpleButton();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.ssWait = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(FenroVo.Views.Others.ProgressForm), false, true);
            ((System.ComponentModel.ISupportInitialize)(this.pcBar)).BeginInit();
            this.pcBar.SuspendLayout();
            this.tlpSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicbType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcHeader)).BeginInit();
            this.pcHeader.SuspendLayout();
            this.SuspendLayout();
            this.pcBar.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcBar.Controls.Add(this.tlpSetting);
            this.pcBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pcBar.Location = new System.Drawing.Point(0, 0);
            this.pcBar.Name = "pcBar";
            this.pcBar.Size = new System.Drawing.Size(814, 48);
            this.pcBar.TabIndex = 1;
            this.tlpSetting.ColumnCount = 2;
            this.tlpSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.tlpSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 185f));
            this.tlpSetting.Controls.Add(this.sbdcBar1, 0, 1);
            this.tlpSetting.Controls.Add(this.sbdcBar2, 1, 1);
            this.tlpSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSetting.Location = new System.Drawing.Point(0, 0);
            this.tlpSetting.Name = "tlpSetting";
            this.tlpSetting.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.tlpSetting.RowCount = 3;
            this.tlpSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
            this.tlpSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36f));
            this.tlpSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
            this.tlpSetting.Size = new System.Drawing.Size(814, 48);
            this.tlpSetting.TabIndex = 5;
            this.sbdcBar1.CausesValidation = false;
            this.sbdcBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbdcBar1.Location = new System.Drawing.Point(8, 9);
            this.sbdcBar1.Name = "sbdcBar1";
            this.sbdcBar1.Size = new System.Drawing.Size(618, 30);
            this.sbdcBar1.Text = "standaloneBarDockControl1";
            this.sbdcBar2.CausesValidation = false;
            this.sbdcBar2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbdcBar2.Location = new System.Drawing.Point(632, 9);
            this.sbdcBar2.Name = "sbdcBar2";
            this.sbdcBar2.Size = new System.Drawing.Size(179, 30);
            this.sbdcBar2.Text = "standaloneBarDockControl1";
            this.gcDetail.BackgroundImage = FenroVo.Properties.Resources.no_key;
            this.gcDetail.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.gcDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcDetail.Location = new System.Drawing.Point(0, 0x30);
            this.gcDetail.MainView = this.gvDetail;
            this.gcDetail.Margin = new System.Windows.Forms.Padding(0);
            this.gcDetail.Name = "gcDetail";
            this.gcDetail.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.riicbType });
            this.gcDetail.Size = new System.Drawing.Size(814, 0x19d);
            this.gcDetail.TabIndex = 3;
            this.gcDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvDetail });
            this.gvDetail.Appearance.EvenRow.BackColor = Color.FromArgb(250, 250, 250);
            this.gvDetail.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvDetail.Appearance.HeaderPanel.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.gvDetail.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvDetail.Appearance.HorzLine.BackColor = Color.FromArgb(0xed, 0xed, 0xed);
            this.gvDetail.Appearance.HorzLine.Options.UseBackColor = true;
            this.gvDetail.Appearance.Row.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.gvDetail.Appearance.Row.Options.UseFont = true;
            this.gvDetail.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gvDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gcSequence, this.gcFriname, this.gcRemark, this.gcRegDate, this.gcId });
            this.gvDetail.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gvDetail.GridControl = this.gcDetail;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.OptionsBehavior.Editable = false;
            this.gvDetail.OptionsCustomization.AllowColumnMoving = false;
            this.gvDetail.OptionsCustomization.AllowGroup = false;
            this.gvDetail.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvDetail.OptionsView.AllowHtmlDrawHeaders = true;
            this.gvDetail.OptionsView.EnableAppearanceEvenRow = true;
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            this.gvDetail.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gvDetail.OptionsView.ShowIndicator = false;
            this.gvDetail.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvDetail.RowHeight = 34;
            this.gvDetail.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvDetail_RowClick);
            this.gcSequence.Caption = "密钥";
            this.gcSequence.FieldName = "secretkey";
            this.gcSequence.Name = "gcSequence";
            this.gcSequence.OptionsColumn.AllowFocus = false;
            this.gcSequence.OptionsColumn.AllowShowHide = false;
            this.gcSequence.Width = 0x10a;

            this.gcFriname.Caption = "密钥类型";
            this.gcFriname.ColumnEdit = this.riicbType;
            this.gcFriname.FieldName = "type";
            this.gcFriname.MaxWidth = 80;
            this.gcFriname.MinWidth = 80;
            this.gcFriname.Name = "gcFriname";
            this.gcFriname.OptionsColumn.AllowFocus = false;
            this.gcFriname.OptionsColumn.AllowShowHide = false;
            this.gcFriname.Width = 80;
            this.riicbType.AutoHeight = false;
            this.riicbType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.riicbType.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] { new DevExpress.XtraEditors.Controls.ImageComboBoxItem("全局密钥", (short) 0, -1), new DevExpress.XtraEditors.Controls.ImageComboBoxItem("部门密钥", (short) 1, -1) });
            this.riicbType.Name = "riicbType";
            this.gcRemark.Caption = "描述";
            this.gcRemark.FieldName = "des";
            this.gcRemark.Name = "gcRemark";
            this.gcRemark.OptionsColumn.AllowFocus = false;
            this.gcRemark.OptionsColumn.AllowShowHide = false;
            this.gcRemark.Visible = true;
            this.gcRemark.VisibleIndex = 0;
            this.gcRemark.Width = 0x19b;

            this.gcRegDate.Caption = "时间";
            this.gcRegDate.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.gcRegDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gcRegDate.FieldName = "date";
            this.gcRegDate.MaxWidth = 130;
            this.gcRegDate.MinWidth = 130;
            this.gcRegDate.Name = "gcRegDate";
            this.gcRegDate.OptionsColumn.AllowFocus = false;
            this.gcRegDate.OptionsColumn.AllowShowHide = false;
            this.gcRegDate.Visible = true;
            this.gcRegDate.VisibleIndex = 1;
            this.gcRegDate.Width = 130;
            this.gcId.Caption = "gcId";
            this.gcId.FieldName = "id";
            this.gcId.Name = "gcId";
            this.gcId.OptionsColumn.AllowFocus = false;
            this.gcId.OptionsColumn.AllowShowHide = false;
            this.bmRight.Bars.AddRange(new DevExpress.XtraBars.Bar[] { this.bar1, this.bar2 });
            this.bmRight.DockControls.Add(this.barDockControlTop);
            this.bmRight.DockControls.Add(this.barDockControlBottom);
            this.bmRight.DockControls.Add(this.barDockControlLeft);
            this.bmRight.DockControls.Add(this.barDockControlRight);
            this.bmRight.DockControls.Add(this.sbdcBar1);
            this.bmRight.DockControls.Add(this.sbdcBar2);
            this.bmRight.Form = this;
            this.bmRight.Items.AddRange(new DevExpress.XtraBars.BarItem[] { this.bbiModify, this.bbiAdd, this.bbiModify2, this.bbiDelete, this.bbiBackup });
            this.bmRight.MaxItemId = 5;
            this.bar1.BarName = "Custom 1";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(this.bbiAdd, true) });
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.StandaloneBarDockControl = this.sbdcBar1;
            this.bar1.Text = "Custom 1";
            this.bbiAdd.Caption = "添加";
            this.bbiAdd.Glyph = (Image) resources.GetObject("bbiAdd.Glyph");
            this.bbiAdd.Id = 1;
            this.bbiAdd.ItemAppearance.Disabled.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.bbiAdd.ItemAppearance.Disabled.Options.UseFont = true;
            this.bbiAdd.ItemAppearance.Hovered.Font = new Font("微软雅黑", 9f);
            this.bbiAdd.ItemAppearance.Hovered.Options.UseFont = true;
            this.bbiAdd.ItemAppearance.Normal.Font = new Font("微软雅黑", 9f);
            this.bbiAdd.ItemAppearance.Normal.Options.UseFont = true;
            this.bbiAdd.ItemAppearance.Pressed.Font = new Font("微软雅黑", 9f);
            this.bbiAdd.ItemAppearance.Pressed.Options.UseFont = true;
            this.bbiAdd.LargeGlyph = (Image) resources.GetObject("bbiAdd.LargeGlyph");
            this.bbiAdd.Name = "bbiAdd";
            this.bbiAdd.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bbiAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAdd_ItemClick);
            this.bar2.BarName = "Custom 2";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(this.bbiBackup), new DevExpress.XtraBars.LinkPersistInfo(this.bbiModify2, true), new DevExpress.XtraBars.LinkPersistInfo(this.bbiDelete) });
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.StandaloneBarDockControl = this.sbdcBar2;
            this.bar2.Text = "Custom 2";
            this.bbiBackup.Caption = "备份";
            this.bbiBackup.Glyph = (Image) resources.GetObject("bbiBackup.Glyph");
            this.bbiBackup.Id = 4;
            this.bbiBackup.ItemAppearance.Disabled.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.bbiBackup.ItemAppearance.Disabled.Options.UseFont = true;
            this.bbiBackup.ItemAppearance.Hovered.Font = new Font("微软雅黑", 9f);
            this.bbiBackup.ItemAppearance.Hovered.Options.UseFont = true;
            this.bbiBackup.ItemAppearance.Normal.Font = new Font("微软雅黑", 9f);
            this.bbiBackup.ItemAppearance.Normal.Options.UseFont = true;
            this.bbiBackup.ItemAppearance.Pressed.Font = new Font("微软雅黑", 9f);
            this.bbiBackup.ItemAppearance.Pressed.Options.UseFont = true;
            this.bbiBackup.LargeGlyph = (Image) resources.GetObject("bbiBackup.LargeGlyph");
            this.bbiBackup.Name = "bbiBackup";
            this.bbiBackup.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bbiBackup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiBackup_ItemClick);
            this.bbiModify2.Caption = "修改";
            this.bbiModify2.Glyph = (Image) resources.GetObject("bbiModify2.Glyph");
            this.bbiModify2.Id = 2;
            this.bbiModify2.ItemAppearance.Disabled.Font = new Font("微软雅黑", 9f);
            this.bbiModify2.ItemAppearance.Disabled.Options.UseFont = true;
            this.bbiModify2.ItemAppearance.Hovered.Font = new Font("微软雅黑", 9f);
            this.bbiModify2.ItemAppearance.Hovered.Options.UseFont = true;
            this.bbiModify2.ItemAppearance.Normal.Font = new Font("微软雅黑", 9f);
            this.bbiModify2.ItemAppearance.Normal.Options.UseFont = true;
            this.bbiModify2.ItemAppearance.Pressed.Font = new Font("微软雅黑", 9f);
            this.bbiModify2.ItemAppearance.Pressed.Options.UseFont = true;
            this.bbiModify2.LargeGlyph = (Image) resources.GetObject("bbiModify2.LargeGlyph");
            this.bbiModify2.Name = "bbiModify2";
            this.bbiModify2.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bbiModify2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiModify_ItemClick);
            this.bbiDelete.Caption = "删除";
            this.bbiDelete.Glyph = (Image) resources.GetObject("bbiDelete.Glyph");
            this.bbiDelete.Id = 3;
            this.bbiDelete.ItemAppearance.Disabled.Font = new Font("微软雅黑", 9f);
            this.bbiDelete.ItemAppearance.Disabled.Options.UseFont = true;
            this.bbiDelete.ItemAppearance.Hovered.Font = new Font("微软雅黑", 9f);
            this.bbiDelete.ItemAppearance.Hovered.Options.UseFont = true;
            this.bbiDelete.ItemAppearance.Normal.Font = new Font("微软雅黑", 9f);
            this.bbiDelete.ItemAppearance.Normal.Options.UseFont = true;
            this.bbiDelete.ItemAppearance.Pressed.Font = new Font("微软雅黑", 9f);
            this.bbiDelete.ItemAppearance.Pressed.Options.UseFont = true;
            this.bbiDelete.LargeGlyph = (Image) resources.GetObject("bbiDelete.LargeGlyph");
            this.bbiDelete.Name = "bbiDelete";
            this.bbiDelete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bbiDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiDelete_ItemClick);
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(814, 0);
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 0x1ff);
            this.barDockControlBottom.Size = new System.Drawing.Size(814, 0);
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 0x1ff);
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(814, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 0x1ff);
            this.bbiModify.Caption = "修改";
            this.bbiModify.Id = 0;
            this.bbiModify.ItemAppearance.Disabled.Font = new Font("微软雅黑", 9f);
            this.bbiModify.ItemAppearance.Disabled.Options.UseFont = true;
            this.bbiModify.ItemAppearance.Hovered.Font = new Font("微软雅黑", 9f);
            this.bbiModify.ItemAppearance.Hovered.Options.UseFont = true;
            this.bbiModify.ItemAppearance.Normal.Font = new Font("微软雅黑", 9f);
            this.bbiModify.ItemAppearance.Normal.Options.UseFont = true;
            this.bbiModify.ItemAppearance.Pressed.Font = new Font("微软雅黑", 9f);
            this.bbiModify.ItemAppearance.Pressed.Options.UseFont = true;
            this.bbiModify.Name = "bbiModify";
            this.bbiModify.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiModify_ItemClick);
            this.pmRight.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(this.bbiModify) });
            this.pmRight.Manager = this.bmRight;
            this.pmRight.Name = "pmRight";
            this.pcHeader.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcHeader.Controls.Add(this.splitter1);
            this.pcHeader.Controls.Add(this.sbOK);
            this.pcHeader.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pcHeader.Location = new System.Drawing.Point(0, 0x1cd);
            this.pcHeader.Name = "pcHeader";
            this.pcHeader.Size = new System.Drawing.Size(814, 50);
            this.pcHeader.TabIndex = 0x47;
            this.splitter1.BackColor = Color.FromArgb(0xc2, 0xc4, 0xcb);
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitter1.Cursor = System.Windows.Forms.Cursors.Default;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(814, 1);
            this.splitter1.TabIndex = 0;
            this.splitter1.TabStop = false;
            this.sbOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.sbOK.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.sbOK.Appearance.Options.UseFont = true;
            this.sbOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.sbOK.Location = new System.Drawing.Point(0x2d3, 12);
            this.sbOK.Name = "sbOK";
            this.sbOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.sbOK.Size = new System.Drawing.Size(0x4f, 0x1a);
            this.sbOK.TabIndex = 6;
            this.sbOK.Text = "确定";
            this.sbOK.Click += new EventHandler(this.sbOK_Click);
            this.splitter2.BackColor = Color.FromArgb(0xc2, 0xc4, 0xcb);
            this.splitter2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitter2.Cursor = System.Windows.Forms.Cursors.Default;
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter2.Location = new System.Drawing.Point(0, 0x30);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(814, 1);
            this.splitter2.TabIndex = 0x4c;
            this.splitter2.TabStop = false;
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            base.ClientSize = new System.Drawing.Size(814, 0x1ff);
            base.Controls.Add(this.splitter2);
            base.Controls.Add(this.gcDetail);
            base.Controls.Add(this.pcHeader);
            base.Controls.Add(this.pcBar);
            base.Controls.Add(this.barDockControlLeft);
            base.Controls.Add(this.barDockControlRight);
            base.Controls.Add(this.barDockControlBottom);
            base.Controls.Add(this.barDockControlTop);
            base.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "StorageKeyForm";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "密钥管理";
            base.Load += new EventHandler(this.StorageKeyForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pcBar)).EndInit();
            this.pcBar.ResumeLayout(false);
            this.tlpSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicbType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcHeader)).EndInit();
            this.pcHeader.ResumeLayout(false);
            this.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Escape closes the form on key-down. Returning false leaves every key, including Escape,
        /// to normal processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // These are the window message codes for key-down and system-key-down, so Escape is
            // acted on once per press and not on key-up.
            int wM_KEYDOWN = 0x100;
            int wM_SYSKEYDOWN = 0x104;
            if (((msg.Msg == wM_KEYDOWN) || (msg.Msg == wM_SYSKEYDOWN)) && (keyData == Keys.Escape))
            {
                // Closing here does not consume the key, because the method still returns false.
                base.Close();
            }
            return false;
        }

        /// <summary>
        /// Passes the focused key to the CmdEvent subscriber. Nothing is raised without a
        /// subscriber or a focused data row. sbOK has DialogResult OK, so a modal form still closes
        /// after this click.
        /// </summary>
        private void sbOK_Click(object sender, EventArgs e)
        {
            if (this.CmdEvent != null)
            {
                // The row is read only when someone has subscribed, so with no subscriber OK
                // simply closes the form.
                StorageKeyData @object = this.gvDetail.GetFocusedRow() as StorageKeyData;
                if ((this.gvDetail.FocusedRowHandle < 0) || (@object == null))
                {
                    return;
                }
                // The key is sent as the sender argument, and no event args are passed.
                this.CmdEvent(@object, null);
            }
        }

        private void StorageKeyForm_Load(object sender, EventArgs e)
        {
            // On Load the grid may not have a handle yet, in which case InitView assigns the data
            // source directly instead of posting BindCollection.
            this.InitView();
        }

        /// <summary>
        /// Toggles controls that depend on having at least one key. A transparent empty area lets
        /// the grid's background image show when the list is empty.
        /// </summary>
        private void ViewShow(bool flg)
        {
            // bbiAdd, bbiModify2 and bbiDelete are left alone here, so adding a key is still
            // possible when the list is empty.
            this.bbiBackup.Enabled = flg;
            this.sbOK.Enabled = flg;
            this.gvDetail.Appearance.Empty.BackColor = flg ? Color.White : Color.Transparent;
        }

        /// <summary>
        /// Signature used to marshal BindCollection through BeginInvoke.
        /// </summary>
        private delegate void UpdateGridHandler(List<StorageKeyData> dtDetails);
    }
}
