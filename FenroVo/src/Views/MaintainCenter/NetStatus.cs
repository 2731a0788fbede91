/*
 * Shows a read-only grid of per-process network records for a user, with columns bound to the
 * fields image, pid, protocol, local, remote, state and path. Panel is the entry point: it places
 * a background picture over the host panel and, when UserInfo.OnlineState is 0, leaves that
 * picture showing instead of the data. Otherwise it removes the picture, and ShowDetail fetches
 * rows through a core model built for UserInfo.Uid, binds them to the grid, then closes the model.
 * The constructor runs InitializeComponent first because both methods use the grid it creates.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Data.Odbc;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.Data;
using DevExpress.XtraTab;
using DevExpress.XtraRichEdit.API.Native;
using EvleBex.NSec.Core;
using FenroVo.Views.InfoCenter;



namespace FenroVo.Views.MaintainCenter
{
    /// <summary>
    /// 联网状态描述类
    /// </summary>
    public class NetStatus : NSEC.Controls.BaseModule
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl pcDetail;
        private DevExpress.XtraEditors.PanelControl pcNormal;
        private DevExpress.XtraGrid.GridControl gcWebLink;
        private DevExpress.XtraGrid.Views.Grid.GridView gvWebLink;
        private DevExpress.XtraGrid.Columns.GridColumn gcImage;
        private DevExpress.XtraGrid.Columns.GridColumn gcProtocol;
        private DevExpress.XtraGrid.Columns.GridColumn gcLocal;
        private DevExpress.XtraGrid.Columns.GridColumn gcRemote;
        private DevExpress.XtraGrid.Columns.GridColumn gcState;
        private DevExpress.XtraGrid.Columns.GridColumn gcPid;
        private DevExpress.XtraGrid.Columns.GridColumn gcPath;

        /// <summary>
        /// 联网状态
        /// </summary>
        public NetStatus()
        {
  
            InitializeComponent();
        }



        /// <summary>
        /// 显示详细
        /// </summary>
        public void ShowDetail(string uid)
        {
            // Close is reached only after the result is bound to the grid, so if GetNetStatusSyn
            // throws, Close is skipped.
            var detail =new EvleBex.NSec.Core.Models.MaintainCenter.NetStatus(uid);
            this.gcWebLink.DataSource =detail.GetNetStatusSyn();
            detail.Close ();
        }

        /// <summary>
        /// 加载面板
        /// </summary>
        /// <param name="panel">容器面板</param>
        public override void Panel(PanelControl panel)
        {
            var back = new Others.BackImage(panel, Others.BackImage.BackColorSetting.White);
            panel.Controls.Add(back);
            back.SetPicture(Others.BackImage.VIEWONLINE);
            back.BringToFront();
            // Any value other than 0 takes the data path.
            if (UserInfo.OnlineState== 0)
            {
                back.Visible = true;
                return;
            }
            else
            {
                // The picture was added and brought to front before the check, so it is taken off
                // again here before the grid is filled.
                panel.Controls.Remove(back);
                this.ShowDetail(UserInfo.Uid);
                return;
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
        /// Nests pcDetail, pcNormal and gcWebLink, each docked to fill; columns bind by FieldName,
        /// so rows need those field names to show values.
        /// </summary>
        private void InitializeComponent()
        {
            this.pcDetail = new DevExpress.XtraEditors.PanelControl();
            this.pcNormal = new DevExpress.XtraEditors.PanelControl();
            this.gcWebLink = new DevExpress.XtraGrid.GridControl();
            this.gvWebLink = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcImage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcProtocol = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcLocal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcRemote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcState = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPath = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.pcDetail)).BeginInit();
            this.pcDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcNormal)).BeginInit();
            this.pcNormal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcWebLink)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWebLink)).BeginInit();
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
            this.pcNormal.Controls.Add(this.gcWebLink);
            this.pcNormal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcNormal.Location = new System.Drawing.Point(0, 0);
            this.pcNormal.Name = "pcNormal";
            this.pcNormal.Size = new System.Drawing.Size(915, 600);
            this.pcNormal.TabIndex = 8;
            // 
            // gcWebLink
            // 
            this.gcWebLink.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.gcWebLink.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcWebLink.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcWebLink.Location = new System.Drawing.Point(0, 0);
            this.gcWebLink.MainView = this.gvWebLink;
            this.gcWebLink.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.gcWebLink.Name = "gcWebLink";
            this.gcWebLink.Size = new System.Drawing.Size(915, 600);
            this.gcWebLink.TabIndex = 3;
            this.gcWebLink.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvWebLink});
            // 
            // gvWebLink
            // 
            this.gvWebLink.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.gvWebLink.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvWebLink.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(237, 237, 237);
            this.gvWebLink.Appearance.HorzLine.Options.UseBackColor = true;
            this.gvWebLink.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcImage,
            this.gcPid,
            this.gcProtocol,
            this.gcLocal,
            this.gcRemote,
            this.gcState,
            this.gcPath});
            this.gvWebLink.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gvWebLink.GridControl = this.gcWebLink;
            this.gvWebLink.Name = "gvWebLink";
            this.gvWebLink.OptionsBehavior.Editable = false;
            this.gvWebLink.OptionsCustomization.AllowColumnMoving = false;
            this.gvWebLink.OptionsCustomization.AllowGroup = false;
            this.gvWebLink.OptionsView.EnableAppearanceEvenRow = true;
            this.gvWebLink.OptionsView.ShowGroupPanel = false;
            this.gvWebLink.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gvWebLink.OptionsView.ShowIndicator = false;
            this.gvWebLink.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvWebLink.RowHeight = 22;
            // 
            // gcImage
            // 
            this.gcImage.Caption = "进程名";
            this.gcImage.FieldName = "image";
            this.gcImage.Name = "gcImage";
            this.gcImage.OptionsColumn.AllowShowHide = false;
            this.gcImage.Visible = true;
            this.gcImage.VisibleIndex = 0;
            this.gcImage.Width = 145;
            // 
            // gcPid
            // 
            this.gcPid.Caption = "进程Id";
            this.gcPid.FieldName = "pid";
            this.gcPid.Name = "gcPid";
            this.gcPid.OptionsColumn.AllowShowHide = false;
            this.gcPid.Visible = true;
            this.gcPid.VisibleIndex = 1;
            this.gcPid.Width = 70;
            // 
            // gcProtocol
            // 
            this.gcProtocol.Caption = "协议";
            this.gcProtocol.FieldName = "protocol";
            this.gcProtocol.Name = "gcProtocol";
            this.gcProtocol.OptionsColumn.AllowShowHide = false;
            this.gcProtocol.Visible = true;
            this.gcProtocol.VisibleIndex = 2;
            this.gcProtocol.Width = 72;
            // 
            // gcLocal
            // 
            this.gcLocal.Caption = "本地地址";
            this.gcLocal.FieldName = "local";
            this.gcLocal.Name = "gcLocal";
            this.gcLocal.OptionsColumn.AllowShowHide = false;
            this.gcLocal.Visible = true;
            this.gcLocal.VisibleIndex = 3;
            this.gcLocal.Width = 160;
            // 
            // gcRemote
            // 
            this.gcRemote.Caption = "远程地址";
            this.gcRemote.FieldName = "remote";
            this.gcRemote.Name = "gcRemote";
            this.gcRemote.OptionsColumn.AllowShowHide = false;
            this.gcRemote.Visible = true;
            this.gcRemote.VisibleIndex = 4;
            this.gcRemote.Width = 160;
            // 
            // gcState
            // 
            this.gcState.Caption = "连接状态";
            this.gcState.FieldName = "state";
            this.gcState.Name = "gcState";
            this.gcState.OptionsColumn.AllowShowHide = false;
            this.gcState.Visible = true;
            this.gcState.VisibleIndex = 5;
            this.gcState.Width = 100;
            // 
            // gcPath
            // 
            this.gcPath.Caption = "进程路径";
            this.gcPath.FieldName = "path";
            this.gcPath.Name = "gcPath";
            this.gcPath.OptionsColumn.AllowShowHide = false;
            this.gcPath.Visible = true;
            this.gcPath.VisibleIndex = 6;
            this.gcPath.Width = 207;
            // 
            // NetStatus
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pcDetail);
            this.Name = "WebLink";
            this.Size = new System.Drawing.Size(915, 600);
            ((System.ComponentModel.ISupportInitialize)(this.pcDetail)).EndInit();
            this.pcDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcNormal)).EndInit();
            this.pcNormal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcWebLink)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWebLink)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
