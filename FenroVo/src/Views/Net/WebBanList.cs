/*
 * Shows a checkable tree of web ban entries bound to a DataTable and turns check changes into
 * notifications for the host. DrawTreeList binds and expands the rows. When a node is ticked,
 * tlWebBan_AfterCheckNode reads its "type" column and updates two shared flag lists, one of
 * category names and one of keyword tokens and item ids. It then raises AfterCheckNodeEvent once
 * per Web leaf at or under that node, and hands both lists to GetNodeInfoEvent. SetCheckNode works
 * the other way, unchecking one item by id and recomputing its ancestors' check states.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using FenroVo.Models.ViewModels;
using NSEC.Controls;
using EvleBex.NSec.Core.Models;
using EvleBex.NSec.Core.ViewModel;

namespace FenroVo.Views.Net
{
    public class WebBanList : BaseModule
    {
        private IContainer components;
        private DevExpress.XtraTreeList.TreeList tlWebBan;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcWebCaption;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcKeyWord;

        /// <summary>
        /// Names of categories counted as wholly selected; GetNodeInfoEvent handlers receive this
        /// same list object, so when a root uncheck replaces it, earlier receivers keep the old
        /// list.
        /// </summary>
        private ArrayList catFlg = new ArrayList();
        /// <summary>
        /// Keyword tokens from checked categories plus "itemid" values of checked Web nodes;
        /// ArrayList.Remove drops only the first match, so a value added twice needs two removals.
        /// </summary>
        private ArrayList idFlg = new ArrayList();

        /// <summary>
        /// 网站状态更改事件
        /// </summary>
        public event AfterCheckNodeEventHandler AfterCheckNodeEvent;


        /// <summary>
        /// 当前级别是全选状态
        /// </summary>
        public event GetNodeInfoEventHandler GetNodeInfoEvent;

        public WebBanList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 绘制树
        /// </summary>
        public void DrawTreeList(DataTable table)
        {

            //绑定数据
            tlWebBan.DataSource = null;
            // Rebinding builds nodes from the table's "KeyFieldName" and "ParentFieldName"
            // columns; clearing first forces a rebuild even when the same table is passed again.
            tlWebBan.DataSource = table;

            //树展开
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode item in tlWebBan.Nodes)
            {
                item.Expanded = true;
            }
        }

        //更新树选择
        public void SetCheckNode(string webId)
        {
            // Top-level nodes themselves are never compared with webId; only their descendants are
            // searched.
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode item in tlWebBan.Nodes)
            {
                NavigateTreeNode(item, webId);
            }
        }

        //获取指定的菜单节点对象
        private void NavigateTreeNode(DevExpress.XtraTreeList.Nodes.TreeListNode treenode, string webId)
        {
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode item in treenode.Nodes)
            {
                // Depth-first: a child's subtree is searched before the child is tested, and a
                // match stops only the scan of its own siblings, so matches in other branches are
                // still unchecked.
                NavigateTreeNode(item, webId);
                // object.Equals on the cell value matches only when the cell holds a string equal
                // to webId, not a number with the same digits.
                if (item.GetValue("itemid").Equals(webId))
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
                    // One child whose state differs from check, the node itself included, makes
                    // the parent Indeterminate; e.g. one unchecked and two checked children give
                    // Indeterminate, three unchecked give Unchecked.
                    if (!check.Equals(child.CheckState))
                    {
                        b = !b;
                        break;
                    }
                }
                node.ParentNode.CheckState = b ? System.Windows.Forms.CheckState.Indeterminate : check;
                // The same target state goes upward, so once a parent turns Indeterminate every
                // higher ancestor does too, as each now has a child that differs from check.
                SetCheckedParentNodes(node.ParentNode, check);
            }
        }

        //父节点更改所有节点切换选择状态
        private void CheckRecursion(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            // Web children raise AfterCheckNodeEvent, other children are descended into, and
            // children of a Web node are never visited.
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode item in node.Nodes)
            {
                if (Convert.ToInt32(item.GetValue("type")) == (int)EnumWebBanType.Web)
                {
                    WebBanTreeEventArgs arg = new WebBanTreeEventArgs(item);
                    // Raised without a null test; it is reached only after the handler's own
                    // subscriber check.
                    this.AfterCheckNodeEvent(this, arg);
                }
                else
                {
                    CheckRecursion(item);
                }
            }
        }

        /// <summary>
        /// 树选择事件
        /// </summary>
        private void tlWebBan_AfterCheckNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            // With no subscriber, neither flag list changes and GetNodeInfoEvent is not raised
            // either.
            if (AfterCheckNodeEvent == null) return;

            //找出类型
            int nodeType = Convert.ToInt32(e.Node.GetValue("type"));

            if (nodeType == (int)EnumWebBanType.Root)          //根节点
            {
                //添加标志
                if (e.Node.Checked)
                {
                    foreach (DevExpress.XtraTreeList.Nodes.TreeListNode child in e.Node.Nodes)
                    {
                        catFlg.Add(child.GetValue("name"));
                        // keyword is split on ';' with empty tokens skipped, e.g. "a;;b;" gives
                        // "a" and "b".
                        string[] s = child.GetValue("keyword").ToString().Split(';');
                        foreach (var t in s)
                        {
                            if (t.Length == 0)
                                continue;
                            idFlg.Add(t);
                        }
                    }
                }
                else
                {
                    // Unchecking the root discards both lists outright, whereas checking it
                    // appends to them without clearing.
                    catFlg = new ArrayList();
                    idFlg = new ArrayList();
                }
                //遍历下级
                CheckRecursion(e.Node);
            }
            else if (nodeType == (int)EnumWebBanType.Category)      //类别
            {
                //添加标志
                string[] str = e.Node.GetValue("keyword").ToString().Split(';');
                if (e.Node.Checked)
                {
                    catFlg.Add(e.Node.GetValue("name"));
                    foreach (var s in str)
                    {
                        if (s.Length == 0)
                            continue;
                        idFlg.Add(s);
                    }
                }
                else
                {
                    // Unchecking a category removes its name and one occurrence of each of its
                    // tokens.
                    catFlg.Remove(e.Node.GetValue("name"));
                    foreach (var s in str)
                    {
                        if (s.Length == 0)
                            continue;
                        idFlg.Remove(s);
                    }
                }
                //遍历下级
                CheckRecursion(e.Node);
            }
            else if (nodeType == (int)EnumWebBanType.Web)      //网站
            {
                //添加标志
                if (e.Node.Checked)
                {
                    // The category name is recorded only if the parent reads Checked at this
                    // point; Web nodes are expected to have a parent, as ParentNode is
                    // dereferenced directly.
                    if (e.Node.ParentNode.Checked)
                    {
                        catFlg.Add(e.Node.ParentNode.GetValue("name"));
                    }
                    idFlg.Add(e.Node.GetValue("itemid"));
                }
                else
                {
                    if (catFlg.Contains(e.Node.ParentNode.GetValue("name")))
                    {
                        catFlg.Remove(e.Node.ParentNode.GetValue("name"));
                    }
                    idFlg.Remove(e.Node.GetValue("itemid"));
                }

                //网站节点通知屏蔽按钮
                WebBanTreeEventArgs arg = new WebBanTreeEventArgs(e.Node);
                // A single Web node change notifies once, unlike root or category checks, which
                // notify for every leaf below.
                this.AfterCheckNodeEvent(this, arg);
            }
            if (GetNodeInfoEvent == null)
                return;
            // Handlers receive the live list objects, so later check changes show up in lists they
            // kept.
            GetNodeInfoEvent(catFlg, idFlg);
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so the null test keeps Dispose
            // from failing.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The bound table must supply columns named by KeyFieldName and ParentFieldName;
        /// AllowRecursiveNodeChecking lets the control itself propagate ticks; tlcKeyWord is not
        /// made visible, yet its "keyword" field is read by the check handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlWebBan = new DevExpress.XtraTreeList.TreeList();
            this.tlcWebCaption = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcKeyWord = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((ISupportInitialize)(this.tlWebBan)).BeginInit();
            this.SuspendLayout();
            // 
            // tlWebBan
            // 
            this.tlWebBan.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcWebCaption,
            this.tlcKeyWord});
            this.tlWebBan.Dock = DockStyle.Fill;
            this.tlWebBan.KeyFieldName = "KeyFieldName";
            this.tlWebBan.Location = new System.Drawing.Point(0, 0);
            this.tlWebBan.Name = "tlWebBan";
            this.tlWebBan.OptionsBehavior.AllowRecursiveNodeChecking = true;
            this.tlWebBan.OptionsBehavior.Editable = false;
            this.tlWebBan.OptionsView.ShowCheckBoxes = true;
            this.tlWebBan.OptionsView.ShowHorzLines = false;
            this.tlWebBan.OptionsView.ShowVertLines = false;
            this.tlWebBan.ParentFieldName = "ParentFieldName";
            this.tlWebBan.Size = new System.Drawing.Size(223, 462);
            this.tlWebBan.TabIndex = 0;
            this.tlWebBan.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.tlWebBan_AfterCheckNode);
            // 
            // tlcWebCaption
            // 
            this.tlcWebCaption.Caption = "网站标题";
            this.tlcWebCaption.FieldName = "name";
            this.tlcWebCaption.MinWidth = 32;
            this.tlcWebCaption.Name = "tlcWebCaption";
            this.tlcWebCaption.OptionsColumn.AllowMove = false;
            this.tlcWebCaption.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcWebCaption.Visible = true;
            this.tlcWebCaption.VisibleIndex = 0;
            this.tlcWebCaption.Width = 295;
            // 
            // tlcKeyWord
            // 
            this.tlcKeyWord.Caption = "关键字";
            this.tlcKeyWord.FieldName = "keyword";
            this.tlcKeyWord.Name = "tlcKeyWord";
            this.tlcKeyWord.Width = 417;
            // 
            // WebBanList
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.tlWebBan);
            this.Name = "WebBanList";
            this.Size = new System.Drawing.Size(223, 462);
            ((ISupportInitialize)(this.tlWebBan)).EndInit();
            this.ResumeLayout(false);
        }

        #region 代理

        /// <summary>
        /// 事件代理
        /// </summary>
        public delegate void AfterCheckNodeEventHandler(object sender, WebBanTreeEventArgs e);

        /// <summary>
        /// 获取当前级别全选状态事件代理
        /// </summary>
        public delegate void GetNodeInfoEventHandler(ArrayList cat, ArrayList id);

        #endregion
    }
}
