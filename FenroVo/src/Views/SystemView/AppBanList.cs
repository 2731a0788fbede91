/*
 * Shows a checkable tree of software ban entries loaded from SoftBanListData and reports affected
 * App leaves to the host through AfterCheckNodeEvent. A check on a Root or Category node walks its
 * subtree and notifies once per App node found, while a check on an App node notifies for that
 * node alone. SetCheckNode unchecks one entry by id and recomputes its ancestors' check states,
 * leaving any partly selected ancestor Indeterminate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using FenroVo.Models.ViewModels;
using EvleBex.NSec.Core.ViewModel;
using NSEC.Controls;

namespace FenroVo.Views.SystemView
{
    public class AppBanList : BaseModule
    {
        private IContainer components;
        private DevExpress.XtraTreeList.TreeList tlSoftBan;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcSoftCaption;

        /// <summary>
        /// 软件状态更改事件
        /// </summary>
        public event AfterCheckNodeEventHandler AfterCheckNodeEvent;

        public AppBanList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 绘制树
        /// </summary>
        public void DrawTreeList()
        {
            //绑定数据
            tlSoftBan.DataSource = null;
            // A new SoftBanListData supplies the rows on every call; they must carry the key and
            // parent columns named in InitializeComponent.
            tlSoftBan.DataSource = new SoftBanListData().GetDataSource();

            //树展开
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode item in tlSoftBan.Nodes)
            {
                item.Expanded = true;
            }
        }

        //更新树选择
        public void SetCheckNode(string softId)
        {
            // Top-level nodes are never compared with softId; only their descendants are searched.
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode item in tlSoftBan.Nodes)
            {
                NavigateTreeNode(item, softId);
            }
        }

        //获取指定的菜单节点对象
        private void NavigateTreeNode(DevExpress.XtraTreeList.Nodes.TreeListNode treenode, string softId)
        {
            // Depth-first: subtrees are searched before the child itself, and a match ends the
            // scan only among its own siblings.
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode item in treenode.Nodes)
            {
                NavigateTreeNode(item, softId);
                // Matches only when the "itemid" cell holds a string equal to softId.
                if (item.GetValue("itemid").Equals(softId))
                {
                    item.Checked = false;
                    SetCheckedParentNodes(item, System.Windows.Forms.CheckState.Unchecked);
                    break;
                }
            }
        }
        //设置上级被选中的节点
        private void SetCheckedParentNodes(DevExpress.XtraTreeList.Nodes.TreeListNode node, System.Windows.Forms.CheckState check)
        {
            if (node.ParentNode != null)
            {
                bool b = false;
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode child in node.ParentNode.Nodes)
                {
                    // Any child differing from check makes the parent Indeterminate; e.g. two
                    // checked apps and one unchecked give Indeterminate.
                    if (!check.Equals(child.CheckState))
                    {
                        b = !b;
                        break;
                    }
                }
                node.ParentNode.CheckState = b ? System.Windows.Forms.CheckState.Indeterminate : check;
                // The same target state goes upward, so an Indeterminate parent makes every higher
                // ancestor Indeterminate as well.
                SetCheckedParentNodes(node.ParentNode, check);
            }
        }

        //父节点更改所有节点切换选择状态
        private void CheckRecursion(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            // App children notify, other children are descended into, and children of an App node
            // are not visited.
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode item in node.Nodes)
            {
                if (Convert.ToInt32(item.GetValue("type")) == (int)EnumSoftBanType.App)
                {
                    SoftBanTreeEventArgs arg = new SoftBanTreeEventArgs(item);
                    this.AfterCheckNodeEvent(this, arg);
                }
                else
                {
                    CheckRecursion(item);
                }
            }
        }

        private void tlSoftBan_AfterCheckNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            // CheckRecursion raises the event without a null test and relies on this early return.
            if (AfterCheckNodeEvent == null) return;

            //更新节点选择状态
            int nodeType = Convert.ToInt32(e.Node.GetValue("type"));
            // Root and Category checks are handled the same way: every App leaf beneath them is
            // reported.
            if (nodeType == (int)EnumSoftBanType.Root)          //根节点
            {
                //遍历下级
                CheckRecursion(e.Node);
            }
            else if (nodeType == (int)EnumSoftBanType.Category)      //类别
            {
                //遍历下级
                CheckRecursion(e.Node);
            }
            else if (nodeType == (int)EnumSoftBanType.App)      //软件
            {
                SoftBanTreeEventArgs arg = new SoftBanTreeEventArgs(e.Node);
                // An App node change notifies exactly once, for that node.
                this.AfterCheckNodeEvent(this, arg);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned, so the null test keeps Dispose from failing.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tlSoftBan = new DevExpress.XtraTreeList.TreeList();
            this.tlcSoftCaption = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((ISupportInitialize)(this.tlSoftBan)).BeginInit();
            this.SuspendLayout();
            // 
            // tlSoftBan
            // 
            this.tlSoftBan.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcSoftCaption});
            this.tlSoftBan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlSoftBan.KeyFieldName = "KeyFieldName";
            this.tlSoftBan.Location = new System.Drawing.Point(0, 0);
            this.tlSoftBan.Name = "tlSoftBan";
            this.tlSoftBan.OptionsBehavior.AllowRecursiveNodeChecking = true;
            this.tlSoftBan.OptionsBehavior.Editable = false;
            this.tlSoftBan.OptionsView.ShowCheckBoxes = true;
            this.tlSoftBan.OptionsView.ShowHorzLines = false;
            this.tlSoftBan.OptionsView.ShowVertLines = false;
            this.tlSoftBan.ParentFieldName = "ParentFieldName";
            this.tlSoftBan.Size = new System.Drawing.Size(223, 462);
            this.tlSoftBan.TabIndex = 0;
            this.tlSoftBan.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.tlSoftBan_AfterCheckNode);
            // 
            // tlcSoftCaption
            // 
            this.tlcSoftCaption.Caption = "软件库";
            this.tlcSoftCaption.FieldName = "name";
            this.tlcSoftCaption.MinWidth = 32;
            this.tlcSoftCaption.Name = "tlcSoftCaption";
            this.tlcSoftCaption.OptionsColumn.AllowMove = false;
            this.tlcSoftCaption.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcSoftCaption.Visible = true;
            this.tlcSoftCaption.VisibleIndex = 0;
            this.tlcSoftCaption.Width = 295;
            // 
            // AppBanList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tlSoftBan);
            this.Name = "AppBanList";
            this.Size = new System.Drawing.Size(223, 462);
            ((ISupportInitialize)(this.tlSoftBan)).EndInit();
            this.ResumeLayout(false);
        }

        //事件代理
        public delegate void AfterCheckNodeEventHandler(object sender, SoftBanTreeEventArgs e);
    }
}
