/*
 * A dialog that shows the current operator's own and subordinate accounts in a checkbox grid,
 * pre-checks the rows whose sid is in the list given to the constructor, and raises UserEvent with
 * the checked sids when OK is pressed. SelectionChanged keeps the OK button enabled only while at
 * least one row is checked.
 */
using NSEC.Core.Models.Operations;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenroVo.Views.Operations
{
    /// <summary>
    /// 用户选择
    /// </summary>
    public partial class AccountSelectForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 默认选中的用户SID
        /// </summary>
        private readonly List<string> _sids = new List<string>();

        /// <summary>
        /// 构造函数
        /// </summary>
        public AccountSelectForm(List<string> sids)
        {
            InitializeComponent();

            // The caller's list object itself is kept, so the Clear after a save also empties the
            // caller's list.
            _sids = sids;
        }

        /// <summary>
        /// 窗体加载时事件
        /// </summary>
        private void AccountSelectForm_Load(object sender, EventArgs e)
        {
            //获取当前操作(本人、旗下)用户
            var list = AccountsData.GetSelfUserList();

            this.gcusers.DataSource = list;
            // With rows the empty area is white; with none it is transparent, so the grid's
            // centred background image shows through.
            this.gvusers.Appearance.Empty.BackColor = list.Count > 0 ? System.Drawing.Color.White : System.Drawing.Color.Transparent;

            for (var i = 0; i < list.Count; i++)
            {

                // Rows without a sid cannot be matched, and ToString on the null value would
                // throw, so they are skipped.
                if (this.gvusers.GetRowCellValue(i, "sid") == null)
                {
                    continue;
                }

                if (_sids.Contains(this.gvusers.GetRowCellValue(i, "sid").ToString()))
                {
                    // Selecting a pre-checked row raises SelectionChanged, which enables OK before
                    // the user checks anything.
                    this.gvusers.SelectRow(i);
                }
            }
        }

        /// <summary>
        /// 已选择变化时
        /// </summary>
        private void gvusers_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            sbSave.Enabled = gvusers.SelectedRowsCount > 0;
        }

        /// <summary>
        /// 保存按钮的点击事件
        /// </summary>
        private void sbSave_Click(object sender, EventArgs e)
        {
            // With no subscriber the click only closes the dialog through the button's OK result.
            if (UserEvent != null)
            {
                var list = new List<string>();
                var rows = gvusers.GetSelectedRows();
                foreach (var i in rows)
                {
                    list.Add(gvusers.GetRowCellValue(i, "sid").ToString());
                }
                // 1 means every row is checked, e.g. 5 of 5 rows gives 1 and 4 of 5 gives 0.
                var ctr = list.Count == gvusers.RowCount ? 1 : 0;
                UserEvent(list, ctr);
                _sids.Clear();
            }
        }

        /// <summary>
        /// 选择的用户事件
        /// </summary>
        public event NSEC.Core.Util.CommonEventHandler.GetSelectUserEventHandler UserEvent;
    }
}
