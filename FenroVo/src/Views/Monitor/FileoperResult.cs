/*
 * Shows a read-only grid of file operation records for one department, user and date, with the
 * USB-side paths drawn in color. Picking in the UserSelect bar raises SbokEvent. Its handler
 * queries FileOperData and either binds the first returned table to the grid or switches a
 * BackImage notice to the no-data picture. That notice field is shared: Panel creates it,
 * PostOnShow replaces it, and the query handler toggles it. InvalidatedAgent trims the layout for
 * ordinary users on each invalidation, and RowCellStyle picks each cell's text color from the
 * hidden usb column.
 */
using System;
using System.Drawing;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using NSEC.Controls;
using FenroVo.Views.Others;
using FenroVo.Models.Monitor;
using FenroVo.Views.InfoCenter;
using FenroVo.Views.CommonControls;

namespace FenroVo.Views.Monitor
{
    /// <summary>
    /// Lists file copy and move records for the chosen department, user and date. Paths on the USB
    /// side are drawn in dark orange.
    /// </summary>
    public class FileoperResult : BaseModule
    {
        /// <summary>
        /// Null until Panel or PostOnShow runs. The query handler uses it without a null check, so
        /// one of them must have run before a search.
        /// </summary>
        private BackImage backImageWhite = null;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnRoot;
        private GridControl gcFileoper;
        private GridView gvFileoper;
        private GridColumn gcUName;
        private GridColumn gcSrc;
        private GridColumn gcDst;
        private GridColumn gcTimestamp;
        private GridColumn gcDiv;
        private GridColumn gcType;
        private UserSelect usSelect;
        private PanelControl pcDock;
        private GridColumn gcUsbtype;
        private GridColumn gcUsb;

        public FileoperResult()
        {
            // The widths below are set after InitializeComponent, so they override the designer's
            // 100 for this column.
            this.InitializeComponent();
            // Ordinary users get a wider time column, because InvalidatedAgent hides the
            // department and user-name columns for them.
            if (UserInfo.IsUserInfo)
            {
                this.gcTimestamp.Width = 110;
            }
            else
            {
                this.gcTimestamp.Width = 80;
            }
        }

        public override void PostOnShow()
        {
            // Each showing makes a new notice on the layout panel with the prompt picture. The
            // notice stays hidden if the grid already holds rows.
            backImageWhite = new BackImage(WindowLayout.panel, BackImage.BackColorSetting.White);
            // Earlier notices are left on the panel; only the field moves to the new one.
            WindowLayout.panel.Controls.Add(backImageWhite);
            backImageWhite.SetPicture(BackImage.PROMPT);
            backImageWhite.BringToFront();

            if (this.gvFileoper.RowCount == 0)
            {
                this.backImageWhite.Visible = true;
            }
            else
            {
                this.backImageWhite.Visible = false;
            }
        }

