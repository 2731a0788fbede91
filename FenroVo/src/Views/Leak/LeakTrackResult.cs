/*
 * Lists leak-tracking results in a read-only grid and opens the backed-up copy of a leaked file.
 * When the selector raises SbokEvent, usSelect_SbokEvent queries the results for a department,
 * user and date. It adds the derived columns rankDes, fileType, guidTmp and acc to each row, then
 * binds the table to gvLeaks. RowCellStyle colours the risk column from the hidden rank column. A
 * double-click downloads the row's backup into a per-user cache and opens it. The backImageWhite
 * overlay shows a prompt or no-data picture and must be created by PostOnShow or Panel before a
 * query runs.
 */
#region

using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;
using FenroVo.Models.Monitor;
using FenroVo.Views.CommonControls;
using FenroVo.Views.InfoCenter;
using FenroVo.Views.Others;
using NSEC.Controls;
using NSEC.Util;

#endregion

namespace FenroVo.Views.Leak
{
    public class LeakTrackResult : BaseModule
    {
        /// <summary>
        /// Overlay picture covering the grid; PostOnShow and Panel each replace it with a new
        /// instance.
        /// </summary>
        private BackImage backImageWhite;
        private IContainer components;
        private Panel pnRoot;
        private GridControl gcLeaks;
        private GridView gvLeaks;
        private GridColumn gcUName;
        private GridColumn gcTimestamp;
        private GridColumn gcDiv;
        private UserSelect usSelect;
        private GridColumn gcUid;
        private GridColumn gcFile;
        private GridColumn gcRank;
        private GridColumn gcDes;
        /// <summary>
        /// Hidden column bound to the raw numeric rank; gvLeaks_RowCellStyle reads it to pick a
        /// colour.
        /// </summary>
        private GridColumn gcRankTmp;
        private GridColumn gcGuid;
        private GridColumn gcFileType;
        /// <summary>
        /// Backup indicator column; riicbAcc maps acc 0 to image 0 of icAcc and acc 1 to no image
        /// (-1).
        /// </summary>
        private GridColumn gcAcc;
        private ImageCollection icAcc;
        private RepositoryItemImageComboBox riicbAcc;
        /// <summary>
        /// Hidden column holding guid plus file extension, used to build both the cache path and
        /// the server path.
        /// </summary>
        private GridColumn gcGuidTmp;
        private SplashScreenManager ssWait;
        private PanelControl pcDock;

        public LeakTrackResult()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Puts a new overlay with the prompt picture on the layout panel, visible only while the
        /// grid has no rows, as before the first query.
        /// </summary>
        public override void PostOnShow()
        {
            backImageWhite = new BackImage(WindowLayout.panel, BackImage.BackColorSetting.White);
            WindowLayout.panel.Controls.Add(backImageWhite);
            backImageWhite.SetPicture(BackImage.PROMPT);
            backImageWhite.BringToFront();
            if (gvLeaks.RowCount == 0)
            {
                backImageWhite.Visible = true;
            }
            else
            {
                backImageWhite.Visible = false;
            }
        }

