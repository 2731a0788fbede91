/*
 * Queries leak-tracking records, shows them in a read-only grid and opens downloaded backup copies
 * of the files involved. When usSelect raises SbokEvent, the handler loads a table from
 * MonitorResultData, adds display columns (risk text, file type, backup flag, backup file name)
 * and binds it to the grid. RowCellStyle colours the risk column from the hidden raw rank. A
 * double-click downloads the focused row's backup through LeakTrackData and opens it. The
 * backImageWhite overlay, created by Panel or PostOnShow, covers the grid whenever it has no rows.
 */
using DevExpress.XtraSplashScreen;
using FenroVo.Models;
using EvleBex.NSec.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using System.Collections;

namespace FenroVo.Views
{
    public class LeakTrackResult : BaseModule
    {
        /// <summary>
        /// Overlay over the host panel showing the PROMPT picture before any query and NODATA after
        /// an empty one; whichever of Panel or PostOnShow runs last owns this field.
        /// </summary>
        BackImage backImageWhite;
        private IContainer components = null;
        private Panel pnRoot;
        private UserSelect usSelect;
        private DevExpress.XtraGrid.GridControl gcLeaks;
        private DevExpress.XtraGrid.Views.Grid.GridView gvLeaks;
        private DevExpress.XtraGrid.Columns.GridColumn gcUName;
        private DevExpress.XtraGrid.Columns.GridColumn gcTimestamp;
        private DevExpress.XtraGrid.Columns.GridColumn gcDiv;
        private DevExpress.XtraGrid.Columns.GridColumn gcUid;
        private DevExpress.XtraGrid.Columns.GridColumn gcFile;
        private DevExpress.XtraGrid.Columns.GridColumn gcRank;
        private DevExpress.XtraGrid.Columns.GridColumn gcDes;
        /// <summary>
        /// Hidden column bound to the raw numeric "rank", read back by gvLeaks_RowCellStyle to pick
        /// a colour.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gcRankTmp;
        private DevExpress.XtraGrid.Columns.GridColumn gcGuid;
        private DevExpress.XtraGrid.Columns.GridColumn gcFileType;
        private DevExpress.XtraGrid.Columns.GridColumn gcAcc;
        private DevExpress.Utils.ImageCollection icAcc;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox riicbAcc;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl lcNote;
        /// <summary>
        /// Hidden column holding guid plus file suffix, used as the backup file name on
        /// double-click.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gcGuidTmp;
        private SplashScreenManager ssWait;

        public LeakTrackResult()
        {
            InitializeComponent();
        }

        public override void PostOnShow()
        {
            backImageWhite = new BackImage(Controller.GetInstance().Panel, BackImage.BackColorSetting.White);
            Controller.GetInstance().Panel.Controls.Add(backImageWhite);
            this.backImageWhite.SetPicture(BackImage.PROMPT);
            this.backImageWhite.BringToFront();
            // Keeps already-loaded rows visible when the module is shown again, and prompts only
            // while the grid is empty.
            if (this.gvLeaks.RowCount == 0)
            {
                this.backImageWhite.Visible = true;
            }
            else
            {
                this.backImageWhite.Visible = false;
            }
        }

