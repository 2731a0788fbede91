using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using NSEC.Controls;
using NSEC.Core.Models.Common;
using NSEC.Core.Models.Operations;
using FenroVo.Views.PolicyMon;

namespace FenroVo.Views.PolicySetting
{
    /// <summary>
    /// 策略列表页（tbl_policy2）：按下的功能区按钮决定策略，列出该策略的各条；
    /// 新建、双击修改时打开该策略的编辑窗口，编辑窗口得到全部策略（Hashtable）和当前策略（新建时为 null）
    /// </summary>
    public class Policy2List : BaseModule
    {
        /// <summary>
        /// 策略ID
        /// </summary>
        private int policyId;
        /// <summary>
        /// 策略终端的种类（"*" 展开为该类全部终端）
        /// </summary>
        private UserType userType;
        private List<Policy2Datas> items = new List<Policy2Datas>();

        private PanelControl pcBar;
        private SimpleButton sbAdd;
        private SimpleButton sbDelete;
        private GridControl gcPolicy;
        private GridView gvPolicy;

        public Policy2List()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 点开页面后：按下的按钮对应的策略
        /// </summary>
        public override void PostOnShow()
        {
            // An ID matching no case leaves policyId and userType as they were, so the list is
            // loaded for the previous policy, or for 0 and the default type on first show.
            switch (ControllerCH.GetInstance().CurrentID)
            {
                case "FAF9F01E-2DAA-4B4B-AD58-CD1A0BA0EEA6": // U盘权限
                    policyId = 9;
                    userType = UserType.Both;
                    break;
                case "B876550E-D856-4E17-B3A7-4FA245CB8844": // IPSec策略
                    policyId = 35;
                    userType = UserType.Computer;
                    break;
                case "79797872-76B7-42DF-9EBB-B86D9AFF8C5B": // 防火墙策略
                    policyId = 36;
                    userType = UserType.Computer;
                    break;
                case "5BA72BC0-D1CF-485D-A58F-36FFD54BF56C": // 身份认证
                    policyId = 38;
                    userType = UserType.Both;
                    break;
                case "BD40D672-CB73-4C05-936C-EDF1F25F50DA": // 文件备份
                    policyId = 40;
                    userType = UserType.Computer;
                    break;
                case "71A5B4BC-778C-46B2-A5CE-04F1745DD8E3": // 移动存储加密
                    policyId = 42;
                    userType = UserType.Both;
                    break;
                case "949CAA88-0F60-4CB8-899A-455BFB2D7E92": // 加密授权策略
                    policyId = 28;
                    userType = UserType.Both;
                    break;
            }
            InitData();
        }

        /// <summary>
        /// 读取策略列表（名称、状态、终端、更新时间）
        /// </summary>
        private void InitData()
        {
            items = CommonMonitorPolicyData.GetPolicy2Infos(policyId, userType);
            DataTable dt = new DataTable();
            dt.Columns.Add("id", typeof(int));
            dt.Columns.Add("name");
            dt.Columns.Add("stateDes");
            dt.Columns.Add("terminals");
            dt.Columns.Add("update_date", typeof(DateTime));
            foreach (Policy2Datas item in items)
            {
                // A Uid of "*" stands for every terminal of the type, so only explicit lists show
                // a count: three UidList entries read "3 个终端". Trim lets a padded "*" still match.
                string terminals = item.Uid.Trim() == "*" ? "所有终端" : string.Format("{0} 个终端", item.UidList.Count);
                dt.Rows.Add(item.Id, item.Name, item.StateDes, terminals, item.Time);
            }
            gcPolicy.DataSource = dt;
            // Re-evaluated on every reload, so Delete turns off once the last policy is removed.
            sbDelete.Enabled = items.Count > 0;
        }

        /// <summary>
        /// 该策略的编辑窗口
        /// </summary>
        private Form CreateEditor(Hashtable htitem, Policy2Datas item)
        {
            // Every policyId set in PostOnShow needs a case here; any other id gets null, and
            // OpenEditor then returns without opening anything.
            switch (policyId)
            {
                case 9:
                    return new UDiskMonForm(htitem, item);
                case 35:
                    return new IPSecForm(htitem, item);
                case 36:
                    return new Firewalls.FirewallForm(htitem, item);
                case 38:
                    return new UserIDentityForm(htitem, item);
                case 40:
                    return new NSEC.View.Collection1.Backup.BackupForm(htitem, item);
                case 42:
                    return new UDriverEncForm(htitem, item);
                case 28:
                    return new FenroVo.Views.DLP.DLPPolicyForm(htitem, item);
            }
            return null;
        }

