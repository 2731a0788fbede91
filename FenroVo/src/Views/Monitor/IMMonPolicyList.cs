/*
 * Loads chat-account monitoring entries for a user id into a tree and reports which account the
 * user focuses. DrawTreeList fetches a list through IMMonTreeData.GetDataSource and binds it to
 * tlIMMon. Focus changes in the tree reach tlIMMon_AfterFocusNode, which calls the handlers kept
 * in bf. AfterFocusNodeEvent adds handlers to bf and removes them through lock-free accessors.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenroVo.Models.Monitor;
using NSEC.Controls;
using DevExpress.XtraTreeList.Nodes;

namespace FenroVo.Views.Monitor
{
    /// <summary>
    /// Tree of monitored chat accounts; focusing a child node raises AfterFocusNodeEvent with that
    /// node's ownaccount.
    /// </summary>
    public class IMMonPolicyList : BaseModule
    {
        /// <summary>
        /// Subscribers receive the focused node's ownaccount value as a string.
        /// </summary>
        public delegate void AfterFocusNodeHandler(string ownaccount);
        /// <summary>
        /// Backing delegate for AfterFocusNodeEvent; it is null while nobody is subscribed, which
        /// the focus handler checks before invoking it.
        /// </summary>
        private AfterFocusNodeHandler bf;
        private IContainer components;
        private DevExpress.XtraTreeList.TreeList tlIMMon;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPolicy;
        private DevExpress.Utils.ImageCollection icGroupPolicy;

        public IMMonPolicyList()
        {
            InitializeComponent();
        }

        public List<IMMonList> DrawTreeList(string uid)
        {
            // The tree is unbound before the new list is bound; the caller gets the same list
            // instance the tree shows.
            tlIMMon.DataSource = null;
            List<IMMonList> all = new List<IMMonList>();
            IMMonTreeData im = new IMMonTreeData();
            // The list from GetDataSource replaces the empty one created above, and that result is
            // what gets bound and returned.
            all = im.GetDataSource(uid);
            tlIMMon.DataSource = all;
            return all;
        }

        private void tlIMMon_AfterFocusNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            // Nothing is raised without subscribers, while the right mouse button is down, or for
            // root nodes, so only account nodes report.
            if (bf == null || (MouseButtons == MouseButtons.Right) || (e.Node.ParentNode == null))
            {
                return;
            }
            // Reads ownaccount from the tree's focused node and passes its string form to each
            // combined handler in turn.
            bf((tlIMMon.FocusedNode.GetValue("ownaccount")).ToString());
        }

        public event AfterFocusNodeHandler AfterFocusNodeEvent
        {
            add
            {
                AfterFocusNodeHandler defaultAgent;
                AfterFocusNodeHandler prevHander;
                // The compare-exchange retries until bf is unchanged between read and write, so
                // concurrent subscribers are not lost.
                do
                {
                    defaultAgent = bf;
                    prevHander = (AfterFocusNodeHandler)System.Delegate.Combine(defaultAgent, value);
                }
                while (System.Threading.Interlocked.CompareExchange(ref bf, prevHander, defaultAgent) != defaultAgent);
            }
            // Mirrors add with Delegate.Remove: removing a handler that was never added leaves bf
            // as it was, and removing the last one sets bf back to null.
            remove
            {
                AfterFocusNodeHandler defaultAgent;
                AfterFocusNodeHandler prevHander;
                do
                {
                    defaultAgent = bf;
                    prevHander = (AfterFocusNodeHandler)System.Delegate.Remove(defaultAgent, value);
                }
                while (System.Threading.Interlocked.CompareExchange(ref bf, prevHander, defaultAgent) != defaultAgent);
            }
        }

        /// <summary>
        /// icGroupPolicy was created with components as its container, so disposing components also
        /// releases the image collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a read-only, borderless tree with one unlabeled column bound to the policy field,
        /// with node images taken from icGroupPolicy.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(IMMonPolicyList));
            this.tlIMMon = new DevExpress.XtraTreeList.TreeList();
            this.tlcPolicy = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.icGroupPolicy = new DevExpress.Utils.ImageCollection(this.components);
            ((ISupportInitialize)(this.tlIMMon)).BeginInit();
            ((ISupportInitialize)(this.icGroupPolicy)).BeginInit();
            this.SuspendLayout();
            // 
            // tlIMMon
            // 
            this.tlIMMon.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tlIMMon.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcPolicy});
            this.tlIMMon.Dock = DockStyle.Fill;
            this.tlIMMon.Location = new Point(0, 0);
            this.tlIMMon.Name = "tlIMMon";
            this.tlIMMon.OptionsBehavior.Editable = false;
            this.tlIMMon.OptionsBehavior.PopulateServiceColumns = true;
            this.tlIMMon.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlIMMon.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.tlIMMon.OptionsView.ShowColumns = false;
            this.tlIMMon.OptionsView.ShowHorzLines = false;
            this.tlIMMon.OptionsView.ShowIndicator = false;
            this.tlIMMon.OptionsView.ShowVertLines = false;
            this.tlIMMon.SelectImageList = this.icGroupPolicy;
            this.tlIMMon.Size = new Size(223, 462);
            this.tlIMMon.TabIndex = 0;
            this.tlIMMon.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.tlIMMon_AfterFocusNode);
            // 
            // tlcPolicy
            // 
            this.tlcPolicy.Caption = "通讯软件";
            this.tlcPolicy.FieldName = "policy";
            this.tlcPolicy.MinWidth = 87;
            this.tlcPolicy.Name = "tlcPolicy";
            this.tlcPolicy.OptionsColumn.AllowMove = false;
            this.tlcPolicy.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcPolicy.Visible = true;
            this.tlcPolicy.VisibleIndex = 0;
            this.tlcPolicy.Width = 87;
            // 
            // icGroupPolicy
            // 
            this.icGroupPolicy.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("icGroupPolicy.ImageStream")));
            this.icGroupPolicy.Images.SetKeyName(0, "QQ 001.png");
            this.icGroupPolicy.InsertGalleryImage("customer_16x16.png", "images/people/customer_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/people/customer_16x16.png"), 1);
            this.icGroupPolicy.Images.SetKeyName(1, "customer_16x16.png");
            this.icGroupPolicy.Images.SetKeyName(2, "skype.png");
            // 
            // IMMonPolicyList
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.tlIMMon);
            this.Name = "IMMonPolicyList";
            this.Size = new Size(223, 462);
            ((ISupportInitialize)(this.tlIMMon)).EndInit();
            ((ISupportInitialize)(this.icGroupPolicy)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