        /// <summary>
        /// Department and user come from the selector or the logged-in user, and the date is passed
        /// on as the selector's int, unchanged.
        /// </summary>
        private void userSelect_SbokEvent(object sender, SbokArgs e)
        {
            string divId = string.Empty;
            string uid = string.Empty;
            // An ordinary user's own department and user ids replace the selector's values, so
            // only their own records are queried.
            if (UserInfo.IsUserInfo)
            {
                divId = UserInfo.DivId;
                uid = UserInfo.Uid;
            }
            else
            {
                divId = e.DivId;
                uid = e.Uid;
            }
            int date = e.SelectDate;
            // Hidden before the query so the prompt picture does not cover the results. It is
            // shown again only when the table is empty.
            backImageWhite.Visible = false;

            // Cleared before the query so that an empty result or a failed read leaves no rows
            // from the last search.
            gcFileoper.DataSource = null;
            try
            {
                // A dataset with no tables makes Tables[0] throw, which lands in the catch and
                // shows the same error box as a failed read.
                System.Data.DataSet dataset = new FileOperData().fileoperResult(divId, uid, date);
                // Only the first table is used. When it has no rows, the notice switches to the
                // no-data picture.
                if (dataset.Tables[0].Rows.Count == 0)
                {
                    this.backImageWhite.Visible = true;
                    backImageWhite.SetPicture(BackImage.NODATA);
                    backImageWhite.BringToFront();
                }
                else
                {
                    gcFileoper.DataSource = dataset.Tables[0];

                }

            }
            catch (Exception ex)
            {
                // The exception text goes only to an attached debugger, and the grid stays
                // cleared.
                System.Diagnostics.Debugger.Log(0,null,ex.ToString());
                // A modal error box, shown after the debugger log.
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    "读取数据库失败",
                    "错误",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        public override void Panel(PanelControl panel)
        {
            // Replaced again by the notice that PostOnShow creates.
            this.backImageWhite = new BackImage(panel, BackImage.BackColorSetting.White);
            panel.Controls.Add(this.backImageWhite);

        }

        private void InvalidatedAgent(object sender, System.Windows.Forms.InvalidateEventArgs e)
        {
            System.Windows.Forms.Control ctrl = (System.Windows.Forms.Control)sender;
            // This fires on every invalidation, so it acts only for this control once it has a
            // parent, and it repeats on each repaint.
            if (null != ctrl.Name && ctrl.Name.Equals(this.Name) && null != ctrl.Parent)
            {
                if (UserInfo.IsUserInfo)
                {
                    // Ordinary users get neither the selector bar nor the department and user
                    // columns.
                    this.gcDiv.Visible = false;
                    this.gcUName.Visible = false;
                    this.pnRoot.Visible = false;
                    this.pcDock.Visible = false;
                    this.gvFileoper.OptionsView.ShowGroupPanel = false;
                    this.usSelect.InitView(1);
                }
                else
                {
                    this.usSelect.InitView(0);
                }
            }
        }

        /// <summary>
        /// The grid calls this for every cell it draws, so the usb code is read again for each
        /// cell, not once per row. An empty or non-numeric display text makes Convert.ToInt32 throw
        /// while painting. Example: for usb 2, src is black, while dst and usbtype are dark orange.
        /// </summary>
        private void gvFileoper_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // The code is read from the "usb" column. That column has no VisibleIndex, so it stays
            // hidden but is still found in Columns. Code 1 colors only src, 2 only dst and 3 both.
            // Any nonzero code colors the usbtype cell.
            int usbInt = System.Convert.ToInt32(this.gvFileoper.GetRowCellDisplayText(e.RowHandle, this.gvFileoper.Columns["usb"]));
            if (e.Column.FieldName == "usbtype")
            {
                if (usbInt == 0)
                {
                    e.Appearance.ForeColor = System.Drawing.Color.Black;
                }
                else
                {
                    e.Appearance.ForeColor = System.Drawing.Color.DarkOrange;
                }
            }
            if (e.Column.FieldName == "src")
            {
                if (usbInt == 1 || usbInt == 3)
                {
                    e.Appearance.ForeColor = System.Drawing.Color.DarkOrange;
                }
                else
                {
                    e.Appearance.ForeColor = System.Drawing.Color.Black;
                }
            }
            if (e.Column.FieldName == "dst")
            {
                if (usbInt == 2 || usbInt == 3)
                {
                    e.Appearance.ForeColor = System.Drawing.Color.DarkOrange;
                }
                else
                {
                    e.Appearance.ForeColor = System.Drawing.Color.Black;
                }
            }
        }

        /// <summary>
        /// Only components is disposed here, and base.Dispose disposes the child controls.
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
        /// Builds the layout: pnRoot holds usSelect at the top, an 8-pixel pcDock spacer sits
        /// beneath it, and the grid fills the rest. The grid is added first because WinForms docks
        /// the last-added control first, which puts the top-docked panels above it. This method
        /// also wires the SbokEvent, RowCellStyle and Invalidated handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnRoot = new System.Windows.Forms.Panel();
            this.usSelect = new FenroVo.Views.CommonControls.UserSelect();
            this.gcFileoper = new DevExpress.XtraGrid.GridControl();
            this.gvFileoper = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcDiv = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcUName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSrc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDst = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTimestamp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcUsbtype = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcUsb = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pcDock = new DevExpress.XtraEditors.PanelControl();
            this.pnRoot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcFileoper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFileoper)).BeginInit();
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
            this.usSelect.SbokEvent += new FenroVo.Views.CommonControls.UserSelect.SbokEventHandler(this.userSelect_SbokEvent);
            // 
            // gcFileoper
            // 
            this.gcFileoper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcFileoper.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gcFileoper.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gcFileoper.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gcFileoper.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gcFileoper.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gcFileoper.Location = new System.Drawing.Point(0, 49);
            this.gcFileoper.MainView = this.gvFileoper;
            this.gcFileoper.Name = "gcFileoper";
            this.gcFileoper.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gcFileoper.ShowOnlyPredefinedDetails = true;
            this.gcFileoper.Size = new System.Drawing.Size(789, 430);
            this.gcFileoper.TabIndex = 5;
            this.gcFileoper.UseEmbeddedNavigator = true;
            this.gcFileoper.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvFileoper});
            // 
            // gvFileoper
            // 
            this.gvFileoper.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.gvFileoper.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvFileoper.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.gvFileoper.Appearance.HorzLine.Options.UseBackColor = true;
            this.gvFileoper.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcDiv,
            this.gcUName,
            this.gcType,
            this.gcSrc,
            this.gcDst,
            this.gcTimestamp,
            this.gcUsbtype,
            this.gcUsb});
            this.gvFileoper.GridControl = this.gcFileoper;
            this.gvFileoper.Name = "gvFileoper";
            this.gvFileoper.OptionsBehavior.Editable = false;
            this.gvFileoper.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvFileoper.OptionsView.EnableAppearanceEvenRow = true;
            this.gvFileoper.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gvFileoper.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvFileoper.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gvFileoper_RowCellStyle);
            // 
            // gcDiv
            // 
            this.gcDiv.Caption = "部门";
            this.gcDiv.FieldName = "dept_name";
            this.gcDiv.Name = "gcDiv";
            this.gcDiv.OptionsColumn.AllowShowHide = false;
            this.gcDiv.Visible = true;
            this.gcDiv.VisibleIndex = 0;
            this.gcDiv.Width = 46;
            // 
            // gcUName
            // 
            this.gcUName.Caption = "用户名";
            this.gcUName.FieldName = "user_name";
            this.gcUName.Name = "gcUName";
            this.gcUName.OptionsColumn.AllowShowHide = false;
            this.gcUName.Visible = true;
            this.gcUName.VisibleIndex = 1;
            this.gcUName.Width = 80;
            // 
            // gcType
            // 
            this.gcType.Caption = "操作";
            this.gcType.FieldName = "typename";
            this.gcType.Name = "gcType";
            this.gcType.OptionsColumn.AllowShowHide = false;
            this.gcType.Visible = true;
            this.gcType.VisibleIndex = 2;
            this.gcType.Width = 46;
            // 
            // gcSrc
            // 
            this.gcSrc.Caption = "源路径";
            this.gcSrc.FieldName = "src";
            this.gcSrc.Name = "gcSrc";
            this.gcSrc.OptionsColumn.AllowShowHide = false;
            this.gcSrc.Visible = true;
            this.gcSrc.VisibleIndex = 3;
            this.gcSrc.Width = 239;
            // 
            // gcDst
            // 
            this.gcDst.Caption = "目标路径";
            this.gcDst.FieldName = "dst";
            this.gcDst.Name = "gcDst";
            this.gcDst.OptionsColumn.AllowShowHide = false;
            this.gcDst.Visible = true;
            this.gcDst.VisibleIndex = 4;
            this.gcDst.Width = 239;
            // 
            // gcTimestamp
            // 
            this.gcTimestamp.Caption = "操作时间";
            this.gcTimestamp.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.gcTimestamp.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gcTimestamp.FieldName = "date";
            this.gcTimestamp.Name = "gcTimestamp";
            this.gcTimestamp.OptionsColumn.AllowShowHide = false;
            this.gcTimestamp.Visible = true;
            this.gcTimestamp.VisibleIndex = 5;
            this.gcTimestamp.Width = 100;
            // 
            // gcUsbtype
            // 
            this.gcUsbtype.Caption = "U盘";
            this.gcUsbtype.FieldName = "usbtype";
            this.gcUsbtype.Name = "gcUsbtype";
            this.gcUsbtype.Visible = true;
            this.gcUsbtype.VisibleIndex = 6;
            this.gcUsbtype.Width = 24;
            // 
            // gcUsb
            // 
            this.gcUsb.Caption = "gridColumn1";
            this.gcUsb.FieldName = "usb";
            this.gcUsb.Name = "gcUsb";
            // 
            // pcDock
            // 
            this.pcDock.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcDock.Dock = System.Windows.Forms.DockStyle.Top;
            this.pcDock.Location = new System.Drawing.Point(0, 41);
            this.pcDock.Name = "pcDock";
            this.pcDock.Size = new System.Drawing.Size(789, 8);
            this.pcDock.TabIndex = 6;
            // 
            // FileoperResult
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gcFileoper);
            this.Controls.Add(this.pcDock);
            this.Controls.Add(this.pnRoot);
            this.Name = "FileoperResult";
            this.Size = new System.Drawing.Size(789, 479);
            this.Invalidated += new System.Windows.Forms.InvalidateEventHandler(this.InvalidatedAgent);
            this.pnRoot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcFileoper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFileoper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcDock)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
