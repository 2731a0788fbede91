/*
 * Manages a grid of websites, each with a type, name, keyword and id, held in one DataTable. The
 * constructor fixes the table's columns and makes the grid read-only. Invalidation drives the
 * rest: with no parent yet, it starts a background worker that rewrites an XML file from the table
 * every five seconds. Once there is a parent, the first invalidation loads the site types and the
 * stored list. The add dialog appends rows, the delete button removes checked rows, and the
 * edit-mode checkbox switches grid editing.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data;
using NSEC.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using FenroVo.Models;
using FenroVo.Models.ViewModels;

namespace FenroVo.Views.Net
{
    /// <summary>
    /// 网站库管理
    /// </summary>
    public partial class WebLib : BaseModule
    {
        /// <summary>
        /// Source for the grid and for the worker's XML output; initLocalWebsite may replace it
        /// with a loaded copy.
        /// </summary>
        private DataTable websitTable = new DataTable();
        /// <summary>
        /// Set before loading so that later invalidations skip the reload.
        /// </summary>
        private bool websiteLoaded;
        private WebsiteLibAdd websiteLib;

        public WebLib()
        {
            // Must run first, since initWebType uses the designer-created button and grid.
            InitializeComponent();
            initWebType();
        }

        #region "初始化"
        /// <summary>
        /// 初始化网站类型
        /// </summary>
        private void initWebType()
        {
            this.sbDelete.Enabled = false;
            this.gcWebLib.DataSource = null;
            this.gvWebLib.OptionsBehavior.Editable = false;
            // These four columns are the table's shape until a loaded list replaces it.
            this.websitTable.Columns.Add("type");
            this.websitTable.Columns.Add("name");
            this.websitTable.Columns.Add("keyword");
            this.websitTable.Columns.Add("id");
        }

        private void initLocalWebsite()
        {
            // The type editor is replaced only when type data comes back; otherwise the designer's
            // empty combo box stays on the column.
            DataTable dtType = new WebsiteLibData().GetWebTypeData();
            RepositoryItemComboBox riComboBox = new RepositoryItemComboBox();
            riComboBox.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            if (dtType != null)
            {
                foreach (DataRow dr in dtType.Rows)
                {
                    // Only the first column of each type row becomes a choice.
                    riComboBox.Items.Add(dr[0]);
                }
                this.gcWebLib.RepositoryItems.Add(riComboBox);
                this.gvWebLib.Columns["type"].ColumnEdit = riComboBox;
            }
            using (DataTable dt = new WebsiteLibData().DrawselfwebsList())
            {
                // Copy gives the grid a table that does not depend on dt, which the using block
                // disposes; on null the empty four-column table is kept.
                if (dt != null) { websitTable = dt.Copy(); }
            }
            this.gcWebLib.DataSource = this.websitTable;
        }
        #endregion

        #region "事件"
        /// <summary>
        /// 表格是否可以编辑
        /// </summary>
        private void ceEditable_CheckedChanged(object sender, EventArgs e)
        {
            // Editing starts off, because initWebType sets Editable to false.
            if (this.ceEditable.Checked)
            {
                this.gvWebLib.OptionsBehavior.Editable = true;
            }
            else
            {
                this.gvWebLib.OptionsBehavior.Editable = false;
            }
        }
        /// <summary>
        /// 新建网站
        /// </summary>
        private void sbNew_Click(object sender, EventArgs e)
        {
            this.websiteLib = new WebsiteLibAdd();
            // The dialog reports saved values through this handler while ShowDialog blocks.
            this.websiteLib.AfterSaveEvent += new AfterSaveEventHandler(afterSaveAgent);

            websiteLib.ShowDialog();
            websiteLib.Dispose();
            GC.SuppressFinalize(this);
        }

        private void afterSaveAgent(string type, string name, string keyword)
        {
            // The new row gets a generated id; no check is made against ids already in the table.
            string webId = getRadId();
            DataRow dr = this.websitTable.NewRow();
            dr["type"] = type;
            dr["name"] = name;
            dr["keyword"] = keyword;
            dr["id"] = webId;
            this.websitTable.Rows.Add(dr);
        }

        /// <summary>
        /// 随机生成Id
        /// </summary>
        /// <returns></returns>
        private string getRadId()
        {
            long tick = DateTime.Now.Ticks;
            // The seed ORs the low and high 32 bits of the tick count.
            Random ran = new Random(unchecked((int)((long)tick & 0xffffffffL)) | (int)(tick >> 32));
            int tmpId = ran.Next(0, int.MaxValue);
            // Next never returns a negative number, so this is always eight uppercase hex digits;
            // for example, 255 gives "000000FF".
            string strId = string.Format("{0:X8}", tmpId);
            return strId;
        }
        /// <summary>
        /// 删除
        /// </summary>
        private void sbDelete_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("确定要删除选中的网站信息？",
                "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            { return; }
            // Rows are walked from the end so that each deletion does not shift the handles of
            // rows still to be checked.
            for (int i = this.gvWebLib.DataRowCount - 1; i >= 0; i--)
            {
                if (this.gvWebLib.IsRowSelected(i))
                {
                    this.gvWebLib.DeleteRow(i);
                }
            }
        }
        /// <summary>
        /// 行选择
        /// </summary>
        private void SelectionAgent(object sender, SelectionChangedEventArgs e)
        {
                // Delete is enabled only while at least one row is checked.
                if (gvWebLib.SelectedRowsCount == 0)
                {
                    this.sbDelete.Enabled = false;
                }
                else
                {
                    this.sbDelete.Enabled = true;
                }            
        }
        #region "生成Xml"
        /// <summary>
        /// 定义Worker处理动作
        /// </summary>
        private void bwWebsite_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            // XML is rewritten every five seconds for as long as CreateXmlFile returns 1. Any
            // other result ends the loop.
            do
            {
                int createResult = new WebsiteLibData().CreateXmlFile(websitTable);
                if (createResult != 1) { break; }
                System.Threading.Thread.Sleep(5000);

            } while (true);
            // Cancellation is read only once the loop has ended.
            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Worker动作完成
        /// </summary>
        private void bwWebsite_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // Errors are only logged to an attached debugger; the worker is disposed either
                // way.
                System.Diagnostics.Debugger.Log(0, null, "WebsiteLib backgroundWorker error=" + e.Error.Message);
            }
            DisposeWorker();
        }

        /// <summary>
        /// 当视图被定义为无效时。此处可用做子窗体show时执行某些操作的钩子函数
        /// </summary>
        private void InvalidatedAgent(object sender, InvalidateEventArgs e)
        {
            Control control = (Control)sender;
            // The first invalidation after the control has a parent loads the list and binds the
            // grid.
            if (control.Parent == null)  //只第一次show时触发
            {
                // InitWorker checks IsBusy, so repeated invalidations do not start a second run.
                InitWorker();
                return;
            }
            if (!websiteLoaded)
            {
                websiteLoaded = true;
                initLocalWebsite();
            }
        }
        /// <summary>
        /// 释放资源
        /// </summary>
        private void DisposeWorker()
        {
            if (this.bwWebsite.WorkerSupportsCancellation)
            {
                // CancelAsync only sets CancellationPending. DoWork reads that flag just once,
                // after its loop.
                this.bwWebsite.CancelAsync();
                this.bwWebsite.Dispose();
            }
        }
        /// <summary>
        /// 启动worker
        /// </summary>
        private void InitWorker()
        {
            if (!this.bwWebsite.IsBusy)
            {
                this.bwWebsite.RunWorkerAsync();
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Signature matches afterSaveAgent, the handler given to WebsiteLibAdd.AfterSaveEvent.
        /// </summary>
        public delegate void AfterSaveEventHandler(string type, string name, string keyword);
    }
}
