/*
 * Lists recording records in a grid and opens a player dialog for the user chosen in it.
 * PostOnShow places a no-data picture on the shared WindowLayout.panel. Each time the control is
 * invalidated, InitData reloads the rows from ScRecordData and shows or hides that picture. The
 * hyperlink in the detail column and a double-click on the grid both read the focused row's uid
 * and pass it to showSCForm. showSCForm opens SCRecForm modally with that uid and the row's
 * user_name. The top bar and its checkbox are built hidden.
 */
using DevExpress.XtraEditors.Controls;

namespace FenroVo.Views.Monitor
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using FenroVo.Models.Monitor;
    using FenroVo.Views.Others;
    using NSEC.Controls;
    using System.ComponentModel;

    /// <summary>
    /// 录像记录
    /// </summary>
    public class SCRecResult : BaseModule
    {
        /// <summary>
        /// Holds only the most recent dialog; each showSCForm call replaces it and disposes it once
        /// the dialog closes.
        /// </summary>
        private SCRecForm scForm;
        private IContainer components;
        private PanelControl pcBar;
        private PanelControl panelControl1;
        private PanelControl panelControl2;
        private DevExpress.XtraGrid.GridControl gcSCRec;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSCRec;
        private DevExpress.XtraGrid.Columns.GridColumn gcDiv;
        private DevExpress.XtraGrid.Columns.GridColumn gcUName;
        private DevExpress.XtraGrid.Columns.GridColumn gcDetail;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit rihleDetail;
        private DevExpress.XtraGrid.Columns.GridColumn gcUid;
        private CheckEdit ceClear;
        /// <summary>
        /// The placeholder sits on the shared WindowLayout.panel rather than inside this control,
        /// so its visibility has to be switched here explicitly.
        /// </summary>
        private BackImage backImageWhite = new BackImage(WindowLayout.panel, BackImage.BackColorSetting.White);

        /// <summary>
        /// 录像记录构造
        /// </summary>
        public SCRecResult()
        {
            // Data is not loaded here; the first load comes from InvalidatedAgent once the control
            // has a parent.
            InitializeComponent();
        }

        /// <summary>
        /// 页面显示虚拟方法
        /// </summary>
        public override void PostOnShow()
        {
            // The no-data picture goes in front of the panel first, so it covers the view until
            // InitData decides whether rows exist.
            WindowLayout.panel.Controls.Add(backImageWhite);
            backImageWhite.SetPicture(BackImage.NORECDATA);
            backImageWhite.BringToFront();
        }

        /// <summary>
        /// 从数据库获取数据并绑定到表格显示
        /// </summary>
        private void InitData()
        {
            DataTable dtSCRec = new DataTable();
            try
            {
                ScRecordData SRD = new ScRecordData();
                // The grid columns bind by field name to dept_name, user_name, detail and uid, so
                // those are the columns this table is expected to carry.
                dtSCRec = SRD.getRecordList();
                // Only a null table shows the placeholder; an empty, non-null table hides it and
                // binds zero rows.
                if(dtSCRec == null)
                {
                    backImageWhite.Visible = true;
                }
                else
                {
                    backImageWhite.Visible = false;
                }
                // Binding happens after the placeholder state is set, so a null result leaves the
                // grid with no rows behind the visible picture.
                gcSCRec.DataSource = dtSCRec;
            }
            catch (Exception)
            {
                // On failure the grid keeps its previous DataSource and the placeholder keeps its
                // state; only the message box appears.
                XtraMessageBox.Show("读取数据库失败", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 超链接事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rihleDetail_OpenLink(object sender, OpenLinkEventArgs e)
        {
            // The uid comes from the gcUid column. It is never made visible, but its value can
            // still be read from the focused row. An empty uid stops before any dialog opens.
            string uid = gvSCRec.GetFocusedRowCellValue("uid").ToString();
            if (string.IsNullOrEmpty(uid))
            {
                return;
            }
            showSCForm(uid);
        }
        //动态打开SCRecForm
        private void showSCForm(string uid)
        {
            // Name and uid come from the same focused row, so the player opens for the user chosen
            // in the grid.
            string uName = gvSCRec.GetFocusedRowCellValue("user_name").ToString();
            // Both values go to the SCRecForm constructor, which receives the user's id and
            // display name.
            scForm = new SCRecForm(uid, uName);
            // ShowDialog blocks until the player is closed, so disposing right after it cannot
            // affect an open form.
            scForm.ShowDialog();
            scForm.Dispose();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 双击表格的打开操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gcSCRec_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking a header or empty area gives no uid value; returning here avoids
            // calling ToString on null.
            if (gvSCRec.GetRowCellValue(gvSCRec.FocusedRowHandle, "uid") == null)
            {
                return;
            }
            // The row was checked above, so this read of the same focused row has a value to
            // convert.
            string uid = gvSCRec.GetFocusedRowCellValue("uid").ToString();
            if (string.IsNullOrEmpty(uid))
            {
                return;
            }
            showSCForm(uid);
        }
        /// <summary>
        /// 控制控件刷新显示的代理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InvalidatedAgent(object sender, InvalidateEventArgs e)
        {
            // This runs on every invalidation, so the data is reloaded each time; a control with
            // no parent has not been placed yet and is skipped.
            Control c = (Control)sender;
            if (c.Parent == null) return;
            InitData();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks a hidden 40-pixel bar, an 8-pixel spacer and a fill panel holding the grid. The
        /// detail column uses a single-click hyperlink editor. It then wires DoubleClick, OpenLink
        /// and Invalidated to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.pcBar = new PanelControl();
            this.ceClear = new CheckEdit();
            this.panelControl1 = new PanelControl();
            this.panelControl2 = new PanelControl();
            this.gcSCRec = new DevExpress.XtraGrid.GridControl();
            this.gvSCRec = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcDiv = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcUName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDetail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rihleDetail = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.gcUid = new DevExpress.XtraGrid.Columns.GridColumn();
            ((ISupportInitialize)(this.pcBar)).BeginInit();
            this.pcBar.SuspendLayout();
            ((ISupportInitialize)(this.ceClear.Properties)).BeginInit();
            ((ISupportInitialize)(this.panelControl1)).BeginInit();
            ((ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((ISupportInitialize)(this.gcSCRec)).BeginInit();
            ((ISupportInitialize)(this.gvSCRec)).BeginInit();
            ((ISupportInitialize)(this.rihleDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // pcBar
            // 
            this.pcBar.Controls.Add(this.ceClear);
            this.pcBar.Dock = DockStyle.Top;
            this.pcBar.Location = new Point(0, 0);
            this.pcBar.Name = "pcBar";
            this.pcBar.Size = new Size(723, 40);
            this.pcBar.TabIndex = 3;
            this.pcBar.Visible = false;
            // 
            // ceClear
            // 
            this.ceClear.EditValue = true;
            this.ceClear.Location = new Point(5, 10);
            this.ceClear.Name = "ceClear";
            this.ceClear.Properties.Appearance.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ceClear.Properties.Appearance.Options.UseFont = true;
            this.ceClear.Properties.Caption = "自动清除30天前的录像数据。";
            this.ceClear.Size = new Size(180, 21);
            this.ceClear.TabIndex = 0;
            this.ceClear.Visible = false;
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = BorderStyles.NoBorder;
            this.panelControl1.Dock = DockStyle.Top;
            this.panelControl1.Location = new Point(0, 40);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new Size(723, 8);
            this.panelControl1.TabIndex = 4;
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.gcSCRec);
            this.panelControl2.Dock = DockStyle.Fill;
            this.panelControl2.Location = new Point(0, 48);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new Size(723, 388);
            this.panelControl2.TabIndex = 5;
            // 
            // gcSCRec
            // 
            this.gcSCRec.Dock = DockStyle.Fill;
            this.gcSCRec.Location = new Point(0, 0);
            this.gcSCRec.MainView = this.gvSCRec;
            this.gcSCRec.Name = "gcSCRec";
            this.gcSCRec.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rihleDetail});
            this.gcSCRec.Size = new Size(723, 388);
            this.gcSCRec.TabIndex = 3;
            this.gcSCRec.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSCRec});
            this.gcSCRec.DoubleClick += new EventHandler(this.gcSCRec_DoubleClick);
            // 
            // gvSCRec
            // 
            this.gvSCRec.Appearance.EvenRow.BackColor = Color.FromArgb(250, 250, 250);
            this.gvSCRec.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvSCRec.Appearance.HorzLine.BackColor = Color.FromArgb(237, 237, 237);
            this.gvSCRec.Appearance.HorzLine.Options.UseBackColor = true;
            this.gvSCRec.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcDiv,
            this.gcUName,
            this.gcDetail,
            this.gcUid});
            this.gvSCRec.GridControl = this.gcSCRec;
            this.gvSCRec.Name = "gvSCRec";
            this.gvSCRec.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvSCRec.OptionsFind.AlwaysVisible = true;
            this.gvSCRec.OptionsView.AllowHtmlDrawHeaders = true;
            this.gvSCRec.OptionsView.EnableAppearanceEvenRow = true;
            this.gvSCRec.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gvSCRec.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gcDiv
            // 
            this.gcDiv.Caption = "部门";
            this.gcDiv.FieldName = "dept_name";
            this.gcDiv.Name = "gcDiv";
            this.gcDiv.OptionsColumn.AllowEdit = false;
            this.gcDiv.OptionsColumn.AllowShowHide = false;
            this.gcDiv.Visible = true;
            this.gcDiv.VisibleIndex = 0;
            this.gcDiv.Width = 185;
            // 
            // gcUName
            // 
            this.gcUName.Caption = "用户名";
            this.gcUName.FieldName = "user_name";
            this.gcUName.Name = "gcUName";
            this.gcUName.OptionsColumn.AllowEdit = false;
            this.gcUName.OptionsColumn.AllowShowHide = false;
            this.gcUName.Visible = true;
            this.gcUName.VisibleIndex = 1;
            this.gcUName.Width = 216;
            // 
            // gcDetail
            // 
            this.gcDetail.Caption = "观看录像";
            this.gcDetail.ColumnEdit = this.rihleDetail;
            this.gcDetail.FieldName = "detail";
            this.gcDetail.Name = "gcDetail";
            this.gcDetail.OptionsColumn.AllowShowHide = false;
            this.gcDetail.Visible = true;
            this.gcDetail.VisibleIndex = 2;
            this.gcDetail.Width = 106;
            // 
            // rihleDetail
            // 
            this.rihleDetail.AutoHeight = false;
            this.rihleDetail.Caption = "观看录像";
            this.rihleDetail.Name = "rihleDetail";
            this.rihleDetail.SingleClick = true;
            this.rihleDetail.OpenLink += new OpenLinkEventHandler(this.rihleDetail_OpenLink);
            // 
            // gcUid
            // 
            this.gcUid.Caption = "uid";
            this.gcUid.FieldName = "uid";
            this.gcUid.Name = "gcUid";
            this.gcUid.OptionsColumn.AllowShowHide = false;
            // 
            // SCRecResult
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.pcBar);
            this.Name = "SCRecResult";
            this.Size = new Size(723, 436);
            this.Invalidated += new InvalidateEventHandler(this.InvalidatedAgent);
            ((ISupportInitialize)(this.pcBar)).EndInit();
            this.pcBar.ResumeLayout(false);
            ((ISupportInitialize)(this.ceClear.Properties)).EndInit();
            ((ISupportInitialize)(this.panelControl1)).EndInit();
            ((ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((ISupportInitialize)(this.gcSCRec)).EndInit();
            ((ISupportInitialize)(this.gvSCRec)).EndInit();
            ((ISupportInitialize)(this.rihleDetail)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