        private void usSelect_SbokEvent(object sender, SbokArgs e)
        {
            // For a logged-in user the department and uid from the event are ignored in favour of
            // UserInfo.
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
            int selectDate = e.SelectDate;
            backImageWhite.Visible = false;
            // The grid is unbound before querying, so an empty result or a failure leaves it
            // empty.
            gcLeaks.DataSource = null;
            try
            {
                DataSet set = new MonitorResultData().LeakTrackResult(divId, uid, selectDate);
                // Only the first table is used; zero rows switch the overlay to the no-data
                // picture and leave the grid unbound.
                if (set.Tables[0].Rows.Count == 0)
                {
                    backImageWhite.Visible = true;
                    backImageWhite.SetPicture(BackImage.NODATA);
                    backImageWhite.BringToFront();
                }
                else
                {
                    Hashtable suffixTable = LeakTrackData.GetInstance().GetSuffixTable();
                    // These added columns are untyped apart from acc, which is int so it matches
                    // the riicbAcc item values.
                    set.Tables[0].Columns.Add("rankDes");
                    set.Tables[0].Columns.Add("fileType");
                    set.Tables[0].Columns.Add("guidTmp");
                    set.Tables[0].Columns.Add("acc", typeof(int));
                    foreach (DataRow row in set.Tables[0].Rows)
                    {
                        // Rank 1 gives 低 and 2 gives 中; any other value, including 0 or 3, gives
                        // 高.
                        if (Convert.ToInt32(row["rank"]) == 1)
                        {
                            row["rankDes"] = "低";
                        }
                        else if (Convert.ToInt32(row["rank"]) == 2)
                        {
                            row["rankDes"] = "中";
                        }
                        else
                        {
                            row["rankDes"] = "高";
                        }
                        string extension = string.Empty;
                        // LastIndexOf takes the last dot, so "report.v2.docx" yields ".docx" with
                        // the dot kept, and the lookup key becomes "*.docx".
                        int dotIndex = row["file"].ToString().LastIndexOf(".");
                        if (dotIndex == -1)
                        {
                            row["fileType"] = "其他类型";
                        }
                        else
                        {
                            extension = row["file"].ToString().Substring(dotIndex);
                            string key = string.Format("*{0}", extension);
                            // The Hashtable lookup is an exact string match, so "*.DOCX" does not
                            // find a "*.docx" key and falls to 其他类型.
                            if (suffixTable.Contains(key))
                            {
                                SuffixData data = suffixTable[key] as SuffixData;
                                row["fileType"] = data.Name;
                            }
                            else
                            {
                                row["fileType"] = "其他类型";
                            }
                        }
                        // A non-empty guid means a backup exists; acc 0 shows the attachment icon.
                        if (!string.IsNullOrEmpty(row["guid"].ToString()))
                        {
                            row["acc"] = 0;
                        }
                        else
                        {
                            row["acc"] = 1;
                        }
                        // For guid "abc" and file "x.pdf" this gives "abc.pdf"; a file without a
                        // dot gives "abc".
                        row["guidTmp"] = row["guid"] + extension;
                    }
                    gcLeaks.DataSource = set.Tables[0];
                }
            }
            catch (Exception)
            {
                XtraMessageBox.Show("读取数据库失败", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Reads the display text of the hidden rank column, not rankDes, so colours follow the
        /// same cases as the text: 1 green, 2 orange, anything else red.
        /// </summary>
        private void gvLeaks_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (e.Column.FieldName == "rankDes")
            {
                int rank = Convert.ToInt32(gvLeaks.GetRowCellDisplayText(e.RowHandle, gvLeaks.Columns["rank"]));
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
            // Only rows with a non-empty guid, the ones showing the attachment icon, react to a
            // double-click.
            if (gvLeaks.GetFocusedRowCellValue("guid") != null && !string.IsNullOrEmpty(gvLeaks.GetFocusedRowCellValue("guid").ToString()))
            {
                ssWait.ShowWaitForm();
                ssWait.SetWaitFormDescription("正在打开备份文件...");
                string uid = gvLeaks.GetFocusedRowCellValue("uid").ToString();
                string guidTmp = gvLeaks.GetFocusedRowCellValue("guidTmp").ToString();
                // The cache path is AppData\Evlebex\Nsec\Console\leakbackup\{uid}\{guidTmp}.
                // guidTmp keeps the leaked file's extension, so Process.Start opens the copy with
                // the program associated with that extension; a type that data\suffix.db does not
                // list (其他类型), such as a program, is only shown selected in its folder.
                string path = string.Format("{0}\\Evlebex\\Nsec\\Console\\leakbackup\\{1}\\{2}", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), uid, guidTmp);
                string directoryName = System.IO.Path.GetDirectoryName(path);
                // The per-uid cache folder is created first so the download has a place to write.
                if ((directoryName != null) && !Directory.Exists(directoryName))
                {
                    Directory.CreateDirectory(directoryName);
                }
                bool fileReady = true;
                // An existing local copy is reused without downloading, and fileReady stays true.
                if (!File.Exists(path))
                {
                    string localFile = string.Format("\\static\\data/leakbackup\\{0}\\{1}", uid, guidTmp);
                    // A false return means no usable local copy, which leads to the error box
                    // below.
                    fileReady = NSTP.TSDownloadFileToFile(localFile, path, new NSTP_PARA { resCompType = CompressionType.None });
                }
                // The wait form is closed before either opening the file or showing the error.
                ssWait.CloseWaitForm();
                if (fileReady)
                {
                    if ("其他类型".Equals(gvLeaks.GetFocusedRowCellValue("fileType")))
                    {
                        // The /select switch opens Explorer with the file highlighted instead of
                        // running it.
                        Process.Start("explorer.exe", string.Format("/select,\"{0}\"", path));
                    }
                    else
                    {
                        Process.Start(path);
                    }
                }
                else
                {
                    XtraMessageBox.Show("打开备份文件失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Runs on every invalidation of this control and acts only when the sender has this
        /// control's name and a parent, so the selector is set up again each time. A logged-in user
        /// loses the department and user columns, the group panel and the selector panel.
        /// </summary>
        private void InvalidatedAgent(object sender, InvalidateEventArgs e)
        {
            Control control = (Control)sender;
            if (((control.Name != null) && control.Name.Equals(Name)) && (control.Parent != null))
            {
                if (UserInfo.IsUserInfo)
                {
                    gcDiv.Visible = false;
                    gcUName.Visible = false;
                    gvLeaks.OptionsView.ShowGroupPanel = false;
                    pnRoot.Visible = false;
                    pcDock.Visible = false;
                    usSelect.InitView(1);
                }
                else
                {
                    usSelect.InitView(0);
                }
            }
        }

        /// <summary>
        /// Creates the overlay on the given panel without setting a picture or hiding it.
        /// </summary>
        public override void Panel(PanelControl panel)
        {
            backImageWhite = new BackImage(panel, BackImage.BackColorSetting.White);
            panel.Controls.Add(backImageWhite);
        }

        protected override void Dispose(bool disposing)
        {
            // components owns icAcc, so disposing it frees the image collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls are added with the Fill grid first, so the Top-docked pnRoot and then pcDock
        /// take their space before the grid fills the rest. Columns with no Visible setting (uid,
        /// rank, guid, guidTmp) stay hidden but remain readable by the handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LeakTrackResult));
            this.pnRoot = new System.Windows.Forms.Panel();
            this.usSelect = new FenroVo.Views.CommonControls.UserSelect();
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
            this.ssWait = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(FenroVo.Views.Others.ProgressForm), false, true, DevExpress.XtraSplashScreen.ParentType.Form);
            this.pcDock = new DevExpress.XtraEditors.PanelControl();
            this.pnRoot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcLeaks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLeaks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicbAcc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icAcc)).BeginInit();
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
            // gcLeaks
            // 
            this.gcLeaks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcLeaks.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gcLeaks.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gcLeaks.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gcLeaks.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gcLeaks.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gcLeaks.Location = new System.Drawing.Point(0, 49);
            this.gcLeaks.MainView = this.gvLeaks;
            this.gcLeaks.Name = "gcLeaks";
            this.gcLeaks.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                                                                                                             this.riicbAcc});
            this.gcLeaks.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gcLeaks.ShowOnlyPredefinedDetails = true;
            this.gcLeaks.Size = new System.Drawing.Size(789, 430);
            this.gcLeaks.TabIndex = 5;
            this.gcLeaks.UseEmbeddedNavigator = true;
            this.gcLeaks.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                                                                                                  this.gvLeaks});
            // 
            // gvLeaks
            // 
            this.gvLeaks.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.gvLeaks.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvLeaks.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(237, 237, 237);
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
            this.gcAcc.Width = 32;
            // 
            // riicbAcc
            // 
            this.riicbAcc.AutoHeight = false;
            this.riicbAcc.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                                                                                   new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph)});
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
            this.gcFile.Width = 250;
            // 
            // gcFileType
            // 
            this.gcFileType.Caption = "文件类型";
            this.gcFileType.FieldName = "fileType";
            this.gcFileType.Name = "gcFileType";
            this.gcFileType.OptionsColumn.AllowShowHide = false;
            this.gcFileType.Visible = true;
            this.gcFileType.VisibleIndex = 4;
            this.gcFileType.Width = 54;
            // 
            // gcRank
            // 
            this.gcRank.Caption = "风险评级";
            this.gcRank.FieldName = "rankDes";
            this.gcRank.Name = "gcRank";
            this.gcRank.OptionsColumn.AllowShowHide = false;
            this.gcRank.Visible = true;
            this.gcRank.VisibleIndex = 5;
            this.gcRank.Width = 44;
            // 
            // gcDes
            // 
            this.gcDes.Caption = "描述";
            this.gcDes.FieldName = "des";
            this.gcDes.Name = "gcDes";
            this.gcDes.OptionsColumn.AllowShowHide = false;
            this.gcDes.Visible = true;
            this.gcDes.VisibleIndex = 6;
            this.gcDes.Width = 163;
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
            this.gcTimestamp.Width = 108;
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
            // pcDock
            // 
            this.pcDock.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcDock.Dock = System.Windows.Forms.DockStyle.Top;
            this.pcDock.Location = new System.Drawing.Point(0, 41);
            this.pcDock.Name = "pcDock";
            this.pcDock.Size = new System.Drawing.Size(789, 8);
            this.pcDock.TabIndex = 7;
            // 
            // LeakTrackResult
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gcLeaks);
            this.Controls.Add(this.pcDock);
            this.Controls.Add(this.pnRoot);
            this.Name = "LeakTrackResult";
            this.Size = new System.Drawing.Size(789, 479);
            this.Invalidated += new System.Windows.Forms.InvalidateEventHandler(this.InvalidatedAgent);
            this.pnRoot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcLeaks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLeaks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicbAcc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icAcc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcDock)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
