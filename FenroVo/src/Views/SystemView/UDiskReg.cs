/*
 * A DevExpress user control that lists registered drives in a check-box grid and lets the user add
 * or revoke them. initView unbinds the grid, fetches rows with UDiskData.GetRegUdiskInfo(0), adds
 * a computed hex serial column and rebinds. It runs when the parented control is invalidated and
 * after the UDiskNew dialog closes. Deleting calls UDiskData.EegedudiskDelete once per checked
 * row's id, then removes that row from the grid.
 */
using DevExpress.XtraEditors;
using FenroVo.Models.ViewModels;
using NSEC.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace FenroVo.Views.SystemView
{
    public class UDiskReg : BaseModule
    {
        /// <summary>
        /// Only set inside sbNew_Click, where the dialog is created, shown modally and disposed
        /// again.
        /// </summary>
        private UDiskNew udiskNew;

        public UDiskReg()
        {
            InitializeComponent();
        }

        private void initView()
        {
            // Reloading drops the selection, so Delete stays off until SelectionChanged re-enables
            // it.
            this.sbDelete.Enabled = false;
            // Unbinding first means a null or empty result leaves an empty grid rather than the
            // previous rows.
            gcRegUdisk.DataSource = null;

            DataSet ds = new DataSet();
            UDiskData udisk = new UDiskData();
            ds = udisk.GetRegUdiskInfo(0);
            if (ds != null)
            {
                // An empty result leaves DataSource null, so the grid shows no rows.
                if (ds.Tables[0].Rows.Count == 0)
                    return;

                // The column exists only on the client and matches gcSequence's FieldName; each id
                // must be a non-null number, because Convert.ToInt64 throws on DBNull or
                // non-numeric text.
                ds.Tables[0].Columns.Add("sequence");//定义列名
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    // The serial shown is the id in upper-case hex padded to eight digits, e.g. id
                    // 255 becomes "000000FF".
                    row["sequence"] = Convert.ToString(Convert.ToInt64(row["id"]), 16).PadLeft(8, '0').ToUpper();
                }

                // Grid columns find their data by FieldName, so the query's table must hold id,
                // friname, remark, reg_date and lastuse_date for them to fill.
                gcRegUdisk.DataSource = ds.Tables[0];
            }
        }

        private void sbNew_Click(object sender, EventArgs e)
        {
            udiskNew = new UDiskNew();
            // ShowDialog blocks here, so the dialog is disposed only after the user closes it.
            udiskNew.ShowDialog();
            udiskNew.Dispose();
            GC.SuppressFinalize(this);

            // Reload after the dialog closes so a newly authorized drive appears.
            initView();
        }

        private void SelectionAgent(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // Delete is enabled only while at least one row is checked.
            if (gvRegUdisk.SelectedRowsCount == 0)
            {
                this.sbDelete.Enabled = false;
            }
            else
            {
                this.sbDelete.Enabled = true;
            }
        }

        private void sbDelete_Click(object sender, EventArgs e)
        {
            DialogResult dr = XtraMessageBox.Show("选中的U盘将恢复到未授权状态，确定要继续？", "提示",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (dr == DialogResult.Cancel)
                return;

            // The loop indices are passed as row handles; with grouping turned off in
            // InitializeComponent, handles 0 to DataRowCount-1 are the data rows.
            int rowCount = this.gvRegUdisk.DataRowCount;
            // Walk backwards because DeleteRow shifts the handles of later rows; going down keeps
            // every index not yet visited valid.
            for (int i = rowCount - 1; i >= 0; i--)
            {
                if (gvRegUdisk.IsRowSelected(i))
                {
                    // The id comes from the hidden gcId column and is the raw id, not the hex
                    // serial the user sees.
                    string id = gvRegUdisk.GetRowCellValue(i, "id").ToString();

                    UDiskData udisk = new UDiskData();
                    // A return of 1 stops the loop at once; rows already removed stay gone, and
                    // selected rows with lower indices are left untouched.
                    if (udisk.EegedudiskDelete(id) == 1)
                    {
                        XtraMessageBox.Show("读取数据库失败", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // The row leaves the grid without a reload, so the remaining rows keep their
                    // checks.
                    gvRegUdisk.DeleteRow(i);
                }
            }

            int rowCount1 = this.gvRegUdisk.RowCount;
        }

        private void InvalidatedAgent(object sender, InvalidateEventArgs e)
        {
            // Invalidated fires on each repaint request, so every one of them re-queries the list.
            // A control with no parent is skipped.
            Control control = (Control)sender; // 获取被刷新对象
            // Hooked to this control's own Invalidated event in InitializeComponent, so sender is
            // the control itself and no load runs before it is placed in a parent.
            if (control.Parent == null)
                return;

            initView();
        }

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UDiskReg));
            this.pcBar = new DevExpress.XtraEditors.PanelControl();
            this.sbDelete = new DevExpress.XtraEditors.SimpleButton();
            this.sbNew = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.gcRegUdisk = new DevExpress.XtraGrid.GridControl();
            this.gvRegUdisk = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcSequence = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gcFriname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcRegDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcLastDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcId = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.pcBar)).BeginInit();
            this.pcBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcRegUdisk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRegUdisk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pcBar
            // 
            this.pcBar.Controls.Add(this.sbDelete);
            this.pcBar.Controls.Add(this.sbNew);
            this.pcBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pcBar.Location = new System.Drawing.Point(0, 0);
            this.pcBar.Name = "pcBar";
            this.pcBar.Size = new System.Drawing.Size(723, 40);
            this.pcBar.TabIndex = 0;
            // 
            // sbDelete
            // 
            this.sbDelete.Image = ((System.Drawing.Image)(resources.GetObject("sbDelete.Image")));
            this.sbDelete.Location = new System.Drawing.Point(109, 8);
            this.sbDelete.Name = "sbDelete";
            this.sbDelete.Size = new System.Drawing.Size(75, 25);
            this.sbDelete.TabIndex = 1;
            this.sbDelete.Text = "删  除";
            this.sbDelete.Click += new System.EventHandler(this.sbDelete_Click);
            // 
            // sbNew
            // 
            this.sbNew.Image = ((System.Drawing.Image)(resources.GetObject("sbNew.Image")));
            this.sbNew.Location = new System.Drawing.Point(18, 8);
            this.sbNew.Name = "sbNew";
            this.sbNew.Size = new System.Drawing.Size(75, 25);
            this.sbNew.TabIndex = 0;
            this.sbNew.Text = "授  权";
            this.sbNew.Click += new System.EventHandler(this.sbNew_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 40);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(723, 8);
            this.panelControl1.TabIndex = 1;
            // 
            // gcRegUdisk
            // 
            this.gcRegUdisk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcRegUdisk.Location = new System.Drawing.Point(0, 48);
            this.gcRegUdisk.MainView = this.gvRegUdisk;
            this.gcRegUdisk.Name = "gcRegUdisk";
            this.gcRegUdisk.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1});
            this.gcRegUdisk.Size = new System.Drawing.Size(723, 388);
            this.gcRegUdisk.TabIndex = 2;
            this.gcRegUdisk.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRegUdisk});
            // 
            // gvRegUdisk
            // 
            this.gvRegUdisk.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.gvRegUdisk.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvRegUdisk.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.gvRegUdisk.Appearance.HorzLine.Options.UseBackColor = true;
            this.gvRegUdisk.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcSequence,
            this.gcFriname,
            this.gcRemark,
            this.gcRegDate,
            this.gcLastDate,
            this.gcId});
            this.gvRegUdisk.GridControl = this.gcRegUdisk;
            this.gvRegUdisk.Name = "gvRegUdisk";
            this.gvRegUdisk.OptionsBehavior.Editable = false;
            this.gvRegUdisk.OptionsCustomization.AllowColumnMoving = false;
            this.gvRegUdisk.OptionsCustomization.AllowGroup = false;
            this.gvRegUdisk.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvRegUdisk.OptionsFind.AlwaysVisible = true;
            this.gvRegUdisk.OptionsSelection.MultiSelect = true;
            this.gvRegUdisk.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gvRegUdisk.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.True;
            this.gvRegUdisk.OptionsSelection.ShowCheckBoxSelectorInGroupRow = DevExpress.Utils.DefaultBoolean.True;
            this.gvRegUdisk.OptionsView.AllowHtmlDrawHeaders = true;
            this.gvRegUdisk.OptionsView.EnableAppearanceEvenRow = true;
            this.gvRegUdisk.OptionsView.ShowGroupPanel = false;
            this.gvRegUdisk.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gvRegUdisk.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvRegUdisk.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.SelectionAgent);
            // 
            // gcSequence
            // 
            this.gcSequence.Caption = "序列号";
            this.gcSequence.ColumnEdit = this.repositoryItemComboBox1;
            this.gcSequence.FieldName = "sequence";
            this.gcSequence.Name = "gcSequence";
            this.gcSequence.OptionsColumn.AllowShowHide = false;
            this.gcSequence.Visible = true;
            this.gcSequence.VisibleIndex = 1;
            this.gcSequence.Width = 80;
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // gcFriname
            // 
            this.gcFriname.Caption = "名称";
            this.gcFriname.FieldName = "friname";
            this.gcFriname.Name = "gcFriname";
            this.gcFriname.OptionsColumn.AllowShowHide = false;
            this.gcFriname.Visible = true;
            this.gcFriname.VisibleIndex = 2;
            this.gcFriname.Width = 171;
            // 
            // gcRemark
            // 
            this.gcRemark.Caption = "备注";
            this.gcRemark.FieldName = "remark";
            this.gcRemark.Name = "gcRemark";
            this.gcRemark.OptionsColumn.AllowShowHide = false;
            this.gcRemark.Visible = true;
            this.gcRemark.VisibleIndex = 3;
            this.gcRemark.Width = 134;
            // 
            // gcRegDate
            // 
            this.gcRegDate.Caption = "授权时间";
            this.gcRegDate.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.gcRegDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gcRegDate.FieldName = "reg_date";
            this.gcRegDate.Name = "gcRegDate";
            this.gcRegDate.OptionsColumn.AllowShowHide = false;
            this.gcRegDate.Visible = true;
            this.gcRegDate.VisibleIndex = 4;
            this.gcRegDate.Width = 124;
            // 
            // gcLastDate
            // 
            this.gcLastDate.Caption = "最后使用时间";
            this.gcLastDate.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.gcLastDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gcLastDate.FieldName = "lastuse_date";
            this.gcLastDate.Name = "gcLastDate";
            this.gcLastDate.OptionsColumn.AllowShowHide = false;
            this.gcLastDate.Visible = true;
            this.gcLastDate.VisibleIndex = 5;
            this.gcLastDate.Width = 121;
            // 
            // gcId
            // 
            this.gcId.Caption = "gcId";
            this.gcId.FieldName = "id";
            this.gcId.Name = "gcId";
            this.gcId.OptionsColumn.AllowShowHide = false;
            // 
            // UDiskReg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gcRegUdisk);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.pcBar);
            this.Name = "UDiskReg";
            this.Size = new System.Drawing.Size(723, 436);
            this.Invalidated += new System.Windows.Forms.InvalidateEventHandler(this.InvalidatedAgent);
            ((System.ComponentModel.ISupportInitialize)(this.pcBar)).EndInit();
            this.pcBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcRegUdisk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRegUdisk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl pcBar;
        private DevExpress.XtraEditors.SimpleButton sbNew;
        private DevExpress.XtraEditors.SimpleButton sbDelete;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraGrid.GridControl gcRegUdisk;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRegUdisk;
        /// <summary>
        /// Shows the sequence column that initView computes, not a column returned by the query.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gcSequence;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraGrid.Columns.GridColumn gcRemark;
        private DevExpress.XtraGrid.Columns.GridColumn gcRegDate;
        private DevExpress.XtraGrid.Columns.GridColumn gcLastDate;
        private DevExpress.XtraGrid.Columns.GridColumn gcFriname;
        /// <summary>
        /// Bound to id but never made visible, so it serves only as the source sbDelete_Click reads
        /// ids from.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gcId;
    }
}