        private void usSelect_SbokEvent(object sender, SbokArgs e)
        {
            // With UserInfo.IsUserInfo the ids come from UserInfo and the selector's choice is
            // ignored; otherwise they come from the event args.
            string divId = string.Empty;
            string uid = string.Empty;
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
            int time = e.SelectDate;
            this.backImageWhite.Visible = false;
            // Unbinding first means that if the query throws, no rows from the previous query stay
            // on screen.
            this.gcLeaks.DataSource = null;
            try
            {
                DataSet ds = new MonitorResultData().LeakTrackResult(divId, uid, time);
                if (ds.Tables[0].Rows.Count == 0)
                {
                    this.backImageWhite.Visible = true;
                    this.backImageWhite.SetPicture(BackImage.NODATA);
                    this.backImageWhite.BringToFront();
                }
                else
                {
                    // Keys look like "*.ext"; each value is a SuffixData whose Name becomes the
                    // displayed file type.
                    Hashtable stable = MainWindow.suffixTable;
                    ds.Tables[0].Columns.Add("rankDes");
                    ds.Tables[0].Columns.Add("fileType");
                    ds.Tables[0].Columns.Add("guidTmp");
                    // Typed int so cell values compare equal to riicbAcc's int item values 0 and
                    // 1; an untyped DataColumn would hold strings that match neither.
                    ds.Tables[0].Columns.Add("acc", typeof(int));
                    string suffix;
                    int index;
                    string key;
                    SuffixData sd;
                    foreach (DataRow item in ds.Tables[0].Rows)
                    {
                        // 1 maps to low and 2 to medium; any other rank, including 0 or 3, falls
                        // through to high.
                        if (Convert.ToInt32(item["rank"]) == 1)
                        {
                            item["rankDes"] = "低";
                        }
                        else if (Convert.ToInt32(item["rank"]) == 2)
                        {
                            item["rankDes"] = "中";
                        }
                        else
                        {
                            item["rankDes"] = "高";
                        }
                        suffix = string.Empty;
                        // LastIndexOf takes only the final extension, e.g. "a.tar.gz" gives ".gz"
                        // and key "*.gz"; "README" gives -1 and the type "other".
                        index = item["file"].ToString().LastIndexOf(".");
                        if (index == -1)
                        {
                            item["fileType"] = "其他类型";
                        }
                        else
                        {
                            suffix = item["file"].ToString().Substring(index);
                            key = string.Format("*{0}", suffix);
                            if (stable.Contains(key))
                            {
                                sd = stable[key] as SuffixData;
                                item["fileType"] = sd.Name;
                            }
                            else
                            {
                                item["fileType"] = "其他类型";
                            }
                        }
                        // Only rows with a guid have a backup; acc 0 shows the attachment icon and
                        // 1 shows no image, per riicbAcc's items.
                        if (!string.IsNullOrEmpty(item["guid"].ToString()))
                        {
                            item["acc"] = 0;
                        }
                        else
                        {
                            item["acc"] = 1;
                        }
                        // The suffix is empty when the file has no dot, so guidTmp is then just
                        // the guid, e.g. guid "g1" and "x.pdf" give "g1.pdf".
                        item["guidTmp"] = item["guid"] + suffix;
                    }
                    this.gcLeaks.DataSource = ds.Tables[0];
                }
            }
            catch (Exception)
            {
                // Any failure in the query or the row processing ends here with a generic
                // database-read error.
                DevExpress.XtraEditors.XtraMessageBox.Show("读取数据库失败", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void gvLeaks_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            if (e.Column.FieldName == "rankDes")
            {
                // Reads the hidden rank column's display text, e.g. "2" gives orange, matching the
                // medium label set at load time.
                int rank = Convert.ToInt32(this.gvLeaks.GetRowCellDisplayText(e.RowHandle, this.gvLeaks.Columns["rank"]));
                if (rank == 1)
                {
                    e.Appearance.ForeColor = Color.Green;
                }
                else if (rank == 2)
                {
                    e.Appearance.ForeColor = Color.Orange;
                }
                else
                {
                    e.Appearance.ForeColor = Color.Red;
                }
            }
        }

        private void gvLeaks_DoubleClick(object sender, EventArgs e)
        {
            // Rows without a guid have no backup, so the double-click does nothing.
            if (this.gvLeaks.GetFocusedRowCellValue("guid") == null || string.IsNullOrEmpty(this.gvLeaks.GetFocusedRowCellValue("guid").ToString()))
            {
                return;
            }
            ssWait.ShowWaitForm();
            ssWait.SetWaitFormDescription("正在备份...");
            string uid = this.gvLeaks.GetFocusedRowCellValue("uid").ToString();
            string guid = this.gvLeaks.GetFocusedRowCellValue("guidTmp").ToString();
            string httpUrl = EvleBex.NSec.Core.Util.GetHttpUrl();
            // For uid "u7" and guidTmp "g1.pdf" this gives
            // "<httpUrl>/static/data/leakbackup/u7/g1.pdf"; the local path below mirrors the same
            // uid\guidTmp layout under the roaming application-data folder.
            string url = string.Format("{0}/static/data/leakbackup/{1}/{2}", httpUrl, uid, guid);
            string savePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + string.Format("\\Evlebex\\Nsec\\Console\\leakbackup\\{0}\\{1}", uid, guid);
            bool isOk = new FenroVo.Models.LeakTrackData().GetLeakbackup(url, savePath);
            ssWait.CloseWaitForm();
            if (isOk)
            {
                // Unrecognised types are only highlighted in Explorer via /select; recognised ones
                // are opened with the shell's associated program.
                if ("其他类型".Equals(this.gvLeaks.GetFocusedRowCellValue("fileType")))
                {
                    Process.Start("explorer.exe", string.Format("/select,\"{0}\"", savePath));
                }
                else
                {
                    Process.Start(savePath);
                }
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("打开备份文件失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Handles this control's own Invalidated event, so it runs on every invalidation once the
        /// control has a parent, reapplying the column and selector setup each time.
        /// </summary>
        private void InvalidatedAgent(object sender, InvalidateEventArgs e)
        {
            Control c = (Control)sender;
            if (c.Name != null && c.Name.Equals(this.Name))
            {
                if (c.Parent != null)
                {
                    // In the IsUserInfo case the department and user-name columns and the group
                    // panel are hidden, and the selector is set up with mode 1 instead of 0.
                    if (UserInfo.IsUserInfo)
                    {
                        this.gcDiv.Visible = false;
                        this.gcUName.Visible = false;
                        this.gvLeaks.OptionsView.ShowGroupPanel = false;
                        this.usSelect.InitView(1);
                    }
                    else
                    {
                        this.usSelect.InitView(0);
                    }
                }
            }
        }

        public override void Panel(DevExpress.XtraEditors.PanelControl panel)
        {
            // PostOnShow later creates its own overlay on Controller's panel and overwrites this
            // field.
            backImageWhite = new BackImage(panel, BackImage.BackColorSetting.White);
            panel.Controls.Add(backImageWhite);
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，则为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components owns icAcc, which was created with this container.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LeakTrackResult));
            this.pnRoot = new System.Windows.Forms.Panel();
            this.usSelect = new FenroVo.Views.UserSelect();
            this.gcLeaks = new DevExpress.XtraGrid.GridControl();
            this.gvLeaks = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcDiv = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcUName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAcc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riicbAcc = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.icAcc = new DevExpress.Utils.ImageCollection(this.components);
            this.gcFile = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcFileType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcRank = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTimestamp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcUid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcRankTmp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcGuid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcGuidTmp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lcNote = new DevExpress.XtraEditors.LabelControl();
            this.ssWait = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(ProgressForm), false, true, DevExpress.XtraSplashScreen.ParentType.UserControl);
            this.pnRoot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcLeaks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLeaks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicbAcc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icAcc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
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
            this.usSelect.Size = new System.Drawing.Size(789, 33);
            this.usSelect.TabIndex = 0;
            this.usSelect.ZoomFactor = 1F;
            this.usSelect.SbokEvent += new FenroVo.Views.UserSelect.SbokEventHandler(this.usSelect_SbokEvent);
            // 
            // gcLeaks
            // 
            this.gcLeaks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcLeaks.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gcLeaks.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gcLeaks.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gcLeaks.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gcLeaks.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gcLeaks.Location = new System.Drawing.Point(0, 41);
            this.gcLeaks.MainView = this.gvLeaks;
            this.gcLeaks.Name = "gcLeaks";
            this.gcLeaks.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riicbAcc});
            this.gcLeaks.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gcLeaks.ShowOnlyPredefinedDetails = true;
            this.gcLeaks.Size = new System.Drawing.Size(789, 408);
            this.gcLeaks.TabIndex = 5;
            this.gcLeaks.UseEmbeddedNavigator = true;
            this.gcLeaks.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvLeaks});
            // 
            // gvLeaks
            // 
            this.gvLeaks.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.gvLeaks.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvLeaks.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.gvLeaks.Appearance.HorzLine.Options.UseBackColor = true;
            this.gvLeaks.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcDiv,
            this.gcUName,
            this.gcAcc,
            this.gcFile,
            this.gcFileType,
            this.gcRank,
            this.gcDes,
            this.gcTimestamp,
            this.gcUid,
            this.gcRankTmp,
            this.gcGuid,
            this.gcGuidTmp});
            this.gvLeaks.GridControl = this.gcLeaks;
            this.gvLeaks.Name = "gvLeaks";
            this.gvLeaks.OptionsBehavior.Editable = false;
            this.gvLeaks.OptionsBehavior.ReadOnly = true;
            this.gvLeaks.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvLeaks.OptionsView.EnableAppearanceEvenRow = true;
            this.gvLeaks.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvLeaks.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gvLeaks.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gvLeaks_RowCellStyle);
            this.gvLeaks.DoubleClick += new System.EventHandler(this.gvLeaks_DoubleClick);
            // 
            // gcDiv
            // 
            this.gcDiv.Caption = "部门";
            this.gcDiv.FieldName = "dept_name";
            this.gcDiv.Name = "gcDiv";
            this.gcDiv.OptionsColumn.AllowShowHide = false;
            this.gcDiv.Visible = true;
            this.gcDiv.VisibleIndex = 0;
            this.gcDiv.Width = 60;
            // 
            // gcUName
            // 
            this.gcUName.Caption = "用户名";
            this.gcUName.FieldName = "user_name";
            this.gcUName.Name = "gcUName";
            this.gcUName.OptionsColumn.AllowShowHide = false;
            this.gcUName.Visible = true;
            this.gcUName.VisibleIndex = 1;
            this.gcUName.Width = 60;
            // 
            // gcAcc
            // 
            this.gcAcc.Caption = "备份";
            this.gcAcc.ColumnEdit = this.riicbAcc;
            this.gcAcc.FieldName = "acc";
            this.gcAcc.ImageIndex = 0;
            this.gcAcc.Name = "gcAcc";
            this.gcAcc.OptionsColumn.AllowShowHide = false;
            this.gcAcc.OptionsColumn.AllowSize = false;
            this.gcAcc.OptionsColumn.FixedWidth = true;
            this.gcAcc.Visible = true;
            this.gcAcc.VisibleIndex = 2;
            this.gcAcc.Width = 31;
            // 
            // riicbAcc
            // 
            this.riicbAcc.AutoHeight = false;
            this.riicbAcc.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riicbAcc.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.riicbAcc.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Acc", 0, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Emp", 1, -1)});
            this.riicbAcc.Name = "riicbAcc";
            this.riicbAcc.SmallImages = this.icAcc;
            // 
            // icAcc
            // 
            this.icAcc.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("icAcc.ImageStream")));
            this.icAcc.InsertGalleryImage("attachment_16x16.png", "images/mail/attachment_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/mail/attachment_16x16.png"), 0);
            this.icAcc.Images.SetKeyName(0, "attachment_16x16.png");
            // 
            // gcFile
            // 
            this.gcFile.Caption = "相关文件";
            this.gcFile.FieldName = "file";
            this.gcFile.Name = "gcFile";
            this.gcFile.OptionsColumn.AllowShowHide = false;
            this.gcFile.Visible = true;
            this.gcFile.VisibleIndex = 3;
            this.gcFile.Width = 248;
            // 
            // gcFileType
            // 
            this.gcFileType.Caption = "文件类型";
            this.gcFileType.FieldName = "fileType";
            this.gcFileType.Name = "gcFileType";
            this.gcFileType.OptionsColumn.AllowShowHide = false;
            this.gcFileType.Visible = true;
            this.gcFileType.VisibleIndex = 4;
            this.gcFileType.Width = 55;
            // 
            // gcRank
            // 
            this.gcRank.Caption = "风险评级";
            this.gcRank.FieldName = "rankDes";
            this.gcRank.Name = "gcRank";
            this.gcRank.OptionsColumn.AllowShowHide = false;
            this.gcRank.Visible = true;
            this.gcRank.VisibleIndex = 5;
            this.gcRank.Width = 45;
            // 
            // gcDes
            // 
            this.gcDes.Caption = "描述";
            this.gcDes.FieldName = "des";
            this.gcDes.Name = "gcDes";
            this.gcDes.OptionsColumn.AllowShowHide = false;
            this.gcDes.Visible = true;
            this.gcDes.VisibleIndex = 6;
            this.gcDes.Width = 162;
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
            this.gcTimestamp.VisibleIndex = 7;
            this.gcTimestamp.Width = 100;
            // 
            // gcUid
            // 
            this.gcUid.Caption = "uid";
            this.gcUid.FieldName = "uid";
            this.gcUid.Name = "gcUid";
            this.gcUid.OptionsColumn.AllowShowHide = false;
            // 
            // gcRankTmp
            // 
            this.gcRankTmp.Caption = "gridColumn1";
            this.gcRankTmp.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcRankTmp.FieldName = "rank";
            this.gcRankTmp.Name = "gcRankTmp";
            this.gcRankTmp.OptionsColumn.AllowShowHide = false;
            // 
            // gcGuid
            // 
            this.gcGuid.Caption = "gcGuid";
            this.gcGuid.FieldName = "guid";
            this.gcGuid.Name = "gcGuid";
            this.gcGuid.OptionsColumn.AllowShowHide = false;
            // 
            // gcGuidTmp
            // 
            this.gcGuidTmp.Caption = "guid";
            this.gcGuidTmp.FieldName = "guidTmp";
            this.gcGuidTmp.Name = "gcGuidTmp";
            this.gcGuidTmp.OptionsColumn.AllowShowHide = false;
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.lcNote);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 449);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(789, 30);
            this.panelControl1.TabIndex = 6;
            // 
            // lcNote
            // 
            this.lcNote.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lcNote.Location = new System.Drawing.Point(3, 9);
            this.lcNote.Name = "lcNote";
            this.lcNote.Size = new System.Drawing.Size(113, 17);
            this.lcNote.TabIndex = 0;
            this.lcNote.Text = "*双击查看已备份文件";
            // 
            // LeakTrackResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcLeaks);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.pnRoot);
            this.Name = "LeakTrackResult";
            this.Size = new System.Drawing.Size(789, 479);
            this.Invalidated += new System.Windows.Forms.InvalidateEventHandler(this.InvalidatedAgent);
            this.pnRoot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcLeaks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLeaks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicbAcc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icAcc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
