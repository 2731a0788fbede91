using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using NSEC.Controls;
using NSEC.Core.Models.DLP;

namespace FenroVo.Views.DLP
{
    /// <summary>
    /// 授权软件树：应用类型 → 加密规则（tbl_dlp_apprule），勾选或取消规则时引发 AfterCheckNodeEvent
    /// </summary>
    public class DLPTypeListView : BaseModule
    {
        public event NSEC.Core.Util.CommonEventHandler.AfterCheckNodeEventHandler AfterCheckNodeEvent;

        private TreeList tlType;
        /// <summary>
        /// 已勾选规则的 guid（只对状态改变的规则引发事件）
        /// </summary>
        private readonly HashSet<string> _checked = new HashSet<string>();

        public DLPTypeListView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 画授权软件树
        /// </summary>
        public void DrawTreeList()
        {
            DataTable table = new DataTable();
            table.Columns.Add("ID");
            table.Columns.Add("ParentID");
            table.Columns.Add("Name");
            foreach (DataRow dr in DLPType.GetRules().Rows)
            {
                //类型节点，ID 前加 "T:" 以区别于规则的 guid
                string typeKey = "T:" + dr["type"];
                // Quotes in the type are doubled so the filter expression stays valid; each type
                // row is added only once.
                if (table.Select("ID = '" + typeKey.Replace("'", "''") + "'").Length == 0)
                {
                    // A null ParentID makes the type a root node.
                    table.Rows.Add(typeKey, null, dr["type"].ToString());
                }
                // The rule guid becomes the node key, with the type row as parent.
                table.Rows.Add(dr["guid"].ToString(), typeKey, dr["name"].ToString());
            }
            // Rebinding creates new unchecked nodes, so the recorded set must start empty too.
            _checked.Clear();
            tlType.DataSource = table;
            foreach (TreeListNode node in tlType.Nodes)
            {
                node.Expanded = true;
            }
        }

        /// <summary>
        /// 勾选一条规则（不引发事件）
        /// </summary>
        public void SetCheckNode(string itemId)
        {
            foreach (TreeListNode type in tlType.Nodes)
            {
                // Only rules, the second level, are searched. A null itemId throws.
                TreeListNode node = type.Nodes.FirstOrDefault(n => itemId.Equals(n.GetValue("ID")));
                if (node != null)
                {
                    node.Checked = true;
                    // Recorded so a later click on this rule is compared against the checked
                    // state.
                    _checked.Add(itemId);
                    // The type shows Checked only when all its rules are checked, otherwise
                    // Indeterminate.
                    type.CheckState = type.Nodes.All(n => n.Checked) ? CheckState.Checked : CheckState.Indeterminate;
                }
            }
        }

        private void tlType_AfterCheckNode(object sender, NodeEventArgs e)
        {
            // A type click has already set its rules through recursive checking, so each rule is
            // compared. A type with no rules is handled as one item, with its "T:" ID.
            IEnumerable<TreeListNode> rules = e.Node.Nodes.Count > 0 ? e.Node.Nodes : (IEnumerable<TreeListNode>)new[] { e.Node };
            foreach (TreeListNode node in rules)
            {
                string id = node.GetValue("ID").ToString();
                // Only changed rules raise events: checking a type with 3 rules, 1 already
                // checked, raises 2.
                if (node.Checked == _checked.Contains(id))
                {
                    continue;
                }
                if (node.Checked)
                {
                    _checked.Add(id);
                }
                else
                {
                    _checked.Remove(id);
                }
                if (AfterCheckNodeEvent != null)
                {
                    AfterCheckNodeEvent(this, new DlpRuleTreeData
                    {
                        Flg = node.Checked ? DlpRuleTreeData.OperationType.Check : DlpRuleTreeData.OperationType.UnCheck,
                        ItemId = id
                    });
                }
            }
        }

        private void InitializeComponent()
        {
            this.tlType = new TreeList();
            ((System.ComponentModel.ISupportInitialize)(this.tlType)).BeginInit();
            this.SuspendLayout();
            // 
            // tlType
            // 
            this.tlType.Columns.Add(new DevExpress.XtraTreeList.Columns.TreeListColumn { Caption = "授权软件", FieldName = "Name", Visible = true, VisibleIndex = 0 });
            this.tlType.Dock = DockStyle.Fill;
            this.tlType.KeyFieldName = "ID";
            this.tlType.ParentFieldName = "ParentID";
            this.tlType.Name = "tlType";
            this.tlType.OptionsBehavior.AllowRecursiveNodeChecking = true;
            this.tlType.OptionsBehavior.Editable = false;
            this.tlType.OptionsView.ShowCheckBoxes = true;
            this.tlType.OptionsView.ShowColumns = false;
            this.tlType.AfterCheckNode += new NodeEventHandler(this.tlType_AfterCheckNode);
            // 
            // DLPTypeListView
            // 
            this.Controls.Add(this.tlType);
            this.Font = new Font("微软雅黑", 9F);
            this.Name = "DLPTypeListView";
            this.Size = new Size(798, 419);
            ((System.ComponentModel.ISupportInitialize)(this.tlType)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
