namespace FenroVo.Views.MaintainCenter
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using FenroVo.Views.Others;
    using NSEC.Controls;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class TaskManagement : BaseModule
    {
        protected BackImage BackImageWhite;
        private Container components = null;
        private static string Uid;
        private TableLayoutPanel tlpTaskMgr;
        private UserTreelist utlPcInfo;
        private PanelControl pcBackPic;
        private TaskMgr usertaskMgr;

        public TaskManagement()
        {
            this.SuspendLayout();
            this.InitializeComponent();
            this.InitUserTreeList();
        }

        private void InitUserTreeList()
        {
            this.ShowDetail(false);
            try
            {
                utlPcInfo.DrawTreeList(false, true, true);
            }
            catch
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("连接超时,请确认服务器是否开启", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void InitView()
        {
            this.BackImageWhite = new BackImage(this.pcBackPic, BackImage.BackColorSetting.White);
            this.pcBackPic.Controls.Add(this.BackImageWhite);
            this.BackImageWhite.SetPicture(BackImage.DBCLICK);
            this.BackImageWhite.BringToFront();
        }

        private void ShowDetail(bool flg)
        {
            this.usertaskMgr.Visible = flg;
            this.pcBackPic.Appearance.BackColor = flg ? Color.Transparent : Color.White;
        }

        private void DoubleClickEventHandler(object sender, NSEC.Controls.Models.TreeEventArgs e)
        {
            if(string.IsNullOrEmpty(e.Uid))
            {
                return;
            }
            Uid = e.Uid;
            NSEC.Core.PO.Terminal computer = NSEC.Core.Services.ComputerPool.GetInstance().GetComputer(e.Uid);
            EvleBex.NSec.Core.Services.UXImpro.WriteUXLog(EvleBex.NSec.Core.Services.UXLOG_TYPE.LBtDB, "在任务管理器中双击了一个用户：" + computer.userName);
            if (usertaskMgr.IsTimerEnabled())
            {
                usertaskMgr.ModuleRelease();
            }
            if (computer.IsPCUnAuth())
            {
                this.ShowDetail(false);
                BackImageWhite.Visible = true;
                DevExpress.XtraEditors.XtraMessageBox.Show("此用户未授权，无法对其进行管理操作，请尽快购买授权。", "用户未授权", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                this.ShowDetail(true);
                BackImageWhite.Visible = false;
                usertaskMgr.ShowDetail(e.Uid);
            }
        }

        private void InvalidatedAgent(object sender, InvalidateEventArgs e)
        {
            Control control = (Control) sender;
            if ((control.Name != null) && control.Name.Equals(this.Name))
            {
                if (control.Parent != null)
                {
                    if (!string.IsNullOrEmpty(Uid))
                    {
                        usertaskMgr.ShowDetail(Uid);
                    }
                }
                else
                {
                    usertaskMgr.ModuleRelease();
                }
            }
        }

        private void TaskManagement_Load(object sender, EventArgs e)
        {
            this.InitView();
            this.ResumeLayout(true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.utlPcInfo = new UserTreelist();
            this.tlpTaskMgr = new TableLayoutPanel();
            this.pcBackPic = new PanelControl();
            this.usertaskMgr = new TaskMgr();
            this.tlpTaskMgr.SuspendLayout();
            this.pcBackPic.BeginInit();
            this.pcBackPic.SuspendLayout();
            base.SuspendLayout();
            this.utlPcInfo.Dock = DockStyle.Fill;
            this.utlPcInfo.Location = new Point(0, 0);
            this.utlPcInfo.Margin = new Padding(0);
            this.utlPcInfo.Name = "utlPcInfo";
            this.utlPcInfo.Size = new Size(0xbc, 0x24b);
            this.utlPcInfo.TabIndex = 1;
            this.utlPcInfo.ZoomFactor = 1f;
            this.utlPcInfo.MouseDoubleClickEvent += new UserTreelist.MouseDoubleClickHandler(this.DoubleClickEventHandler);
            this.tlpTaskMgr.ColumnCount = 2;
            this.tlpTaskMgr.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 19.22761f));
            this.tlpTaskMgr.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 80.77239f));
            this.tlpTaskMgr.Controls.Add(this.utlPcInfo, 0, 0);
            this.tlpTaskMgr.Controls.Add(this.pcBackPic, 1, 0);
            this.tlpTaskMgr.Dock = DockStyle.Fill;
            this.tlpTaskMgr.Location = new Point(0, 0);
            this.tlpTaskMgr.Name = "tlpTaskMgr";
            this.tlpTaskMgr.RowCount = 1;
            this.tlpTaskMgr.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            this.tlpTaskMgr.Size = new Size(0x3d3, 0x24b);
            this.tlpTaskMgr.TabIndex = 2;
            this.pcBackPic.Appearance.BackColor = Color.White;
            this.pcBackPic.Appearance.Options.UseBackColor = true;
            this.pcBackPic.BorderStyle = BorderStyles.NoBorder;
            this.pcBackPic.Controls.Add(this.usertaskMgr);
            this.pcBackPic.Dock = DockStyle.Fill;
            this.pcBackPic.Location = new Point(0xbf, 3);
            this.pcBackPic.Name = "pcBackPic";
            this.pcBackPic.Size = new Size(0x311, 0x245);
            this.pcBackPic.TabIndex = 2;
            this.usertaskMgr.Dock = DockStyle.Fill;
            this.usertaskMgr.Location = new Point(0, 0);
            this.usertaskMgr.Name = "usertaskMgr";
            this.usertaskMgr.Size = new Size(0x311, 0x245);
            this.usertaskMgr.TabIndex = 0;
            this.usertaskMgr.ZoomFactor = 1f;
            base.AutoScaleMode = AutoScaleMode.None;
            base.Controls.Add(this.tlpTaskMgr);
            base.Name = "TaskManagement";
            base.Size = new Size(0x3d3, 0x24b);
            base.Load += new EventHandler(this.TaskManagement_Load);
            base.Invalidated += new InvalidateEventHandler(this.InvalidatedAgent);
            this.tlpTaskMgr.ResumeLayout(false);
            this.pcBackPic.EndInit();
            this.pcBackPic.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