        /// <summary>
        /// 打开编辑窗口（item 为 null 时新建），关闭后重新读取列表
        /// </summary>
        private void OpenEditor(Policy2Datas item)
        {
            // The editor gets every policy of this type keyed by Id; if an Id repeats, the later
            // entry replaces the earlier one.
            Hashtable htitem = new Hashtable();
            foreach (Policy2Datas policy in items)
            {
                htitem[policy.Id] = policy;
            }
            // The form is disposed as soon as the modal dialog closes, and the list is reloaded
            // whatever the dialog result was.
            using (Form frm = CreateEditor(htitem, item))
            {
                if (frm == null)
                {
                    // Returning here also skips the reload, which is harmless because nothing was
                    // edited.
                    return;
                }
                frm.ShowDialog(this);
            }
            InitData();
        }

        private Policy2Datas GetFocusedItem()
        {
            DataRow dr = gvPolicy.GetFocusedDataRow();
            // The row is matched by its id column rather than by position, so grid sorting cannot
            // pick the wrong policy; the result is null when no row is focused or the id is no
            // longer in items.
            return dr == null ? null : items.FirstOrDefault(p => p.Id == Convert.ToInt32(dr["id"]));
        }

        private void sbAdd_Click(object sender, EventArgs e)
        {
            OpenEditor(null);
        }

        private void gvPolicy_DoubleClick(object sender, EventArgs e)
        {
            Policy2Datas item = GetFocusedItem();
            if (item != null)
            {
                OpenEditor(item);
            }
        }

        private void sbDelete_Click(object sender, EventArgs e)
        {
            Policy2Datas item = GetFocusedItem();
            // With no focused row, or on Cancel, nothing is deleted and the list is not reloaded.
            if (item == null || XtraMessageBox.Show("选中的策略将被删除，您确定要继续？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }
            // Terminals are notified only when the delete reports a positive result. The list is
            // reloaded on success and on failure.
            if (CommonMonitorPolicyData.Policy2_DelById(item.Id, new List<string>(), new Hashtable()) > 0)
            {
                //通知该策略的终端
                ClientNotify.PushClientNotify(PolicyPushId.POLICY, item.UidList);
            }
            else
            {
                XtraMessageBox.Show("删除策略失败", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            InitData();
        }

        private void InitializeComponent()
        {
            this.pcBar = new PanelControl();
            this.sbAdd = new SimpleButton();
            this.sbDelete = new SimpleButton();
            this.gcPolicy = new GridControl();
            this.gvPolicy = new GridView();
            this.pcBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // pcBar
            // 
            this.pcBar.Controls.Add(this.sbDelete);
            this.pcBar.Controls.Add(this.sbAdd);
            this.pcBar.Dock = DockStyle.Top;
            this.pcBar.Name = "pcBar";
            this.pcBar.Size = new Size(935, 40);
            // 
            // sbAdd
            // 
            this.sbAdd.Location = new Point(18, 8);
            this.sbAdd.Name = "sbAdd";
            this.sbAdd.Size = new Size(75, 25);
            this.sbAdd.Text = "新建策略";
            this.sbAdd.Click += new EventHandler(this.sbAdd_Click);
            // 
            // sbDelete
            // 
            this.sbDelete.Enabled = false;
            this.sbDelete.Location = new Point(109, 8);
            this.sbDelete.Name = "sbDelete";
            this.sbDelete.Size = new Size(75, 25);
            this.sbDelete.Text = "删除策略";
            this.sbDelete.Click += new EventHandler(this.sbDelete_Click);
            // 
            // gcPolicy
            // 
            this.gcPolicy.Dock = DockStyle.Fill;
            this.gcPolicy.MainView = this.gvPolicy;
            this.gcPolicy.Name = "gcPolicy";
            this.gcPolicy.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvPolicy });
            // 
            // gvPolicy
            // 
            this.gvPolicy.Columns.AddRange(new GridColumn[] {
                new GridColumn { Caption = "策略名称", FieldName = "name", Visible = true, Width = 200 },
                new GridColumn { Caption = "状态", FieldName = "stateDes", Visible = true, Width = 80 },
                new GridColumn { Caption = "终端", FieldName = "terminals", Visible = true, Width = 120 },
                new GridColumn { Caption = "更新时间", FieldName = "update_date", Visible = true, Width = 160 } });
            this.gvPolicy.GridControl = this.gcPolicy;
            this.gvPolicy.Name = "gvPolicy";
            this.gvPolicy.OptionsBehavior.Editable = false;
            this.gvPolicy.OptionsView.ShowGroupPanel = false;
            this.gvPolicy.DoubleClick += new EventHandler(this.gvPolicy_DoubleClick);
            // 
            // Policy2List
            // 
            this.Controls.Add(this.gcPolicy);
            this.Controls.Add(this.pcBar);
            this.Font = new Font("微软雅黑", 9F);
            this.Name = "Policy2List";
            this.Size = new Size(935, 542);
            this.pcBar.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
