/*
 * Shows a grid of software entries, each with category, name and display keyword plus id, sig and
 * softtype columns, all held in softsitTable. The table is filled from AppBanData.DrawAppList the
 * first time the control is invalidated while it has a parent. Rows are added through the
 * AppLibAdd dialog and removed from the selected grid rows. When the control is invalidated with
 * no parent, a background worker turns the table's rows into SoftInfoItem objects and passes them
 * to AppBanData.CreateXmlFile, retrying until that succeeds. The grid and the worker both read
 * softsitTable, which initLocalWebsite replaces once.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using NSEC.Controls;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;

using FenroVo.Models.ViewModels;
using NSEC.Core.Models.DesktopManagement;
using System.Collections.Generic;
using System.Threading;
using DevExpress.XtraGrid.Views.Grid;


namespace FenroVo.Views.SystemView
{
    public partial class AppLib : BaseModule
    {
        /// <summary>
        /// Backing store bound to gcSoftLib. It starts with the six columns added by initWebType
        /// and is swapped for a copy of the loaded list in initLocalWebsite, so the grid is rebound
        /// there.
        /// </summary>
        DataTable softsitTable = new DataTable();
        /// <summary>
        /// Set on the first Invalidated with a parent, so the list is loaded only once per
        /// instance.
        /// </summary>
        private bool appsLoaded;

        public AppLib()
        {
            InitializeComponent();

            // Must run after InitializeComponent, because it changes the designer-created grid and
            // delete button.
            initWebType();
        }

        private void initWebType()
        {
            // Delete stays off until SelectionAgent sees a selected row. The grid starts unbound
            // and read-only.
            sbDelete.Enabled = false;
            this.gcSoftLib.DataSource = null;
            this.gvSoftLib.OptionsBehavior.Editable = false;
            softsitTable.Columns.Add("cat");
            softsitTable.Columns.Add("name");
            softsitTable.Columns.Add("keyword");
            softsitTable.Columns.Add("id");
            softsitTable.Columns.Add("sig");
            softsitTable.Columns.Add("softtype");
        }

        private void initLocalWebsite()
        {
            // The loaded table is copied and then disposed by the using block, so softsitTable
            // holds the copy.
            using (DataTable websiteTable = DrawAppList())
            {
                if (websiteTable != null)
                {
                    softsitTable = websiteTable.Copy();
                }
            }

            this.gcSoftLib.DataSource = softsitTable;
        }

        /// <summary>
        /// 软件库列表（AppBanData.DrawAppList 的各项）
        /// </summary>
        private static DataTable DrawAppList()
        {
            // Columns are added in the same order as the Rows.Add values below, which fill them by
            // position.
            DataTable table = new DataTable();
            foreach (string column in new[] { "cat", "name", "keyword", "id", "sig", "softtype" })
            {
                table.Columns.Add(column);
            }
            foreach (SoftInfoItem item in AppBanData.DrawAppList())
            {
                table.Rows.Add(item.Cat, item.Name, item.Keyword, item.ID, item.Sig, item.Softtype);
            }
            return table;
        }

        /// <summary>
        /// 生成并上传软件库（AppBanData.CreateXmlFile）：0 成功，1 失败
        /// </summary>
        private static int CreateXmlFile(DataTable table)
        {
            List<SoftInfoItem> apps = new List<SoftInfoItem>();
            foreach (DataRow row in table.Rows)
            {
                apps.Add(new SoftInfoItem { Cat = row["cat"].ToString(), ID = row["id"].ToString(), Name = row["name"].ToString(), Sig = row["sig"].ToString(), Softtype = row["softtype"].ToString() });
            }
            // Maps the bool result to the 0/1 code that bwAppsite_DoWork retries on.
            return AppBanData.CreateXmlFile(apps) ? 0 : 1;
        }

        private void ceEditable_CheckedChanged(object sender, EventArgs e)
        {
            // Grid cells become editable only while the box is checked.
            if (this.ceEditable.Checked)
            {
                this.gvSoftLib.OptionsBehavior.Editable = true;
            }
            else
            {
                this.gvSoftLib.OptionsBehavior.Editable = false;
            }
        }

        private void sbNew_Click(object sender, EventArgs e)
        {
            //添加一条数据				
            Wizards.AppBan.AppLibAdd appLibAdd = new Wizards.AppBan.AppLibAdd();
            // afterSaveAgent appends the new row when the dialog raises AfterSaveEvent.
            appLibAdd.AfterSaveEvent += new FenroVo.Views.Wizards.AppBan.AfterSaveEventHandler(afterSaveAgent);
            appLibAdd.ShowDialog();
            appLibAdd.Dispose();
            GC.SuppressFinalize(this);
        }

        private void afterSaveAgent(string type, string name, int softtype, string keyword)
        {
            // Builds a random 8-digit hex id. Nothing here checks it against ids already in the
            // table.
            string id = getRadId();
            DataRow row = softsitTable.NewRow();
            row["cat"] = type;
            row["name"] = name;
            row["id"] = id;
            row["sig"] = keyword;
            row["softtype"] = softtype;
            // sig keeps the raw keyword, while keyword gets a label chosen by softtype. For
            // example, softtype 2 with "abc" gives keyword "MD5：abc" and sig "abc". A softtype
            // outside 0–2 leaves keyword unset.
            switch (softtype)
            {
                case 0:
                    row["keyword"] = "进程名：" + keyword;
                    break;
                case 1:
                    row["keyword"] = "窗口名：" + keyword;
                    break;
                case 2:
                    row["keyword"] = "MD5：" + keyword;
                    break;
            }
           
            //添加行
            softsitTable.Rows.Add(row);
        }

        private string getRadId()
        {
            long state = DateTime.Now.Ticks;
            // The seed folds the 64-bit tick count into 32 bits by OR-ing its low and high halves.
            Random rd = new Random((Int32)(state & 0xFFFFFFFF) | (Int32)(state >> 32));
            int num = rd.Next(0, int.MaxValue);
            // Next(0, int.MaxValue) yields 0 to 2147483646, so X8 gives eight uppercase hex digits
            // with the first in 0–7. For example, 255 becomes "000000FF".
            return string.Format("{0:X8}", num);
        }

        private void SelectionAgent(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // Delete is enabled only while at least one row is selected.
            if (this.gvSoftLib.SelectedRowsCount == 0)
            {
                sbDelete.Enabled = false;
                return;
            }

            sbDelete.Enabled = true;
        }

        private void sbDelete_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("选中的软件信息将被删除，您确定要继续？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }

          
                // Walks row handles from last to first, so deleting one row does not shift the
                // handles still to be checked.
                for (int i = this.gvSoftLib.DataRowCount - 1; i >= 0; i--)
                {
                    if (this.gvSoftLib.IsRowSelected(i))
                    {
                        this.gvSoftLib.DeleteRow(i);
                    }
                }           
           
        }

        private void bwAppsite_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            while (true)
            {
                // Runs on the worker thread. A failed upload (1) is retried every 5 seconds with
                // no limit on attempts.
                int result = CreateXmlFile(softsitTable);
                if (result != 1)
                {
                    break;
                }
                Thread.Sleep(5000);
            }

            // Cancellation is read only after the loop has ended.
            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
        }

        private void bwAppsite_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // An exception from DoWork is only logged to an attached debugger.
                System.Diagnostics.Debugger.Log(0, null, "AppsiteLib backgroundWorker error=" + e.Error.Message);
            }

            // Runs whether or not DoWork failed. The designer sets WorkerSupportsCancellation, so
            // this cancels and disposes bwAppsite.
            DisposeWorker();
        }

        private void InvalidatedAgent(object sender, InvalidateEventArgs e)
        {
            Control control = (Control)sender;
            // A page with no parent has been taken off screen, so the list is written out;
            // otherwise the first time it is loaded into softsitTable.
            if (control.Parent == null)
            {
                InitWorker();
                return;
            }

            if (!appsLoaded)
            {
                appsLoaded = true;
                initLocalWebsite();
            }
        }

        private void DisposeWorker()
        {
            if (bwAppsite.WorkerSupportsCancellation)
            {
                bwAppsite.CancelAsync();
                bwAppsite.Dispose();
            }
        }

        private void InitWorker()
        {
            // A write still in progress is not restarted. The next one waits for a later
            // Invalidated without a parent.
            if (!bwAppsite.IsBusy)
            {
                bwAppsite.RunWorkerAsync();
            }
        }
    }
}
