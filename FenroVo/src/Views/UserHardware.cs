/*
 * Fetches hardware rows for the current uid once, on Load, and binds them to a read-only tree that
 * nests them by key and parent fields. InitializeComponent builds the tree, its single column and
 * the image collection, then hooks up the Load handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NSEC.Controls;
using DevExpress.XtraTreeList.Nodes;
using FenroVo.Models;
using DevExpress.Images;
using MySql.Data.MySqlClient;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
namespace FenroVo.Views
{
    /// <summary>
    /// Shows the selected computer's hardware as a tree. Flat rows are nested through KeyName and
    /// ParentName, ImageName picks each icon, and the name field is the only visible column.
    /// </summary>
    public class UserHardware : BaseModule
    {
        #region 组件
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraTreeList.TreeList tlHardware;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcWebCaption;
        private DevExpress.Utils.ImageCollection icHardware;
        #endregion

        #region 构造方法
        public UserHardware()
        {
            InitializeComponent();
        }
        #endregion

        #region override
        private void UserHardware_Load(object sender, EventArgs e)
        {
            // Uid is read when the control loads, so the tree shows the computer that was selected
            // at that moment. Later selection changes do not refresh it.
            tlHardware.DataSource = new UserInfo().getHardware(InfoCenter.UserInfo.Uid);
        }
        protected override void Dispose(bool disposing)
        {
            // icHardware was created with this container, so disposing the container also disposes
            // the images.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The Load handler is attached here, so no data is fetched until the control first loads.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserHardware));
            this.tlHardware = new DevExpress.XtraTreeList.TreeList();
            this.tlcWebCaption = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.icHardware = new DevExpress.Utils.ImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tlHardware)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icHardware)).BeginInit();
            this.SuspendLayout();
            // 
            // tlHardware
            // 
            this.tlHardware.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcWebCaption});
            this.tlHardware.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlHardware.ImageIndexFieldName = "ImageName";
            this.tlHardware.KeyFieldName = "KeyName";
            this.tlHardware.Location = new System.Drawing.Point(0, 0);
            this.tlHardware.Name = "tlHardware";
            this.tlHardware.OptionsBehavior.AllowRecursiveNodeChecking = true;
            this.tlHardware.OptionsBehavior.Editable = false;
            this.tlHardware.OptionsBehavior.PopulateServiceColumns = true;
            this.tlHardware.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlHardware.OptionsView.ShowColumns = false;
            this.tlHardware.OptionsView.ShowFocusedFrame = false;
            this.tlHardware.OptionsView.ShowHorzLines = false;
            this.tlHardware.OptionsView.ShowIndicator = false;
            this.tlHardware.OptionsView.ShowVertLines = false;
            this.tlHardware.ParentFieldName = "ParentName";
            this.tlHardware.Size = new System.Drawing.Size(223, 462);
            this.tlHardware.TabIndex = 0;
            // 
            // tlcWebCaption
            // 
            this.tlcWebCaption.FieldName = "name";
            this.tlcWebCaption.MinWidth = 32;
            this.tlcWebCaption.Name = "tlcWebCaption";
            this.tlcWebCaption.OptionsColumn.AllowEdit = false;
            this.tlcWebCaption.OptionsColumn.AllowMove = false;
            this.tlcWebCaption.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcWebCaption.Visible = true;
            this.tlcWebCaption.VisibleIndex = 0;
            this.tlcWebCaption.Width = 295;
            // 
            // icHardware
            // 
            this.icHardware.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("icHardware.ImageStream")));
            this.icHardware.InsertGalleryImage("properties_16x16.png", "images/setup/properties_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/setup/properties_16x16.png"), 0);
            this.icHardware.Images.SetKeyName(0, "properties_16x16.png");
            // 
            // UserHardware
            // 
            this.Load += new System.EventHandler(this.UserHardware_Load);
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlHardware);
            this.Name = "UserHardware";
            this.Size = new System.Drawing.Size(223, 462);
            ((System.ComponentModel.ISupportInitialize)(this.tlHardware)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icHardware)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
