using System;
using System.ComponentModel;
using System.Windows.Forms;
using FenroVo.Views.Others;
using NSEC.Controls;
using NSEC.Controls.Models;
using NSEC.Core.Services;
using EvleBex.NSec.Core.PO;
using EvleBex.NSec.Core.Services;

namespace FenroVo.Views.MaintainCenter
{
    public class AutoManagement : BaseModule
    {
        protected BackImage BackImageWhite; //!<空部分

        private IContainer components;
        private UserTreelist utlPcInfo;
        private TableLayoutPanel tlpTaskMgr;
        private DevExpress.XtraEditors.PanelControl pcBackPic;
        private AutoRuns userautoRuns;

        public AutoManagement()
        {
            this.SuspendLayout();
            InitializeComponent();
            InitUserTreeList();
        }
        /*!
 * \brief
 * 对用户列表进行初始化
 * 
 * \returns
 * void
 */

        private void InitUserTreeList()
        {
            ShowDetail(false);
            try
            {
                utlPcInfo.DrawTreeList(false, true, true);
            }
            catch
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("连接超时,请确认服务器是否开启", "错误", MessageBoxButtons.OK,
                                                           MessageBoxIcon.Error);
            }  
        }
        /*!
         * \brief
         * 对页面进行自定义布局
         * 
         * \returns
         * void
         */
        private void InitView()
        {
            BackImageWhite = new BackImage(pcBackPic, BackImage.BackColorSetting.White);
            pcBackPic.Controls.Add(BackImageWhite);
            BackImageWhite.SetPicture(BackImage.DBCLICK);
            BackImageWhite.BringToFront();
        }
        /*!
 * \brief
 * 是否显示详情界面
 * 
 * \param flg
 * 是否显示详情界面
 * 
 * \returns
 * void
 */

        private void ShowDetail(bool flg)
        {
            userautoRuns.Visible = flg;
            pcBackPic.Appearance.BackColor = flg ? System.Drawing.Color.Transparent : System.Drawing.Color.White;
        }
        /*!
 * \brief
 * 双击列表事件
 * 
 * \param sender
 * System.Object
 * 
 * \param e
 * EvleBex.NSec.Models.TreeEventArgs
 * 
 * \returns
 * void
 */

        private void DoubleClickEventHandler(object sender, TreeEventArgs e)
        {
            if (string.IsNullOrEmpty(e.Uid))
            {
                return;
            }
            var currComputer = ComputerPool.GetInstance().GetComputer(e.Uid);
            UXImpro.WriteUXLog(UXLOG_TYPE.CLICK_CONTROL, "在开机启动项中双击了一个用户：" + currComputer.userName);
            if (currComputer.IsPCUnAuth())
            {
                ShowDetail(false);
                BackImageWhite.Visible = true;
                DevExpress.XtraEditors.XtraMessageBox.Show("此用户未授权，无法对其进行管理操作，请尽快购买授权。", "用户未授权", MessageBoxButtons.OK,
                   MessageBoxIcon.Asterisk);
                 
                return;
                
            }
            ShowDetail(true);
            BackImageWhite.Visible = false;
            userautoRuns.ShowDetail(e.Uid);
        }
        /*!
 * \brief
 * 页面加载事件
 * 
 * \returns
 * void
 */

        private void NetManagement_Load(object sender, EventArgs e)
        {
            InitView();
            this.ResumeLayout(true);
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.utlPcInfo = new NSEC.Controls.UserTreelist();
            this.tlpTaskMgr = new System.Windows.Forms.TableLayoutPanel();
            this.pcBackPic = new DevExpress.XtraEditors.PanelControl();
            this.userautoRuns = new FenroVo.Views.MaintainCenter.AutoRuns();
            this.tlpTaskMgr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcBackPic)).BeginInit();
            this.pcBackPic.SuspendLayout();
            this.SuspendLayout();
            // 
            // utlPcInfo
            // 
            this.utlPcInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.utlPcInfo.Location = new System.Drawing.Point(0, 0);
            this.utlPcInfo.Margin = new System.Windows.Forms.Padding(0);
            this.utlPcInfo.Name = "utlPcInfo";
            this.utlPcInfo.Size = new System.Drawing.Size(188, 587);
            this.utlPcInfo.TabIndex = 1;
            this.utlPcInfo.ZoomFactor = 1F;
            this.utlPcInfo.MouseDoubleClickEvent += new NSEC.Controls.UserTreelist.MouseDoubleClickHandler(this.DoubleClickEventHandler);
            // 
            // tlpTaskMgr
            // 
            this.tlpTaskMgr.ColumnCount = 2;
            this.tlpTaskMgr.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.22761F));
            this.tlpTaskMgr.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80.77239F));
            this.tlpTaskMgr.Controls.Add(this.utlPcInfo, 0, 0);
            this.tlpTaskMgr.Controls.Add(this.pcBackPic, 1, 0);
            this.tlpTaskMgr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpTaskMgr.Location = new System.Drawing.Point(0, 0);
            this.tlpTaskMgr.Name = "tlpTaskMgr";
            this.tlpTaskMgr.RowCount = 1;
            this.tlpTaskMgr.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpTaskMgr.Size = new System.Drawing.Size(979, 587);
            this.tlpTaskMgr.TabIndex = 2;
            // 
            // pcBackPic
            // 
            this.pcBackPic.Appearance.BackColor = System.Drawing.Color.White;
            this.pcBackPic.Appearance.Options.UseBackColor = true;
            this.pcBackPic.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcBackPic.Controls.Add(this.userautoRuns);
            this.pcBackPic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcBackPic.Location = new System.Drawing.Point(191, 3);
            this.pcBackPic.Name = "pcBackPic";
            this.pcBackPic.Size = new System.Drawing.Size(785, 581);
            this.pcBackPic.TabIndex = 2;
            // 
            // userautoRuns
            // 
            this.userautoRuns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userautoRuns.Location = new System.Drawing.Point(0, 0);
            this.userautoRuns.Name = "userautoRuns";
            this.userautoRuns.Size = new System.Drawing.Size(785, 581);
            this.userautoRuns.TabIndex = 0;
            this.userautoRuns.ZoomFactor = 1F;
            // 
            // AutoManagement
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tlpTaskMgr);
            this.Name = "AutoManagement";
            this.Size = new System.Drawing.Size(979, 587);
            this.Load += new System.EventHandler(this.NetManagement_Load);
            this.tlpTaskMgr.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcBackPic)).EndInit();
            this.pcBackPic.ResumeLayout(false);
            this.ResumeLayout(false);

        }


    }
}
