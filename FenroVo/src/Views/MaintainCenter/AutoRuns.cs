/*
 * Lists the autorun entries for the uid given to ShowDetail and lets the user delete one.
 * ShowDetail stores uid and loads the grid, and each deletion reloads it from that same uid. The
 * delete button and the right-click menu item both call DeleteAutoRuns.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using FenroVo.Models;
using NSEC.Controls;
using EvleBex.NSec.Core.Models.MaintainCenter;
using System;
using System.Windows.Forms;

namespace FenroVo.Views.MaintainCenter
{
    public partial class AutoRuns : BaseModule
    {
        /// <summary>
        /// Empty until ShowDetail sets it; loading and deleting both build their core Autoruns
        /// object from it.
        /// </summary>
        private string uid = "";

        public AutoRuns()
        {
            this.InitializeComponent();
        }

        public void ShowDetail(string uid)
        {
            this.uid = uid;
            this.ShowAutoruns();
        }

        private void ShowAutoruns()
        {
            EvleBex.NSec.Core.Models.MaintainCenter.Autoruns autoruns = new EvleBex.NSec.Core.Models.MaintainCenter.Autoruns(this.uid);
            string autoruns2;
            // One output string comes back, which FenroVo.Models.AutoRuns.GetAutoRuns turns into
            // grid rows.
            autoruns.GetAutoruns(out autoruns2);
            this.gcAutoRuns.DataSource = FenroVo.Models.AutoRuns.GetAutoRuns(autoruns2);
            // With no rows the button is disabled.
            this.sbDelete.Enabled = (this.gvAutoRuns.DataRowCount > 0);
        }

        private void DeleteAutoRuns()
        {
            // A negative handle means no data row is focused, so nothing is asked or deleted.
            if (this.gvAutoRuns.FocusedRowHandle < 0)
            {
                return;
            }
            string str = string.Format("您确定要删除开机启动项 {0} 吗？", this.gvAutoRuns.GetFocusedRowCellValue(this.gvAutoRuns.Columns["des"]).ToString());
            if (XtraMessageBox.Show(str, "删除", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }
            // Joins the row's uri and name with a colon: uri "a" and name "b" give "a:b".
            string autorunline = string.Format("{0}:{1}", this.gvAutoRuns.GetFocusedRowCellValue("uri"), this.gvAutoRuns.GetFocusedRowCellValue("name"));
            new EvleBex.NSec.Core.Models.MaintainCenter.Autoruns(this.uid).DeleteAutorun(autorunline);
            this.ShowAutoruns();
        }

        private void bbiDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.DeleteAutoRuns();
        }

        private void sbDelete_Click(object sender, EventArgs e)
        {
            this.DeleteAutoRuns();
        }

        private void gvAutoRuns_RowClick(object sender, RowClickEventArgs e)
        {
            if (((MouseEventArgs)e).Button == MouseButtons.Right && e.RowHandle >= 0)
            {
                this.pmDelete.ShowPopup(Cursor.Position);
            }
        }
    }
}
