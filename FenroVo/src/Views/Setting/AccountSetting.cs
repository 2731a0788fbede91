/*
 * Loads the administrator accounts into a read-only grid and offers links to add an account,
 * delete one or change its password. InitData builds a list of AccountInfo from the database,
 * ranks and icons it against the logged-in token ID, sorts it and binds it to gcUser. Adding
 * reloads the whole list, while deleting removes the row from the grid directly after the database
 * call succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using NSEC.Core.PO;
using FenroVo.Models;
using NSEC.Core;
using NSEC.Controls;
using NSEC.Core2.ReportForm;


namespace FenroVo.Views.Setting
{
    /// <summary>
    /// 账户设置
    /// </summary>
    public partial class AccountSetting : BaseModule
    {
        public AccountSetting()
        {
            InitializeComponent();
            // The list is built once here and rebuilt by the add link after a successful dialog.
            this.InitData();
        }

        private void InitData()
        {
            //管理员列表（tbl_admin 的 id、name）
            var accountList = new List<AccountInfo>();
            // If the call returns null, the grid is bound to an empty list.
            DataSet ds = new AccountData().GetAdminyData();
            if (ds != null)
            {
                // Only the first table is read, and id and name are kept as strings.
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    accountList.Add(new AccountInfo { id = row["id"].ToString(), name = row["name"].ToString() });
                }
            }

            //标记优先级
            foreach (AccountInfo a in accountList)
            {
                // String comparison with the logged-in token ID picks out the current account.
                if (a.id == AppProfile.Token.ID)
                {
                    a.priority = 0;
                    // Image "1" maps through riicbImage to the employee icon at index 0, while "0"
                    // maps to index -1, so no icon.
                    a.image = "1";
                }
                else
                {
                    a.image = "0";
                    // Accounts whose super equals 1 rank 1 and all others rank 2; for example,
                    // priorities 2, 0, 1 sort to 0, 1, 2.
                    a.priority = (a.super == 1 ? 1 : 2);
                }
            }
            //排序
            accountList = accountList.OrderBy(a => a.priority).ToList();

            // OrderBy is stable, so accounts of equal priority keep their database order in the
            // bound list.
            this.gcUser.DataSource = accountList;
        }

        public override void Save()
        { }

        private void hleAdd_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            AccountAdd a = new AccountAdd();
            // Only OK triggers a reload, so a cancelled dialog leaves the grid as it was.
            if (a.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.InitData();
            }
            a.Dispose();
            GC.SuppressFinalize(this);
        }

        private void hleDel_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            //获取选中的account
            if (this.gvUser.FocusedRowHandle < 0
               || this.gvUser.GetFocusedRowCellValue("id") == null)
            {
                // A negative handle means no data row is focused.
                return;
            }

            // The logged-in account is matched by string ID and cannot be deleted.
            if (this.gvUser.GetFocusedRowCellValue("id").ToString().Equals(AppProfile.Token.ID))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("无法删除当前登录管理员账户。"
                                                      , "提示"
                                                      , System.Windows.Forms.MessageBoxButtons.OK
                                                      , System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }

            string message = string.Format("管理员 {0} 将被删除，您确定要继续？"
                                      , this.gvUser.GetFocusedRowCellValue("name").ToString());
            if (DevExpress.XtraEditors.XtraMessageBox.Show(message
                                                    , "提示"
                                                    , System.Windows.Forms.MessageBoxButtons.OKCancel
                                                    , System.Windows.Forms.MessageBoxIcon.Question)
                == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }

            // Handle and name are read before the delete so the log entry and row removal still
            // refer to this account.
            int fousRow = this.gvUser.FocusedRowHandle;
            string an = this.gvUser.GetFocusedRowCellValue("name").ToString();

            // Any nonzero result counts as failure, leaving the grid and log untouched.
            if (new AccountData().tblAdminDelete(Convert.ToInt32(this.gvUser.GetFocusedRowCellValue("id"))) != 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("数据库更新失败！", "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            InternalLog.SendInternalLog(new InternalLogData { Type = InternalType.AdminDelete, Uid = AppProfile.Token.ID, Message = string.Format("删除管理员 {0}", an) });

            // Only the grid row is removed; the list is not reloaded.
            this.gvUser.DeleteRow(fousRow);
        }

        private void hlePswModify_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            if (this.gvUser.FocusedRowHandle < 0             
               || this.gvUser.GetFocusedRowCellValue("id") == null)
            {
                return;
            }

            string name = this.gvUser.GetFocusedRowCellValue("name").ToString();
            int accountId = Convert.ToInt32(this.gvUser.GetFocusedRowCellValue("id"));
            // The focused row's id and name go to the password dialog, whose result is ignored.
            AccountPsw ap = new AccountPsw(accountId, name);
            ap.ShowDialog();
            ap.Dispose();
            GC.SuppressFinalize(this);
        }

        private void hleCompetence_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
        }

        private void gvUser_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {

        }
    }
}
