/*
 * Shows, for a chosen day, how long each process ran for one user, as a sortable grid with a
 * share-of-total progress bar. Department and user combo boxes are filled from an XML tree held by
 * AllPCInfo. Each department's user items are cached in webMonitorTable, so picking a department
 * can rebuild the user list without reading the XML again. The query button fetches a WorkStat
 * through UserWorkStatData and fills dtSoftLog with one row per SoftTable entry. It then binds a
 * copy sorted by run time to the grid. Loading starts from the control's own Invalidated event,
 * and the backImageWhite overlay covers the grid with a prompt or no-data picture.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using FenroVo.Models;
using EvleBex.NSec.Core;
using EvleBex.NSec.Controls;

namespace FenroVo.Views
{
    public class SoftLogResult : BaseModule
    {
        //用户表格 key:部门id value:user列表
        private Hashtable webMonitorTable = new Hashtable();           // 部门列表
        /// <summary>
        /// Columns are added once in InitSetting, and rows are cleared on every query. The grid is
        /// bound to a sorted copy, never to this table.
        /// </summary>
        private DataTable dtSoftLog = new DataTable();          // 内容
        /// <summary>
        /// Set by InvalidatedAgent when this control is invalidated while it has no parent.
        /// cmbUserName_Enter consumes it once to rebuild the user list.
        /// </summary>
        private bool isEnter = false;                            // 下拉框的enter设置
        /// <summary>
        /// Stays false until InitDetail forces the first selection, so the first fill always
        /// selects index 0.
        /// </summary>
        private bool isFirst = false;                            // 是否是第一次
        /// <summary>
        /// Panel and PostOnShow each create a new instance, add it to a panel and overwrite this
        /// reference.
        /// </summary>
        private BackImage backImageWhite;                     // 背景图        

        private IContainer components = null;
        private ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.Panel pnRoot;
        private PanelControl pnHeader;
        private GridControl gcSoftLog;
        private GridView gvSoftLog;
        private LabelControl lbcDiv;
        private LabelControl lbcUserName;
        private ImageComboBoxEdit cmbUserName;
        private SimpleButton sbOk;
        private LabelControl lbcDate;
        private ImageComboBoxEdit cmbDiv;
        private GridColumn gcUName;
        private GridColumn gcThread;
        private GridColumn gcDes;
        private GridColumn gcDiv;
        private DateEdit deTime;
        private GridColumn gcTime;
        private PanelControl pcHeader1;
        private PanelControl pcHeader2;
        private GridColumn gcRate;
        private RepositoryItemProgressBar ripbRate;

        public SoftLogResult()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it writes to deTime and the controls do not
            // exist before then.
            InitSetting();
        }
        //--------------------------------------
        public override void PostOnShow()
        {
            // The overlay stays visible only while the grid has no rows.
            backImageWhite = new BackImage(Controller.GetInstance().Panel, BackImage.BackColorSetting.White);
            Controller.GetInstance().Panel.Controls.Add(backImageWhite);
            //放在最后
            backImageWhite.SetPicture(BackImage.PROMPT);
            backImageWhite.BringToFront();
            if (gvSoftLog.RowCount == 0)
            {
                backImageWhite.Visible = true;
            }
            else
            {
                backImageWhite.Visible = false;
            }
        }
        //---------------------------------------
        private void InitSetting()
        {
            // deTime also has AllowNullInput off. sbOk_Click casts EditValue straight to DateTime
            // and relies on this default.
            deTime.EditValue = DateTime.Now;

            // 制作一份userinfo，用作与数据的对应
            dtSoftLog.Columns.Add("deptName");
            dtSoftLog.Columns.Add("userName");
            dtSoftLog.Columns.Add("threadName");
            dtSoftLog.Columns.Add("threadDes");
            dtSoftLog.Columns.Add("date");      // 使用时间
            // Holds the raw run time as an int, used both for sorting and as the numerator of the
            // share. The rate column holds the scaled share.
            dtSoftLog.Columns.Add("rateTmp", typeof(int));        // 使用时间
            dtSoftLog.Columns.Add("rate", typeof(double));
        }
        //---------------------------------------
        private void InitDetail()
        {
            try
            {
                // All three are cleared so that repeated calls, one per qualifying Invalidated
                // event, do not duplicate items.
                cmbDiv.Properties.Items.Clear();
                this.cmbUserName.Properties.Items.Clear();
                this.webMonitorTable.Clear();
                ImageComboBoxItem itemTmp = new ImageComboBoxItem();
                // "*" is never a key in webMonitorTable, so selecting this item makes InitUserName
                // merge every department's users.
                itemTmp.Value = "*";
                itemTmp.Description = "所有部门";
                this.cmbDiv.Properties.Items.Add(itemTmp);
                // A missing node or element here throws, and the catch below reports it as a
                // connection timeout.
                XmlNodeList xmlDeptItems = AllPCInfo.GetInstance().AllComputerInfo.SelectSingleNode("deptDtoes").ChildNodes;
                foreach (XmlNode xmlDept in xmlDeptItems)
                {
                    ImageComboBoxItem itemDept = new ImageComboBoxItem();
                    itemDept.Value = xmlDept.SelectSingleNode("id").InnerText;
                    itemDept.Description = Common.isNullNode(xmlDept.SelectSingleNode("deptName"));
                    this.cmbDiv.Properties.Items.Add(itemDept);
                    // Any department with child nodes gets a table entry, even one with no
                    // computerDtos children, which stores an empty collection.
                    if (xmlDept.ChildNodes.Count != 0 && xmlDept.ChildNodes != null)
                    {
                        ImageComboBoxItemCollection imageItems = new ImageComboBoxItemCollection(this.cmbUserName.Properties);
                        foreach (XmlNode info in xmlDept.ChildNodes)
                        {
                            if (info.Name.Equals("computerDtos"))
                            {
                                ImageComboBoxItem itemUname = new ImageComboBoxItem();
                                itemUname.Value = info.SelectSingleNode("uId").InnerText;
                                itemUname.Description = Common.isNullNode(info.SelectSingleNode("userName"));
                                this.cmbUserName.Properties.Items.Add(itemUname);
                                // Each user item goes into both the live combo and this
                                // per-department collection, which InitUserName later copies back.
                                imageItems.Add(itemUname);
                            }
                        }
                        // Hashtable.Add throws on a repeated department id, which stops the loop
                        // and lands in the catch.
                        this.webMonitorTable.Add(itemDept.Value.ToString(), imageItems);
                    }
                }

                // Setting index 0 raises cmbDiv_SelectedIndexChanged, which rebuilds the user list
                // before the user index is set.
                if (this.cmbDiv.SelectedIndex == -1 || !isFirst)
                {
                    isFirst = true;
                    this.cmbDiv.SelectedIndex = 0;
                    this.cmbUserName.SelectedIndex = 0;
                }
                this.cmbDiv.Focus();
            }
            catch (Exception)
            {
                XtraMessageBox.Show("连接超时,请确认服务器是否开启", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        //---------------------------------------
        private void InitUserName()
        {
            this.cmbUserName.Properties.Items.Clear();
            // The key is the selected department's id, despite the variable name.
            string uid = ((ImageComboBoxItem)(cmbDiv.SelectedItem as ImageComboBoxItem)).Value.ToString();

            if (webMonitorTable.ContainsKey(uid))
            {
                this.cmbUserName.Properties.Items.AddRange(webMonitorTable[uid] as ImageComboBoxItemCollection);
            }
            else
            {
                // Reached for "*" and for departments with no table entry. Lists are concatenated
                // in Hashtable order, which is not defined.
                foreach (DictionaryEntry item in webMonitorTable)
                {
                    this.cmbUserName.Properties.Items.AddRange(webMonitorTable[item.Key] as ImageComboBoxItemCollection);
                }
            }
            if (cmbUserName.SelectedIndex == -1)
            {
                this.cmbUserName.SelectedIndex = 0;
            }
            // Querying is possible only when at least one user is listed.
            if (this.cmbUserName.Properties.Items.Count == 0)
            {
                this.sbOk.Enabled = false;
            }
            else
            {
                this.sbOk.Enabled = true;
            }
        }
        //---------------------------------------
        private void cmbUserName_Enter(object sender, EventArgs e)
        {
            // One-shot flag, so the rebuild happens only on the first focus after the flag was
            // set.
            if (isEnter)
            {
                isEnter = false;
                InitUserName();
            }
        }
        //---------------------------------------
        private void cmbDiv_SelectedIndexChanged(object sender, EventArgs e)
        {
            InitUserName();
            // Always jumps back to the first user, even if the previous user is still in the new
            // list.
            cmbUserName.SelectedIndex = 0;
        }
        //---------------------------------------
        private bool isLog(string log)
        {
            // Returns true when there is no usable log (null, empty or "0"), and sbOk_Click treats
            // that as no data.
            if (string.IsNullOrEmpty(log) || log.Equals("0"))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        //---------------------------------
        private void sbOk_Click(object sender, EventArgs e) {
            // The button is disabled and the wait cursor shown until the end. The early return
            // below restores both.
            sbOk.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            string uid = string.Empty;
            string userName = string.Empty;
            string dept = string.Empty;
            DateTime date = (DateTime)deTime.EditValue;
            string dateS = date.ToString("yyyy-MM-dd");
            // In a user-info session the signed-in user's own log is queried, and dept stays
            // empty.
            if (UserInfo.IsUserInfo)
            {
                uid = UserInfo.Uid;
                userName = UserInfo.UserName;
            }
            else
            {
                if (cmbDiv.SelectedIndex == -1 || cmbUserName.SelectedIndex == -1)
                {
                    sbOk.Enabled = true;
                    this.Cursor = Cursors.Default;
                    return;
                }
                uid = ((ImageComboBoxItem)(cmbUserName.SelectedItem as ImageComboBoxItem)).Value.ToString();
                userName = (cmbUserName.SelectedItem as ImageComboBoxItem).Description.ToString();
                // The department name comes from AllPCInfo's per-user table, not from cmbDiv, so
                // it is filled even when "all departments" is chosen.
                dept = (AllPCInfo.GetInstance().UserInfo[uid] as SetUserInfo).DeptName;
            }
            //提示
            backImageWhite.Visible = false;
            // Unbinds the grid before the shared table's rows are cleared.
            gcSoftLog.DataSource = null;

            //每次都清空
            dtSoftLog.Rows.Clear();

            WorkStat wsData = new UserWorkStatData().InitWSData(uid, dateS);
            if (wsData == null || this.isLog(wsData.Log))
            {
                backImageWhite.Visible = true;
                backImageWhite.SetPicture(BackImage.NODATA);
                //放在最后
                backImageWhite.BringToFront();
            }
            else
            {
                int sumTime = 0;
                foreach (DictionaryEntry item in wsData.SoftTable)
                {
                    DataRow row = dtSoftLog.NewRow();
                    row["deptName"] = dept;
                    row["userName"] = userName;
                    row["threadName"] = item.Key;
                    row["threadDes"] = (item.Value as Soft).Des;
                    row["rateTmp"] = (item.Value as Soft).Run;
                    row["date"] = converTime(Convert.ToInt32(row["rateTmp"]));
                    //加入TD
                    dtSoftLog.Rows.Add(row);
                    // sumTime is the denominator for every row's share below.
                    sumTime += (item.Value as Soft).Run;
                }
                // With a zero total, rate is left as DBNull, so no division by zero occurs.
                if (sumTime != 0)
                {
                    foreach (DataRow row in dtSoftLog.Rows)
                    {
                        double rate = Convert.ToDouble(row["rateTmp"]) / sumTime;
                        // The share is scaled to fit ripbRate's Maximum of 1000. For example, runs
                        // of 300 and 100 give 300/400 = 0.75 → 750 and 0.25 → 250.
                        row["rate"] = Math.Round(rate, 3) * 1000;
                    }
                }
                DataView dv = dtSoftLog.DefaultView;
                dv.Sort = "rateTmp DESC";
                // ToTable returns a new table in DESC order of rateTmp, leaving dtSoftLog unsorted
                // for reuse.
                DataTable dtTemp = dv.ToTable();
                gcSoftLog.DataSource = dtTemp;
            }
            sbOk.Enabled = true;
            this.Cursor = Cursors.Default;
            sbOk.Focus();
        }
        //---------------------------------
        private string converTime(int time)
        {
            string str = string.Empty;
            string hour = string.Empty;
            string min = string.Empty;
            string sec = string.Empty;
            hour = string.Format("{0:00:}", time / (3600));     // 小时
            min = string.Format("{0:00:}", time % (3600) / 60); // 分钟
            sec = string.Format("{0:00}", time % 60);           // 秒种
            str = hour + min + sec;
            return str;
        }
        //---------------------------------------
        private void InvalidatedAgent(object sender, InvalidateEventArgs e)
        {
            Control ctrl = (Control)sender;
            // Reacts only to invalidation of this control itself, matched by name.
            if (ctrl.Name != null && ctrl.Name.Equals(this.Name))
            {
                if (ctrl.Parent != null)
                {
                    // A user-info session hides the department and user filter, the filter's grid
                    // columns and the group panel, then queries at once. This repeats on every
                    // invalidation while parented.
                    if (UserInfo.IsUserInfo)
                    {
                        // 当有用户信息时，应该不显示用户信息
                        pcHeader1.Visible = false;
                        gcDiv.Visible = false;
                        gcUName.Visible = false;
                        gvSoftLog.OptionsView.ShowGroupPanel = false;

                        sbOk_Click(null, null);
                    }
                    else
                    {
                        // Otherwise the combos are refilled from the XML on each such
                        // invalidation.
                        InitDetail();
                    }

                }
                else
                {
                    isEnter = true;
                }
            }
        }
        //--------------------------------------
        public override void Panel(PanelControl panel)
        {
            // Creates the overlay on the host panel handed in by the caller.
            backImageWhite = new BackImage(panel, BackImage.BackColorSetting.White);
            panel.Controls.Add(backImageWhite);
        }
        //---------------------------------------
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        //---------------------------------------
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SoftLogResult));
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.pnRoot = new System.Windows.Forms.Panel();
            this.pnHeader = new PanelControl();
            this.pcHeader2 = new PanelControl();
            this.lbcDate = new LabelControl();
            this.sbOk = new SimpleButton();
            this.deTime = new DateEdit();
            this.pcHeader1 = new PanelControl();
            this.lbcDiv = new LabelControl();
            this.cmbDiv = new ImageComboBoxEdit();
            this.lbcUserName = new LabelControl();
            this.cmbUserName = new ImageComboBoxEdit();
            this.gcSoftLog = new GridControl();
            this.gvSoftLog = new GridView();
            this.gcDiv = new GridColumn();
            this.gcUName = new GridColumn();
            this.gcThread = new GridColumn();
            this.gcDes = new GridColumn();
            this.gcTime = new GridColumn();
            this.gcRate = new GridColumn();
            this.ripbRate = new RepositoryItemProgressBar();
            this.pnRoot.SuspendLayout();
            ((ISupportInitialize)(this.pnHeader)).BeginInit();
            this.pnHeader.SuspendLayout();
            ((ISupportInitialize)(this.pcHeader2)).BeginInit();
            this.pcHeader2.SuspendLayout();
            ((ISupportInitialize)(this.deTime.Properties.CalendarTimeProperties)).BeginInit();
            ((ISupportInitialize)(this.deTime.Properties)).BeginInit();
            ((ISupportInitialize)(this.pcHeader1)).BeginInit();
            this.pcHeader1.SuspendLayout();
            ((ISupportInitialize)(this.cmbDiv.Properties)).BeginInit();
            ((ISupportInitialize)(this.cmbUserName.Properties)).BeginInit();
            ((ISupportInitialize)(this.gcSoftLog)).BeginInit();
            ((ISupportInitialize)(this.gvSoftLog)).BeginInit();
            ((ISupportInitialize)(this.ripbRate)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(61, 4);
            // 
            // pnRoot
            // 
            this.pnRoot.Controls.Add(this.pnHeader);
            this.pnRoot.Dock = DockStyle.Top;
            this.pnRoot.Location = new Point(0, 0);
            this.pnRoot.Name = "pnRoot";
            this.pnRoot.Size = new Size(789, 41);
            this.pnRoot.TabIndex = 1;
            // 
            // pnHeader
            // 
            this.pnHeader.Controls.Add(this.pcHeader2);
            this.pnHeader.Controls.Add(this.pcHeader1);
            this.pnHeader.Dock = DockStyle.Top;
            this.pnHeader.Location = new Point(0, 0);
            this.pnHeader.Name = "pnHeader";
            this.pnHeader.Size = new Size(789, 33);
            this.pnHeader.TabIndex = 0;
            // 
            // pcHeader2
            // 
            this.pcHeader2.BorderStyle = BorderStyles.NoBorder;
            this.pcHeader2.Controls.Add(this.lbcDate);
            this.pcHeader2.Controls.Add(this.sbOk);
            this.pcHeader2.Controls.Add(this.deTime);
            this.pcHeader2.Dock = DockStyle.Fill;
            this.pcHeader2.Location = new Point(361, 2);
            this.pcHeader2.Name = "pcHeader2";
            this.pcHeader2.Size = new Size(426, 29);
            this.pcHeader2.TabIndex = 9;
            // 
            // lbcDate
            // 
            this.lbcDate.Location = new Point(6, 8);
            this.lbcDate.Name = "lbcDate";
            this.lbcDate.Size = new Size(36, 14);
            this.lbcDate.TabIndex = 6;
            this.lbcDate.Text = "时间：";
            // 
            // sbOk
            // 
            this.sbOk.Image = ((Image)(resources.GetObject("sbOk.Image")));
            this.sbOk.Location = new Point(183, 4);
            this.sbOk.Margin = new Padding(3, 5, 3, 5);
            this.sbOk.Name = "sbOk";
            this.sbOk.RightToLeft = RightToLeft.Yes;
            this.sbOk.ShowFocusRectangle = DefaultBoolean.False;
            this.sbOk.Size = new Size(75, 21);
            this.sbOk.TabIndex = 4;
            this.sbOk.Text = "查  询";
            this.sbOk.Click += new EventHandler(this.sbOk_Click);
            // 
            // deTime
            // 
            this.deTime.EditValue = null;
            this.deTime.Location = new Point(48, 5);
            this.deTime.Name = "deTime";
            this.deTime.Properties.AllowNullInput = DefaultBoolean.False;
            this.deTime.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.deTime.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.deTime.Size = new Size(100, 20);
            this.deTime.TabIndex = 7;
            // 
            // pcHeader1
            // 
            this.pcHeader1.BorderStyle = BorderStyles.NoBorder;
            this.pcHeader1.Controls.Add(this.lbcDiv);
            this.pcHeader1.Controls.Add(this.cmbDiv);
            this.pcHeader1.Controls.Add(this.lbcUserName);
            this.pcHeader1.Controls.Add(this.cmbUserName);
            this.pcHeader1.Dock = DockStyle.Left;
            this.pcHeader1.Location = new Point(2, 2);
            this.pcHeader1.Name = "pcHeader1";
            this.pcHeader1.Size = new Size(359, 29);
            this.pcHeader1.TabIndex = 8;
            // 
            // lbcDiv
            // 
            this.lbcDiv.Location = new Point(15, 8);
            this.lbcDiv.Name = "lbcDiv";
            this.lbcDiv.Size = new Size(36, 14);
            this.lbcDiv.TabIndex = 0;
            this.lbcDiv.Text = "部门：";
            // 
            // cmbDiv
            // 
            this.cmbDiv.EditValue = "*";
            this.cmbDiv.Location = new Point(57, 5);
            this.cmbDiv.Name = "cmbDiv";
            this.cmbDiv.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.cmbDiv.Properties.Items.AddRange(new ImageComboBoxItem[] {
            new ImageComboBoxItem("所有部门", "*", -1)});
            this.cmbDiv.Size = new Size(100, 20);
            this.cmbDiv.TabIndex = 1;
            this.cmbDiv.SelectedIndexChanged += new EventHandler(this.cmbDiv_SelectedIndexChanged);
            // 
            // lbcUserName
            // 
            this.lbcUserName.Location = new Point(184, 8);
            this.lbcUserName.Name = "lbcUserName";
            this.lbcUserName.Size = new Size(48, 14);
            this.lbcUserName.TabIndex = 3;
            this.lbcUserName.Text = "用户名：";
            // 
            // cmbUserName
            // 
            this.cmbUserName.Location = new Point(238, 5);
            this.cmbUserName.Name = "cmbUserName";
            this.cmbUserName.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.cmbUserName.Size = new Size(100, 20);
            this.cmbUserName.TabIndex = 2;
            this.cmbUserName.Enter += new EventHandler(this.cmbUserName_Enter);
            // 
            // gcSoftLog
            // 
            this.gcSoftLog.Dock = DockStyle.Fill;
            this.gcSoftLog.Location = new Point(0, 41);
            this.gcSoftLog.MainView = this.gvSoftLog;
            this.gcSoftLog.Name = "gcSoftLog";
            this.gcSoftLog.RepositoryItems.AddRange(new RepositoryItem[] {
            this.ripbRate});
            this.gcSoftLog.RightToLeft = RightToLeft.No;
            this.gcSoftLog.ShowOnlyPredefinedDetails = true;
            this.gcSoftLog.Size = new Size(789, 438);
            this.gcSoftLog.TabIndex = 5;
            this.gcSoftLog.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSoftLog});
            // 
            // gvSoftLog
            // 
            this.gvSoftLog.Appearance.EvenRow.BackColor = Color.FromArgb(250, 250, 250);
            this.gvSoftLog.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvSoftLog.Appearance.HorzLine.BackColor = Color.FromArgb(237, 237, 237);
            this.gvSoftLog.Appearance.HorzLine.Options.UseBackColor = true;
            this.gvSoftLog.Columns.AddRange(new GridColumn[] {
            this.gcDiv,
            this.gcUName,
            this.gcThread,
            this.gcDes,
            this.gcTime,
            this.gcRate});
            this.gvSoftLog.GridControl = this.gcSoftLog;
            this.gvSoftLog.Name = "gvSoftLog";
            this.gvSoftLog.OptionsBehavior.Editable = false;
            this.gvSoftLog.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvSoftLog.OptionsView.EnableAppearanceEvenRow = true;
            this.gvSoftLog.OptionsView.ShowHorizontalLines = DefaultBoolean.True;
            this.gvSoftLog.OptionsView.ShowVerticalLines = DefaultBoolean.False;
            // 
            // gcDiv
            // 
            this.gcDiv.Caption = "部门";
            this.gcDiv.FieldName = "deptName";
            this.gcDiv.Name = "gcDiv";
            this.gcDiv.OptionsColumn.AllowShowHide = false;
            this.gcDiv.Visible = true;
            this.gcDiv.VisibleIndex = 0;
            this.gcDiv.Width = 66;
            // 
            // gcUName
            // 
            this.gcUName.Caption = "用户名";
            this.gcUName.FieldName = "userName";
            this.gcUName.Name = "gcUName";
            this.gcUName.OptionsColumn.AllowShowHide = false;
            this.gcUName.Visible = true;
            this.gcUName.VisibleIndex = 1;
            this.gcUName.Width = 86;
            // 
            // gcThread
            // 
            this.gcThread.Caption = "进程名";
            this.gcThread.FieldName = "threadName";
            this.gcThread.Name = "gcThread";
            this.gcThread.OptionsColumn.AllowShowHide = false;
            this.gcThread.Visible = true;
            this.gcThread.VisibleIndex = 2;
            this.gcThread.Width = 133;
            // 
            // gcDes
            // 
            this.gcDes.Caption = "描述";
            this.gcDes.FieldName = "threadDes";
            this.gcDes.Name = "gcDes";
            this.gcDes.OptionsColumn.AllowShowHide = false;
            this.gcDes.Visible = true;
            this.gcDes.VisibleIndex = 3;
            this.gcDes.Width = 250;
            // 
            // gcTime
            // 
            this.gcTime.Caption = "使用时间";
            this.gcTime.FieldName = "date";
            this.gcTime.Name = "gcTime";
            this.gcTime.OptionsColumn.AllowShowHide = false;
            this.gcTime.Visible = true;
            this.gcTime.VisibleIndex = 4;
            this.gcTime.Width = 89;
            // 
            // gcRate
            // 
            this.gcRate.Caption = "时间比";
            this.gcRate.ColumnEdit = this.ripbRate;
            this.gcRate.FieldName = "rate";
            this.gcRate.Name = "gcRate";
            this.gcRate.OptionsColumn.AllowShowHide = false;
            this.gcRate.Visible = true;
            this.gcRate.VisibleIndex = 5;
            this.gcRate.Width = 144;
            // 
            // ripbRate
            // 
            this.ripbRate.Maximum = 1000;
            this.ripbRate.Name = "ripbRate";
            // 
            // SoftLogResult
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.gcSoftLog);
            this.Controls.Add(this.pnRoot);
            this.Name = "SoftLogResult";
            this.Size = new Size(789, 479);
            this.Invalidated += new InvalidateEventHandler(this.InvalidatedAgent);
            this.pnRoot.ResumeLayout(false);
            ((ISupportInitialize)(this.pnHeader)).EndInit();
            this.pnHeader.ResumeLayout(false);
            ((ISupportInitialize)(this.pcHeader2)).EndInit();
            this.pcHeader2.ResumeLayout(false);
            this.pcHeader2.PerformLayout();
            ((ISupportInitialize)(this.deTime.Properties.CalendarTimeProperties)).EndInit();
            ((ISupportInitialize)(this.deTime.Properties)).EndInit();
            ((ISupportInitialize)(this.pcHeader1)).EndInit();
            this.pcHeader1.ResumeLayout(false);
            this.pcHeader1.PerformLayout();
            ((ISupportInitialize)(this.cmbDiv.Properties)).EndInit();
            ((ISupportInitialize)(this.cmbUserName.Properties)).EndInit();
            ((ISupportInitialize)(this.gcSoftLog)).EndInit();
            ((ISupportInitialize)(this.gvSoftLog)).EndInit();
            ((ISupportInitialize)(this.ripbRate)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
