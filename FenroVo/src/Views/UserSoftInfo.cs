/*
 * Displays the installed-software list for the user selected by UserInfo.Uid in a read-only grid.
 * When the control's Load event fires, the list is fetched from UserInfo.getSoftDetail and bound
 * directly as the grid's DataSource. The four columns pick their values by the field names name,
 * version, publisher and install. If the query throws, an error box is shown and the grid gets no
 * data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using EvleBex.NSec.Controls;
using FenroVo.Models;
using EvleBex.Util;
using EvleBex.NSec.Common;
using MySql.Data.MySqlClient;
using EvleBex.NSec.Models;
namespace FenroVo.Views
{
    public class UserSoftInfo : BaseModule
    {
        #region 组件
        private IContainer components;
        #endregion

        #region 界面变量
        private DevExpress.XtraEditors.PanelControl pcDetail;
        private DevExpress.XtraEditors.PanelControl pcNormal;
        private DevExpress.XtraGrid.GridControl gcSoftInfo;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSoftInfo;
        private DevExpress.XtraGrid.Columns.GridColumn gcName;
        private DevExpress.XtraGrid.Columns.GridColumn gcVersion;
        private DevExpress.XtraGrid.Columns.GridColumn gcPublisher;
        private DevExpress.XtraGrid.Columns.GridColumn gcInstall;
        #endregion

        #region 构造方法
        public UserSoftInfo()
        {
            InitializeComponent();
        }
        #endregion
 
        #region override
        private void UserSoftInfo_Load(object sender, EventArgs e)
        {
            try
            {
                gcSoftInfo.DataSource = new UserInfo().getSoftDetail(UserInfo.Uid);
            }
            catch
            {
                XtraMessageBox.Show("查询终端信息失败", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The Load handler is hooked up near the end of this setup, and that is what makes the
        /// query in UserSoftInfo_Load run.
        /// </summary>
        private void InitializeComponent()
        {
            this.pcDetail = new DevExpress.XtraEditors.PanelControl();
            this.pcNormal = new DevExpress.XtraEditors.PanelControl();
            this.gcSoftInfo = new DevExpress.XtraGrid.GridControl();
            this.gvSoftInfo = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcVersion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPublisher = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcInstall = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.pcDetail)).BeginInit();
            this.pcDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcNormal)).BeginInit();
            this.pcNormal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcSoftInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSoftInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // pcDetail
            // 
            this.pcDetail.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcDetail.Controls.Add(this.pcNormal);
            this.pcDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcDetail.Location = new System.Drawing.Point(0, 0);
            this.pcDetail.Margin = new System.Windows.Forms.Padding(5, 0, 3, 0);
            this.pcDetail.Name = "pcDetail";
            this.pcDetail.Size = new System.Drawing.Size(915, 600);
            this.pcDetail.TabIndex = 2;
            // 
            // pcNormal
            // 
            this.pcNormal.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcNormal.Controls.Add(this.gcSoftInfo);
            this.pcNormal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcNormal.Location = new System.Drawing.Point(0, 0);
            this.pcNormal.Name = "pcNormal";
            this.pcNormal.Size = new System.Drawing.Size(915, 600);
            this.pcNormal.TabIndex = 8;
            // 
            // gcSoftInfo
            // 
            this.gcSoftInfo.BackgroundImageLayout = ImageLayout.None;
            this.gcSoftInfo.Dock = DockStyle.Fill;
            this.gcSoftInfo.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcSoftInfo.Location = new Point(0, 0);
            this.gcSoftInfo.MainView = this.gvSoftInfo;
            this.gcSoftInfo.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.gcSoftInfo.Name = "gcSoftInfo";
            this.gcSoftInfo.Size = new System.Drawing.Size(915, 600);
            this.gcSoftInfo.TabIndex = 3;
            this.gcSoftInfo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSoftInfo});
            // 
            // gvSoftInfo
            // 
            this.gvSoftInfo.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.gvSoftInfo.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvSoftInfo.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.gvSoftInfo.Appearance.HorzLine.Options.UseBackColor = true;
            this.gvSoftInfo.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcName,
            this.gcVersion,
            this.gcPublisher,
            this.gcInstall});
            this.gvSoftInfo.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gvSoftInfo.GridControl = this.gcSoftInfo;
            this.gvSoftInfo.Name = "gvSoftInfo";
            this.gvSoftInfo.OptionsBehavior.Editable = false;
            this.gvSoftInfo.OptionsCustomization.AllowColumnMoving = false;
            this.gvSoftInfo.OptionsCustomization.AllowFilter = false;
            this.gvSoftInfo.OptionsCustomization.AllowGroup = false;
            this.gvSoftInfo.OptionsView.EnableAppearanceEvenRow = true;
            this.gvSoftInfo.OptionsView.ShowGroupPanel = false;
            this.gvSoftInfo.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvSoftInfo.OptionsView.ShowIndicator = false;
            this.gvSoftInfo.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gvSoftInfo.RowHeight = 22;
            // 
            // gcName
            // 
            this.gcName.Caption = "软件名称";
            this.gcName.FieldName = "name";
            this.gcName.Name = "gcName";
            this.gcName.OptionsColumn.AllowShowHide = false;
            this.gcName.Visible = true;
            this.gcName.VisibleIndex = 0;
            this.gcName.Width = 200;
            // 
            // gcVersion
            // 
            this.gcVersion.Caption = "版本";
            this.gcVersion.FieldName = "version";
            this.gcVersion.Name = "gcVersion";
            this.gcVersion.OptionsColumn.AllowShowHide = false;
            this.gcVersion.Visible = true;
            this.gcVersion.VisibleIndex = 1;
            this.gcVersion.Width = 92;
            // 
            // gcPublisher
            // 
            this.gcPublisher.Caption = "开发商";
            this.gcPublisher.FieldName = "publisher";
            this.gcPublisher.Name = "gcPublisher";
            this.gcPublisher.OptionsColumn.AllowShowHide = false;
            this.gcPublisher.Visible = true;
            this.gcPublisher.VisibleIndex = 2;
            this.gcPublisher.Width = 200;
            // 
            // gcInstall
            // 
            this.gcInstall.Caption = "安装路径";
            this.gcInstall.FieldName = "install";
            this.gcInstall.Name = "gcInstall";
            this.gcInstall.OptionsColumn.AllowShowHide = false;
            this.gcInstall.Visible = true;
            this.gcInstall.VisibleIndex = 3;
            this.gcInstall.Width = 421;
            // 
            // UserSoftInfo
            // 
            this.Load += new System.EventHandler(this.UserSoftInfo_Load);
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pcDetail);
            this.Name = "UserSoftInfo";
            this.Size = new System.Drawing.Size(915, 600);
            ((System.ComponentModel.ISupportInitialize)(this.pcDetail)).EndInit();
            this.pcDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcNormal)).EndInit();
            this.pcNormal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcSoftInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSoftInfo)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion


    }
}
