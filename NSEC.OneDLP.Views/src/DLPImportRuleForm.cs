/*
 * Lists app rules in a grid grouped by Type with row checkboxes, and imports the checked ones. The
 * caller passes the rules and an ImportType. For Self, the form looks up the rules by Guid through
 * DLPType.GetApps to fill each VersionOld, binds the list on Load, and does this again on Shown
 * after a 1.5-second wait form. Checking rows enables the import button, which sends the selected
 * rules to DLPType.ImportAppRule and sets the dialog result from the count it returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using NSEC.Core.Models.DLP;
using NSEC.OneDLP.Views.Others;

namespace NSEC.OneDLP.Views
{
    /// <summary>
    /// DLP导入规则窗体
    /// </summary>
    public partial class DLPImportRuleForm : XtraForm
    {
        private readonly List<AppRuleData> _apps;
        private readonly ImportType _importType;

        public DLPImportRuleForm(List<AppRuleData> apps, ImportType type)
        {
            InitializeComponent();
            _apps = apps;
            _importType = type;
            // The certification column appears only for Self imports.
            gcOfficial.Visible = _importType == ImportType.Self;
        }

        private void DLPImportRuleForm_Load(object sender, EventArgs e)
        {
            if (_importType == ImportType.Self)
            {
                InitView();
            }
        }

        private void InitView()
        {
            var guids = _apps.Select(s=>s.Guid).ToList();
            // An empty list skips the lookup but is still bound to the grid.
            if (guids.Count > 0)
            {
                var data = DLPType.GetApps(guids);
                foreach (var app in _apps)
                {
                    var appOld = data.Find(s => s.Guid.Equals(app.Guid));
                    // A rule with no match gets an empty string, not null. Items in the caller's
                    // list are changed in place.
                    app.VersionOld = appOld == null ? "" : appOld.Version;
                }
            }
            gcDetails.DataSource = _apps;
        }

        private void DLPImportRuleForm_Shown(object sender, EventArgs e)
        {
            if (_importType == ImportType.Self)
            {
                wait.ShowWaitForm();
                wait.SetWaitFormDescription("正在获取更新...");
                // Blocks the UI thread for 1.5 seconds while the wait form shows.
                Thread.Sleep(1500);
                wait.CloseWaitForm();
                InitView();
            }
        }

        private void gvDetails_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            sbImport.Enabled = gvDetails.SelectedRowsCount > 0;
        }

        private void sbExport_Click(object sender, EventArgs e)
        {
            var rows = gvDetails.GetSelectedRows();
            // Negative handles are group rows, whose checkboxes also count as selections, so only
            // data rows are kept.
            rows = rows.Where(s => s >= 0).ToArray();
            if (rows.Count() > 0)
            {
                wait.ShowWaitForm();
                wait.SetWaitFormDescription("正在导入...");
                var data = rows.Select(i => gvDetails.GetRow(i) as AppRuleData).ToList();
                // A count above zero gives OK, otherwise Abort; setting DialogResult closes a
                // modal form.
                DialogResult = DLPType.ImportAppRule(data) > 0 ? DialogResult.OK : DialogResult.Abort;
                wait.CloseWaitForm();
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
        }
    }
}
