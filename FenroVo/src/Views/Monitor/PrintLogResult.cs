/*
 * Shows a read-only grid of print jobs for one department, user and date. Picking in the
 * UserSelect bar raises SbokEvent. Its handler queries MonitorResultData.PrintResult and either
 * binds the first returned table or switches a BackImage notice to the no-data picture. Panel
 * creates the notice field, PostOnShow replaces it, and the query handler toggles it.
 * InvalidatedAgent hides the selector and the department and user columns for ordinary users each
 * time the control is invalidated.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using NSEC.Controls;
using FenroVo.Views.Others;
using FenroVo.Models.Monitor;
using FenroVo.Views.InfoCenter;
using FenroVo.Views.CommonControls;

namespace FenroVo.Views.Monitor
{
    /// <summary>
    /// Lists print jobs (printer, title, page count, time) for the chosen department, user and
    /// date.
    /// </summary>
    public class PrintLogResult : BaseModule
    {
        /// <summary>
        /// Null until Panel or PostOnShow runs. The query handler uses it without a null check, so
        /// one of them must run before a search.
        /// </summary>
        private BackImage backImageWhite = null;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnRoot;
        private GridControl gcPrintLog;
        private GridView gvPrintLog;
        private GridColumn gcUName;
        private GridColumn gcTitle;
        private GridColumn gcTimestamp;
        private GridColumn gcDiv;
        private UserSelect usSelect;
        private GridColumn gcPrinter;
        private GridColumn gcPage;
        private PanelControl pcDock;

        public PrintLogResult()
        {
            // Column widths keep their designer values for every kind of user.
            this.InitializeComponent();
        }

        public override void PostOnShow()
        {
            // Each showing makes a new notice on the layout panel with the prompt picture. The
            // notice stays hidden if the grid already holds rows.
            backImageWhite = new BackImage(WindowLayout.panel, BackImage.BackColorSetting.White);
            WindowLayout.panel.Controls.Add(backImageWhite);
            backImageWhite.SetPicture(BackImage.PROMPT);
            backImageWhite.BringToFront();

            if (this.gvPrintLog.RowCount == 0)
            {
                this.backImageWhite.Visible = true;
            }
            else
            {
                this.backImageWhite.Visible = false;
            }
        }

        private void usSelect_SbokEvent(object sender, CommonControls.SbokArgs e)
        {
            string divId = string.Empty;
            string uid = string.Empty;
            // An ordinary user's own ids replace the selector's values, so only their own print
            // jobs are queried.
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
            // Hidden so the prompt picture does not cover the results. It is shown again only for
            // an empty table.
            backImageWhite.Visible = false;

            // Cleared first so an empty or failed query shows no stale rows.
            gcPrintLog.DataSource = null;
            try
            {
                // A dataset with no tables makes Tables[0] throw, which is handled by the catch
                // below like a failed read.
                System.Data.DataSet dataset = new MonitorResultData().PrintResult(divId, uid, date);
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
                    gcPrintLog.DataSource = dataset.Tables[0];

                }
            }
            catch (Exception)
            {
                // The exception is discarded and the grid stays cleared.
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    "读取数据库失败",
                    "错误",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
            }
        }

        private void InvalidatedAgent(object sender, System.Windows.Forms.InvalidateEventArgs e)
        {
            System.Windows.Forms.Control ctrl = (System.Windows.Forms.Control)sender;
            // This fires on every invalidation, so it acts only for this attached control.
            // Ordinary users lose the selector bar and the department and user columns.
            if (null != ctrl.Name && ctrl.Name.Equals(this.Name) && null != ctrl.Parent)
            {
                if (UserInfo.IsUserInfo)
                {
                    this.gcDiv.Visible = false;
                    this.gcUName.Visible = false;
                    this.pnRoot.Visible = false;
                    this.pcDock.Visible = false;
                    this.gvPrintLog.OptionsView.ShowGroupPanel = false;
                    // The selector is told 1 for ordinary users and 0 for others. These settings
                    // repeat on every repaint.
                    this.usSelect.InitView(1);
                }
                else
                {
                    this.usSelect.InitView(0);
                }
            }
        }

        public override void Panel(PanelControl panel)
        {
            // Replaced again by the notice that PostOnShow creates.
            this.backImageWhite = new BackImage(panel, BackImage.BackColorSetting.White);
            panel.Controls.Add(this.backImageWhite);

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
        /// The grid is added before the spacer and pnRoot, so the top-docked panels are laid out
        /// above it. No RowCellStyle handler is wired, so every cell keeps the grid's default
        /// colors. Only the date column has a display format.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnRoot = new System.Windows.Forms.Panel();
            this.usSelect = new FenroVo.Views.CommonControls.UserSelect();
            this.gcPrintLog = new DevExpress.XtraGrid.GridControl();
            this.gvPrintLog = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcDiv = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcUName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPrinter = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTimestamp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pcDock = new DevExpress.XtraEditors.PanelControl();
            this.pnRoot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcPrintLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPrintLog)).BeginInit();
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
            // gcPrintLog
            // 
            this.gcPrintLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcPrintLog.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gcPrintLog.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gcPrintLog.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gcPrintLog.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gcPrintLog.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gcPrintLog.Location = new System.Drawing.Point(0, 49);
            this.gcPrintLog.MainView = this.gvPrintLog;
            this.gcPrintLog.Name = "gcPrintLog";
            this.gcPrintLog.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gcPrintLog.ShowOnlyPredefinedDetails = true;
            this.gcPrintLog.Size = new System.Drawing.Size(789, 430);
            this.gcPrintLog.TabIndex = 5;
            this.gcPrintLog.UseEmbeddedNavigator = true;
            this.gcPrintLog.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPrintLog});
            // 
            // gvPrintLog
            // 
            this.gvPrintLog.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.gvPrintLog.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvPrintLog.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.gvPrintLog.Appearance.HorzLine.Options.UseBackColor = true;
            this.gvPrintLog.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcDiv,
            this.gcUName,
            this.gcPrinter,
            this.gcTitle,
            this.gcPage,
            this.gcTimestamp});
            this.gvPrintLog.GridControl = this.gcPrintLog;
            this.gvPrintLog.Name = "gvPrintLog";
            this.gvPrintLog.OptionsBehavior.Editable = false;
            this.gvPrintLog.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvPrintLog.OptionsView.EnableAppearanceEvenRow = true;
            this.gvPrintLog.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gvPrintLog.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gcDiv
            // 
            this.gcDiv.Caption = "部门";
            this.gcDiv.FieldName = "dept_name";
            this.gcDiv.Name = "gcDiv";
            this.gcDiv.OptionsColumn.AllowShowHide = false;
            this.gcDiv.Visible = true;
            this.gcDiv.VisibleIndex = 0;
            this.gcDiv.Width = 88;
            // 
            // gcUName
            // 
            this.gcUName.Caption = "用户名";
            this.gcUName.FieldName = "user_name";
            this.gcUName.Name = "gcUName";
            this.gcUName.OptionsColumn.AllowShowHide = false;
            this.gcUName.Visible = true;
            this.gcUName.VisibleIndex = 1;
            this.gcUName.Width = 74;
            // 
            // gcPrinter
            // 
            this.gcPrinter.Caption = "打印机名称";
            this.gcPrinter.FieldName = "printer";
            this.gcPrinter.Name = "gcPrinter";
            this.gcPrinter.OptionsColumn.AllowShowHide = false;
            this.gcPrinter.Visible = true;
            this.gcPrinter.VisibleIndex = 2;
            this.gcPrinter.Width = 151;
            // 
            // gcTitle
            // 
            this.gcTitle.Caption = "打印标题";
            this.gcTitle.FieldName = "title";
            this.gcTitle.Name = "gcTitle";
            this.gcTitle.OptionsColumn.AllowShowHide = false;
            this.gcTitle.Visible = true;
            this.gcTitle.VisibleIndex = 3;
            this.gcTitle.Width = 297;
            // 
            // gcPage
            // 
            this.gcPage.Caption = "打印页数";
            this.gcPage.FieldName = "page";
            this.gcPage.Name = "gcPage";
            this.gcPage.OptionsColumn.AllowShowHide = false;
            this.gcPage.Visible = true;
            this.gcPage.VisibleIndex = 4;
            this.gcPage.Width = 60;
            // 
            // gcTimestamp
            // 
            this.gcTimestamp.Caption = "时间";
            this.gcTimestamp.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.gcTimestamp.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gcTimestamp.FieldName = "date";
            this.gcTimestamp.Name = "gcTimestamp";
            this.gcTimestamp.OptionsColumn.AllowShowHide = false;
            this.gcTimestamp.Visible = true;
            this.gcTimestamp.VisibleIndex = 5;
            this.gcTimestamp.Width = 101;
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
            // PrintLogResult
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gcPrintLog);
            this.Controls.Add(this.pcDock);
            this.Controls.Add(this.pnRoot);
            this.Name = "PrintLogResult";
            this.Size = new System.Drawing.Size(789, 479);
            this.Invalidated += new System.Windows.Forms.InvalidateEventHandler(this.InvalidatedAgent);
            this.pnRoot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcPrintLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPrintLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcDock)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
