/*
 * Loads the basic properties and the policy rows for one terminal uid into two grids, and lets the
 * operator delete either the checked policy rows or all of them. Each delete calls
 * CommonMonitorPolicyData.tblPolicyDelete for the row, removes the row from the grid and records
 * its uid. One ClientNotify.PushClientNotify call then sends all the recorded uids. The button
 * states are shared across the code: InitNormal sets delete-all from the policy query result,
 * SelectionAgent switches delete-selected with the checkbox selection, and the delete handlers
 * reset delete-all afterwards.
 */
namespace FenroVo.Views.InfoCenter
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using FenroVo.Models;
    using NSEC.Core.Models.Operations;
    using NSEC.Controls;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Shows one terminal's basic properties and its assigned policies, and lets the operator
    /// delete selected or all of them.
    /// </summary>
    public class UserBasicInfo : BaseModule
    {
        /// <summary>
        /// Used only by the two queries in InitNormal; the delete handlers take each uid from the
        /// row's hidden uid cell instead.
        /// </summary>
        private string Uid;
        private IContainer components;
        private DevExpress.XtraEditors.PanelControl pcDetail;
        private DevExpress.XtraEditors.PanelControl pcNormal;
        private TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraGrid.GridControl gcBasicInfo;
        private DevExpress.XtraGrid.Views.Grid.GridView gvBasicInfo;
        private GridColumn gcNull;
        private GridColumn gcName;
        private GridColumn gcValue;
        private DevExpress.XtraGrid.GridControl gcPolicyInfo;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPolicyInfo;
        private GridColumn gcPolicy;
        private GridColumn gcDescription;

        /// <summary>
        /// Hidden columns bound to uid and policyId; both delete handlers read these field names.
        /// </summary>
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private RepositoryItemCheckEdit CheckData;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;

        private PanelControl pcFooter;
        private TableLayoutPanel tlpPolicySb;
        private SimpleButton sbDelSel;
        private SimpleButton sbDelAll;

        public UserBasicInfo()
        {
            this.SuspendLayout();
            this.InitializeComponent();
            // Uid is read once here; later changes to UserInfo.Uid do not reload this screen.
            this.Uid = UserInfo.Uid;
            // Must run after InitializeComponent, which creates the grids it fills.
            this.InitNormal();
            // Passing true runs one layout pass now that the grids are bound.
            this.ResumeLayout(true);
        }

        private void sbDelSel_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("选中的策略将被删除，您确定要继续？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }
            // Filled during the loop and sent in a single notification afterwards, so the push
            // happens even when some database deletes report failure.
            List<string> uids = new List<string>();

            // Walks backwards because DeleteRow shifts the handles of later rows; a forward loop
            // would skip or misread rows.
            for (int i = gvPolicyInfo.RowCount - 1; i >= 0; i--)
            {
                // Under CheckBoxRowSelect this is the row's checkbox state. Example: with rows 0
                // to 3 and rows 1 and 3 checked, i=3 is deleted first, then i=1, so uids holds row
                // 3's uid before row 1's.
                if (gvPolicyInfo.IsRowSelected(i))
                {
                    // Both cells must be non-null and policyId must parse as an int, or the
                    // handler throws partway through.
                    string uid = gvPolicyInfo.GetRowCellValue(i, "uid").ToString();
                    string policyId = gvPolicyInfo.GetRowCellValue(i, "policyId").ToString();
                    uids.Add(uid);

                    // A return of 1 is reported as failure, yet the row is still removed from the
                    // grid and its uid still notified.
                    if (CommonMonitorPolicyData.tblPolicyDelete(Convert.ToInt32(policyId),uid) == 1)
                    {
                        XtraMessageBox.Show("读取数据库失败", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    // The row goes whatever the database result was, so a failed delete stays
                    // hidden until a new instance loads the data again.
                    gvPolicyInfo.DeleteRow(i);
                }
            }

            // Deleting the last rows leaves nothing for delete-all to act on.
            if (gvPolicyInfo.RowCount == 0)
            {
                sbDelAll.Enabled = false;
            }
            else
            {
                sbDelAll.Enabled = true;
            }

            // Sends one uid per deleted row, so a uid with several policies appears more than
            // once.
            if (ClientNotify.PushClientNotify(1, uids) == 1)
            {
                // A failed push is only reported; the deletes above are not undone.
                XtraMessageBox.Show("文件上传至服务器失败", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void sbDelAll_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("所有策略将被删除，您确定要继续？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }

            // With an empty but non-null table, for which InitNormal still enables this button,
            // the loop does nothing and an empty uid list is still pushed.
            List<string> uids = new List<string>();

            // Same backward order as the selected-row delete, for the same reason.
            for (int i = gvPolicyInfo.RowCount - 1; i >= 0; i--)
            {
                string uid = gvPolicyInfo.GetRowCellValue(i, "uid").ToString();
                string policyId = gvPolicyInfo.GetRowCellValue(i, "policyId").ToString();
                uids.Add(uid);

                if (CommonMonitorPolicyData.tblPolicyDelete(Convert.ToInt32(policyId), uid) == 1)
                {
                    XtraMessageBox.Show("读取数据库失败", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                gvPolicyInfo.DeleteRow(i);
            }

            // Every row has been removed by the loop, so delete-all is turned off without checking
            // RowCount.
            sbDelAll.Enabled = false;

            if (ClientNotify.PushClientNotify(1, uids) == 1)
            {
                XtraMessageBox.Show("文件上传至服务器失败", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void InitNormal()
        {

            // Both grids start unbound. If the basic query throws, both stay empty, and if only
            // the policy query throws, just the basic grid is filled.
            this.gcBasicInfo.DataSource = null;
            this.gcPolicyInfo.DataSource = null;

            DataTable dt = new DataTable();
            try
            {       
           
                // The rows must expose Name and Value, the fields that gcName and gcValue bind to.
                gcBasicInfo.DataSource = new Models.UserInfo().GetUserBasicInfo(Uid);
                // The table needs policyName and policyDes for the visible columns, and uid and
                // policyId for the delete handlers.
                dt = new Models.UserInfo().getPolicyDetail(Uid);

                // An empty but non-null table still enables delete-all.
                if (dt == null)
                {
                    sbDelAll.Enabled = false;
                }
                else
                {
                    sbDelAll.Enabled = true;
                    gcPolicyInfo.DataSource = dt;
                }

            }
            catch
            {
                // Any exception lands here. If the policy query threw, delete-all keeps its
                // designer default of disabled.
                XtraMessageBox.Show("查询终端信息失败", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// SelectionAgent
        /// </summary>
        private void SelectionAgent(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // Delete-selected stays enabled only while at least one row is checked.
            if (this.gvPolicyInfo.SelectedRowsCount == 0)
            {
                sbDelSel.Enabled = false;
              
            }
            else
            {
                sbDelSel.Enabled = true;
              
            }
        }


        /// <summary>
        /// 资源回收
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    
       
        /// <summary>
        /// pcDetail fills the control. pcFooter is docked at the bottom, with the two buttons in
        /// the last two of five equal tlpPolicySb columns, and pcNormal holds the basic grid above
        /// (about 46%) and the policy grid below (about 54%). Both buttons start disabled.
        /// gvPolicyInfo is read-only with multi-select checkboxes and no header check-all, and its
        /// SelectionChanged event calls SelectionAgent.
        /// </summary>
        private void InitializeComponent()
        {
            this.pcDetail = new DevExpress.XtraEditors.PanelControl();
            this.pcNormal = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gcBasicInfo = new DevExpress.XtraGrid.GridControl();
            this.gvBasicInfo = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcNull = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPolicyInfo = new DevExpress.XtraGrid.GridControl();
            this.gvPolicyInfo = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcPolicy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CheckData = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pcFooter = new DevExpress.XtraEditors.PanelControl();
            this.sbDelAll = new DevExpress.XtraEditors.SimpleButton();
            this.sbDelSel = new DevExpress.XtraEditors.SimpleButton();
            this.tlpPolicySb = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pcDetail)).BeginInit();
            this.pcDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcNormal)).BeginInit();
            this.pcNormal.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcBasicInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBasicInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPolicyInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPolicyInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcFooter)).BeginInit();
            this.pcFooter.SuspendLayout();
            this.tlpPolicySb.SuspendLayout();
            this.SuspendLayout();
            // 
            // pcDetail
            // 
            this.pcDetail.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcDetail.Controls.Add(this.pcNormal);
            this.pcDetail.Controls.Add(this.pcFooter);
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
            this.pcNormal.Controls.Add(this.tableLayoutPanel1);
            this.pcNormal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcNormal.Location = new System.Drawing.Point(0, 0);
            this.pcNormal.Name = "pcNormal";
            this.pcNormal.Size = new System.Drawing.Size(915, 566);
            this.pcNormal.TabIndex = 8;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.gcBasicInfo, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gcPolicyInfo, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45.73304F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 54.26696F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(915, 566);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // gcBasicInfo
            // 
            this.gcBasicInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.gcBasicInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcBasicInfo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.gcBasicInfo.Location = new System.Drawing.Point(0, 0);
            this.gcBasicInfo.MainView = this.gvBasicInfo;
            this.gcBasicInfo.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.gcBasicInfo.Name = "gcBasicInfo";
            this.gcBasicInfo.Size = new System.Drawing.Size(915, 256);
            this.gcBasicInfo.TabIndex = 3;
            this.gcBasicInfo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvBasicInfo});
            // 
            // gvBasicInfo
            // 
            this.gvBasicInfo.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcNull,
            this.gcName,
            this.gcValue});
            this.gvBasicInfo.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gvBasicInfo.GridControl = this.gcBasicInfo;
            this.gvBasicInfo.Name = "gvBasicInfo";
            this.gvBasicInfo.OptionsBehavior.Editable = false;
            this.gvBasicInfo.OptionsCustomization.AllowColumnMoving = false;
            this.gvBasicInfo.OptionsCustomization.AllowColumnResizing = false;
            this.gvBasicInfo.OptionsCustomization.AllowFilter = false;
            this.gvBasicInfo.OptionsCustomization.AllowSort = false;
            this.gvBasicInfo.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvBasicInfo.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvBasicInfo.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gvBasicInfo.OptionsView.ShowGroupPanel = false;
            this.gvBasicInfo.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gvBasicInfo.OptionsView.ShowIndicator = false;
            this.gvBasicInfo.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gvBasicInfo.RowHeight = 22;
            // 
            // gcNull
            // 
            this.gcNull.MinWidth = 10;
            this.gcNull.Name = "gcNull";
            this.gcNull.OptionsColumn.AllowShowHide = false;
            this.gcNull.Visible = true;
            this.gcNull.VisibleIndex = 0;
            this.gcNull.Width = 10;
            // 
            // gcName
            // 
            this.gcName.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.gcName.AppearanceCell.Options.UseFont = true;
            this.gcName.Caption = "名称";
            this.gcName.FieldName = "Name";
            this.gcName.Name = "gcName";
            this.gcName.OptionsColumn.AllowEdit = false;
            this.gcName.OptionsColumn.AllowFocus = false;
            this.gcName.OptionsColumn.AllowShowHide = false;
            this.gcName.Visible = true;
            this.gcName.VisibleIndex = 1;
            this.gcName.Width = 170;
            // 
            // gcValue
            // 
            this.gcValue.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.gcValue.AppearanceCell.Options.UseFont = true;
            this.gcValue.Caption = "参数";
            this.gcValue.FieldName = "Value";
            this.gcValue.Name = "gcValue";
            this.gcValue.OptionsColumn.AllowShowHide = false;
            this.gcValue.Visible = true;
            this.gcValue.VisibleIndex = 2;
            this.gcValue.Width = 565;
            // 
            // gcPolicyInfo
            // 
            this.gcPolicyInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcPolicyInfo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.gcPolicyInfo.Location = new System.Drawing.Point(0, 260);
            this.gcPolicyInfo.MainView = this.gvPolicyInfo;
            this.gcPolicyInfo.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.gcPolicyInfo.Name = "gcPolicyInfo";
            this.gcPolicyInfo.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.CheckData});
            this.gcPolicyInfo.Size = new System.Drawing.Size(915, 306);
            this.gcPolicyInfo.TabIndex = 8;
            this.gcPolicyInfo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPolicyInfo,
            this.gridView2});
            // 
            // gvPolicyInfo
            // 
            this.gvPolicyInfo.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.gvPolicyInfo.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvPolicyInfo.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.gvPolicyInfo.Appearance.HorzLine.Options.UseBackColor = true;
            this.gvPolicyInfo.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcPolicy,
            this.gcDescription,
            this.gridColumn1,
            this.gridColumn2});
            this.gvPolicyInfo.GridControl = this.gcPolicyInfo;
            this.gvPolicyInfo.Name = "gvPolicyInfo";
            this.gvPolicyInfo.OptionsBehavior.Editable = false;
            this.gvPolicyInfo.OptionsBehavior.ReadOnly = true;
            this.gvPolicyInfo.OptionsCustomization.AllowColumnMoving = false;
            this.gvPolicyInfo.OptionsCustomization.AllowColumnResizing = false;
            this.gvPolicyInfo.OptionsCustomization.AllowFilter = false;
            this.gvPolicyInfo.OptionsCustomization.AllowGroup = false;
            this.gvPolicyInfo.OptionsSelection.MultiSelect = true;
            this.gvPolicyInfo.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gvPolicyInfo.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.False;
            this.gvPolicyInfo.OptionsView.AllowHtmlDrawHeaders = true;
            this.gvPolicyInfo.OptionsView.EnableAppearanceEvenRow = true;
            this.gvPolicyInfo.OptionsView.ShowGroupPanel = false;
            this.gvPolicyInfo.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvPolicyInfo.OptionsView.ShowIndicator = false;
            this.gvPolicyInfo.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gvPolicyInfo.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.SelectionAgent);
            // 
            // gcPolicy
            // 
            this.gcPolicy.Caption = "策略名称";
            this.gcPolicy.FieldName = "policyName";
            this.gcPolicy.Name = "gcPolicy";
            this.gcPolicy.OptionsColumn.AllowShowHide = false;
            this.gcPolicy.Visible = true;
            this.gcPolicy.VisibleIndex = 1;
            this.gcPolicy.Width = 211;
            // 
            // gcDescription
            // 
            this.gcDescription.Caption = "描述";
            this.gcDescription.FieldName = "policyDes";
            this.gcDescription.Name = "gcDescription";
            this.gcDescription.OptionsColumn.AllowShowHide = false;
            this.gcDescription.Visible = true;
            this.gcDescription.VisibleIndex = 2;
            this.gcDescription.Width = 505;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "gridColumn1";
            this.gridColumn1.FieldName = "uid";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowShowHide = false;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "gridColumn2";
            this.gridColumn2.FieldName = "policyId";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowShowHide = false;
            // 
            // CheckData
            // 
            this.CheckData.AutoHeight = false;
            this.CheckData.Caption = "Check";
            this.CheckData.Name = "CheckData";
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gcPolicyInfo;
            this.gridView2.Name = "gridView2";
            // 
            // pcFooter
            // 
            this.pcFooter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcFooter.Controls.Add(this.tlpPolicySb);
            this.pcFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pcFooter.Location = new System.Drawing.Point(0, 566);
            this.pcFooter.Name = "pcFooter";
            this.pcFooter.Size = new System.Drawing.Size(915, 34);
            this.pcFooter.TabIndex = 3;
            // 
            // sbDelAll
            // 
            this.sbDelAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbDelAll.Enabled = false;
            this.sbDelAll.Location = new System.Drawing.Point(735, 3);
            this.sbDelAll.Name = "sbDelAll";
            this.sbDelAll.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.sbDelAll.Size = new System.Drawing.Size(177, 28);
            this.sbDelAll.TabIndex = 2;
            this.sbDelAll.Text = "全部删除";
            this.sbDelAll.Click += new System.EventHandler(this.sbDelAll_Click);
            // 
            // sbDelSel
            // 
            this.sbDelSel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbDelSel.Enabled = false;
            this.sbDelSel.Location = new System.Drawing.Point(552, 3);
            this.sbDelSel.Name = "sbDelSel";
            this.sbDelSel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.sbDelSel.Size = new System.Drawing.Size(177, 28);
            this.sbDelSel.TabIndex = 3;
            this.sbDelSel.Text = "删除选中";
            this.sbDelSel.Click += new System.EventHandler(this.sbDelSel_Click);
            // 
            // tlpPolicySb
            // 
            this.tlpPolicySb.ColumnCount = 5;
            this.tlpPolicySb.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpPolicySb.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpPolicySb.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpPolicySb.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpPolicySb.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpPolicySb.Controls.Add(this.sbDelSel, 3, 0);
            this.tlpPolicySb.Controls.Add(this.sbDelAll, 4, 0);
            this.tlpPolicySb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPolicySb.Location = new System.Drawing.Point(0, 0);
            this.tlpPolicySb.Margin = new System.Windows.Forms.Padding(0);
            this.tlpPolicySb.Name = "tlpPolicySb";
            this.tlpPolicySb.RowCount = 1;
            this.tlpPolicySb.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPolicySb.Size = new System.Drawing.Size(915, 34);
            this.tlpPolicySb.TabIndex = 9;
            // 
            // UserBasicInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pcDetail);
            this.Name = "UserBasicInfo";
            this.Size = new System.Drawing.Size(915, 600);
            ((System.ComponentModel.ISupportInitialize)(this.pcDetail)).EndInit();
            this.pcDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcNormal)).EndInit();
            this.pcNormal.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcBasicInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBasicInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPolicyInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPolicyInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcFooter)).EndInit();
            this.pcFooter.ResumeLayout(false);
            this.tlpPolicySb.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
