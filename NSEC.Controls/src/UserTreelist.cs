using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using NSEC.Controls.Models;
using NSEC.Core.PO;
using NSEC.Core.Services;
using UserType = NSEC.Core.Models.Common.UserType;

namespace NSEC.Controls
{
    /// <summary>
    /// 终端树：部门 → 终端（取自 TerminalPool）。维护中心页面双击终端，选择终端画面勾选终端
    /// </summary>
    public class UserTreelist : BaseModule
    {
        public delegate void MouseDoubleClickHandler(object sender, TreeEventArgs e);

        /// <summary>
        /// 双击节点：终端为其uid，部门为空
        /// </summary>
        public event MouseDoubleClickHandler MouseDoubleClickEvent;

        private TreeList tlUser;

        /// <summary>
        /// 只显示此授权种类的终端（Both：已授权的全部终端）
        /// </summary>
        public UserType UserType { get; set; }

        /// <summary>
        /// 不显示的终端
        /// </summary>
        public List<string> ExceptUids { get; set; }

        public UserTreelist()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 画终端树
        /// </summary>
        /// <param name="isCheck">显示勾选框</param>
        /// <param name="isShowUnAuth">也显示未授权终端</param>
        /// <param name="isExpand">展开部门</param>
        public void DrawTreeList(bool isCheck, bool isShowUnAuth, bool isExpand)
        {
            DataTable table = new DataTable();
            table.Columns.Add("ID");
            table.Columns.Add("ParentID");
            table.Columns.Add("Name");
            table.Columns.Add("Uid");
            // Terminals being deleted are never shown. Sorting by department, then name, fixes the
            // order of the department nodes.
            List<Terminal> terminals = TerminalPool.GetInstance().GetAllComputers()
                .Where(t => !t.IsPCDeleting() && (isShowUnAuth || IsOfType(t)) && (ExceptUids == null || !ExceptUids.Contains(t.uid)))
                .OrderBy(t => t.deptName).ThenBy(t => t.userName).ToList();
            foreach (Terminal t in terminals)
            {
                //部门节点，ID 前加 "D:" 以区别于终端uid
                string deptKey = "D:" + t.deptID;
                // Quotes are doubled for the DataTable filter syntax. Only one row is added per
                // department ID.
                if (table.Select("ID = '" + deptKey.Replace("'", "''") + "'").Length == 0)
                {
                    // A null ParentID makes the department a root node. A department with an empty
                    // name is labelled "未分配计算机".
                    table.Rows.Add(deptKey, null, string.IsNullOrEmpty(t.deptName) ? "未分配计算机" : t.deptName, null);
                }
                // A terminal row is keyed by its uid. The "D:" prefix keeps it from colliding with
                // a department key.
                table.Rows.Add(t.uid, deptKey, t.userName, t.uid);
            }
            tlUser.OptionsView.ShowCheckBoxes = isCheck;
            tlUser.DataSource = table;
            // Only the top level, the departments, is expanded or collapsed.
            foreach (TreeListNode node in tlUser.Nodes)
            {
                node.Expanded = isExpand;
            }
        }

        private bool IsOfType(Terminal t)
        {
            switch (UserType)
            {
                case UserType.Nis:
                    return t.IsNISAuth();
                case UserType.Des:
                    return t.IsDESAuth();
                default:
                    // Covers Both and any other value: every terminal that is not unauthorised.
                    return !t.IsPCUnAuth();
            }
        }

        /// <summary>
        /// 勾选这些终端（其部门随之显示全选或部分选中）
        /// </summary>
        public void SetCheckedUids(IEnumerable<string> uids)
        {
            // uids must not be null; the HashSet constructor throws on null.
            HashSet<string> set = new HashSet<string>(uids);
            foreach (TreeListNode dept in tlUser.Nodes)
            {
                foreach (TreeListNode node in dept.Nodes)
                {
                    // Only terminal rows carry a Uid. Terminals not in the set are unchecked.
                    node.Checked = set.Contains(node.GetValue("Uid") as string);
                }
                // A department with no terminals stays unchecked. All checked gives Checked, some
                // checked gives Indeterminate.
                dept.CheckState = dept.Nodes.Count > 0 && dept.Nodes.All(n => n.Checked) ? CheckState.Checked
                    : dept.Nodes.Any(n => n.Checked) ? CheckState.Indeterminate : CheckState.Unchecked;
            }
        }

        /// <summary>
        /// 勾选的终端
        /// </summary>
        public List<Terminal> GetCheckedUsers()
        {
            List<Terminal> list = new List<Terminal>();
            foreach (TreeListNode dept in tlUser.Nodes)
            {
                foreach (TreeListNode node in dept.Nodes.Where(n => n.Checked))
                {
                    // A terminal dropped from the pool since the tree was drawn is left out.
                    Terminal t = TerminalPool.GetInstance().GetComputer(node.GetValue("Uid") as string);
                    if (t != null)
                    {
                        list.Add(t);
                    }
                }
            }
            return list;
        }

        private void tlUser_DoubleClick(object sender, System.EventArgs e)
        {
            if (MouseDoubleClickEvent != null && tlUser.FocusedNode != null)
            {
                // The cast gives null for a department row, whose Uid is empty.
                MouseDoubleClickEvent(this, new TreeEventArgs(tlUser.FocusedNode.GetValue("Uid") as string));
            }
        }

        private void InitializeComponent()
        {
            this.tlUser = new TreeList();
            TreeListColumn tcName = new TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.tlUser)).BeginInit();
            this.SuspendLayout();
            // 
            // tcName
            // 
            tcName.Caption = "终端";
            tcName.FieldName = "Name";
            tcName.Name = "tcName";
            tcName.Visible = true;
            tcName.VisibleIndex = 0;
            // 
            // tlUser
            // 
            this.tlUser.Columns.Add(tcName);
            this.tlUser.Dock = DockStyle.Fill;
            this.tlUser.KeyFieldName = "ID";
            this.tlUser.ParentFieldName = "ParentID";
            this.tlUser.Name = "tlUser";
            this.tlUser.OptionsBehavior.AllowRecursiveNodeChecking = true;
            this.tlUser.OptionsBehavior.Editable = false;
            this.tlUser.OptionsView.ShowColumns = false;
            this.tlUser.DoubleClick += new System.EventHandler(this.tlUser_DoubleClick);
            // 
            // UserTreelist
            // 
            this.Controls.Add(this.tlUser);
            this.Name = "UserTreelist";
            this.Size = new System.Drawing.Size(188, 400);
            ((System.ComponentModel.ISupportInitialize)(this.tlUser)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
