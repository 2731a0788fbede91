/*
 * Lists the policy rows for the current UserInfo.Uid in a read-only, multi-select grid and deletes
 * either the selected rows or all of them. The constructor binds the table once through
 * InitNormal, and SelectionAgent enables delete-selected only while a row is selected. Each delete
 * handler asks for confirmation, removes each row from the store through tblPolicyDelete and from
 * the grid, then passes the collected host uids to ClientNotify.PushClientNotify.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.Data;
using FenroVo.Models;
using NSEC.Core.Models.Operations;
using FenroVo.Models.ViewModels;
using NSEC.Controls;

namespace FenroVo.Views.InfoCenter
{
    /// <summary>
    /// 终端策略信息
    /// </summary>
    public partial class PolicyInfo : BaseModule
    {
        private string Uid;
        public PolicyInfo()
        {
            SuspendLayout();
            InitializeComponent();
            // Uid must be set before InitNormal runs, because InitNormal passes it to
            // GetPolicyInfo.
            Uid = UserInfo.Uid;
            InitNormal();
            ResumeLayout(true);
        }

        private void sbDelSel_Click(object sender, EventArgs e)
        {
            DialogResult r = XtraMessageBox.Show("选中的策略将被删除，您确定要继续？",
                "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (r == DialogResult.Cancel)
                return;
            List<string> uidlist = new List<string> { };
            // The loop walks from the last row down because DeleteRow shifts later rows up. With
            // rows 0 and 2 selected, i=2 removes row 2, then i=0 removes row 0, so no index goes
            // stale.
            for (int i = gvPolicyInfo.RowCount - 1; i >= 0; i--)
            {
                //取已经选择的行
                if (gvPolicyInfo.IsRowSelected(i))
                {
                    // uid and policyId come from hidden columns bound to those fields, and
                    // policyId must parse as an int or Convert.ToInt32 throws.
                    string uid = gvPolicyInfo.GetRowCellValue(i, "uid").ToString();
                    string policyId = gvPolicyInfo.GetRowCellValue(i, "policyId").ToString();
                    uidlist.Add(uid);   //主机UID
                    // A return of 1 shows an error, but the row below is still removed from the
                    // grid.
                    if (CommonMonitorPolicyData.tblPolicyDelete(Convert.ToInt32(policyId), uid) == 1)
                        XtraMessageBox.Show("读取数据库失败", "错误",
                               MessageBoxButtons.OK, MessageBoxIcon.Error);
                    gvPolicyInfo.DeleteRow(i);
                }
            }
            if (gvPolicyInfo.RowCount == 0)
                sbDelAll.Enabled = false;
            else
                sbDelAll.Enabled = true;
            // uidlist holds one entry per deleted row, so a host with several deleted policies
            // appears several times.
            ClientNotify.PushClientNotify(1, uidlist);
            return;
        }

        private void sbDelAll_Click(object sender, EventArgs e)
        {
            DialogResult r = XtraMessageBox.Show("所有策略将被删除，您确定要继续？",
                "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (r == DialogResult.Cancel)
                return;
            List<string> uidlist = new List<string> { };
            // Uses the same descending walk as sbDelSel_Click, but over every row regardless of
            // selection.
            for (int i = gvPolicyInfo.RowCount - 1; i >= 0; i--)
            {
                string uid = gvPolicyInfo.GetRowCellValue(i, "uid").ToString();
                string policyId = gvPolicyInfo.GetRowCellValue(i, "policyId").ToString();
                uidlist.Add(uid);   //主机UID
                if (CommonMonitorPolicyData.tblPolicyDelete(Convert.ToInt32(policyId), uid) == 1)
                    XtraMessageBox.Show("读取数据库失败", "错误",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                gvPolicyInfo.DeleteRow(i);
            }
            sbDelAll.Enabled = false;
            ClientNotify.PushClientNotify(1, uidlist);
            return;
        }

        /// <summary>
        /// 初始化普通监控
        /// </summary>
        private void InitNormal()
        {
            // The grid is cleared first, so a null table or a failed query leaves it empty.
            gcPolicyInfo.DataSource = null;
            try
            {
                DataTable dt = new Models.ViewModels.UserInfo().GetPolicyInfo(Uid);
                // A null table disables delete-all, while a table with zero rows still enables it.
                if (dt == null)
                    sbDelAll.Enabled = false;
                else
                {
                    sbDelAll.Enabled = true;
                    gcPolicyInfo.DataSource = dt;
                }
            }
            catch
            {
                // Any exception from the query is caught here and only shows a message.
                XtraMessageBox.Show("查询用户信息失败", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            return;
        }

        /// <summary>
        /// 终端选择
        /// </summary>
        private void SelectionAgent(object sender, SelectionChangedEventArgs e)
        {
            if (gvPolicyInfo.SelectedRowsCount == 0)
                sbDelSel.Enabled = false;
            else
                sbDelSel.Enabled = true;
            return;
        }
    }
}
