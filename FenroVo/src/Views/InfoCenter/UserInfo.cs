using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using FenroVo.Views.Others;
using NSEC.Controls;
using NSEC.Controls.Models;
using NSEC.Core.PO;
using NSEC.Core.Services;

namespace FenroVo.Views.InfoCenter
{
    /// <summary>
    /// 信息中心：左边终端树，双击终端后右边显示该终端的各页。
    /// 各页从这里的静态成员读取当前终端
    /// </summary>
    public class UserInfo : BaseModule
    {
        public static string Uid { get; set; }          //当前终端uid
        public static string DivId { get; set; }        //其部门ID
        public static string UserName { get; set; }     //其名称
        public static int OnlineState { get; set; }     //在线状态，0为离线
        public static bool IsUserInfo { get; set; }     //各页是否显示在信息中心中（不显示部门/用户选择）
        public static bool Isfirst { get; set; } = true; //工作统计第一次打开（之后沿用其日期和按日/按月）

        protected BackImage BackImageWhite; //!<空部分

        private TableLayoutPanel tlpInfo;
        private UserTreelist utlPcInfo;
        private PanelControl pcBackPic;
        private TabControl tcInfo;

        public UserInfo()
        {
            InitializeComponent();
            InitUserTreeList();
        }

        /*!
         * \brief
         * 对用户列表进行初始化
         */
        private void InitUserTreeList()
        {
            tcInfo.Visible = false;
            try
            {
                utlPcInfo.DrawTreeList(false, true, true);
            }
            catch
            {
                XtraMessageBox.Show("连接超时,请确认服务器是否开启", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /*!
         * \brief
         * 双击终端：记下当前终端，重建其各页（各页在创建或加载时读取当前终端）
         */
        private void DoubleClickEventHandler(object sender, TreeEventArgs e)
        {
            if (string.IsNullOrEmpty(e.Uid))
            {
                return;
            }
            Terminal computer = ComputerPool.GetInstance().GetComputer(e.Uid);
            if (computer.IsPCUnAuth())
            {
                XtraMessageBox.Show("此用户未授权，无法对其进行管理操作，请尽快购买授权。", "用户未授权", MessageBoxButtons.OK,
                   MessageBoxIcon.Asterisk);
                return;
            }
            Uid = computer.uid;
            DivId = computer.deptID;
            UserName = computer.userName;
            OnlineState = computer.status;
            IsUserInfo = true;

            int selected = Math.Max(tcInfo.SelectedIndex, 0);
            tcInfo.SuspendLayout();
            while (tcInfo.TabPages.Count > 0)
            {
                tcInfo.TabPages[0].Dispose();
            }
            AddPage("基本信息", new UserBasicInfo());
            AddPage("策略", new PolicyInfo());
            AddPage("软件", new SoftInfo());
            AddPage("磁盘", new DiskInfo());
            AddPage("硬件", new UserHardware());
            AddPage("网络连接", new MaintainCenter.NetStatus());
            AddPage("网页访问记录", new Monitor.WebMonitorResult());
            AddPage("文件操作记录", new Monitor.FileoperResult());
            AddPage("打印记录", new Monitor.PrintLogResult());
            AddPage("软件使用日志", new Monitor.SoftLogResult());
            AddPage("工作统计", new Stat.UserWorkStat());
            Isfirst = false;
            tcInfo.SelectedIndex = selected;
            tcInfo.ResumeLayout(true);
            tcInfo.Visible = true;
            BackImageWhite.Visible = false;
            tcInfo_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// 显示的页像内容区的页面一样刷新（各页在 Invalidated 中按当前终端读取数据）
        /// </summary>
        private void tcInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tcInfo.SelectedTab != null)
            {
                tcInfo.SelectedTab.Controls[0].Controls[0].Invalidate();
            }
        }

        /// <summary>
        /// 一页：视图放在页内的面板上，再把面板交给视图，然后加入各页
        /// </summary>
        private void AddPage(string text, BaseModule view)
        {
            TabPage page = new TabPage(text);
            PanelControl panel = new PanelControl { Dock = DockStyle.Fill, BorderStyle = BorderStyles.NoBorder };
            page.Controls.Add(panel);
            view.Dock = DockStyle.Fill;
            panel.Controls.Add(view);
            view.Panel(panel);
            tcInfo.TabPages.Add(page);
        }

        /// <summary>
        /// 信息中心显示时各页处于信息中心模式；离开后功能区的审计页恢复部门/用户选择
        /// </summary>
        private void UserInfo_ParentChanged(object sender, EventArgs e)
        {
            IsUserInfo = Parent != null;
        }

        private void UserInfo_Load(object sender, EventArgs e)
        {
            BackImageWhite = new BackImage(pcBackPic, BackImage.BackColorSetting.White);
            pcBackPic.Controls.Add(BackImageWhite);
            BackImageWhite.SetPicture(BackImage.DBCLICK);
            BackImageWhite.BringToFront();
            BackImageWhite.Visible = !tcInfo.Visible;
        }

        private void InitializeComponent()
        {
            this.utlPcInfo = new UserTreelist();
            this.tlpInfo = new TableLayoutPanel();
            this.pcBackPic = new PanelControl();
            this.tcInfo = new TabControl();
            this.tlpInfo.SuspendLayout();
            this.pcBackPic.SuspendLayout();
            this.SuspendLayout();
            // 
            // utlPcInfo
            // 
            this.utlPcInfo.Dock = DockStyle.Fill;
            this.utlPcInfo.Margin = new Padding(0);
            this.utlPcInfo.Name = "utlPcInfo";
            this.utlPcInfo.MouseDoubleClickEvent += new UserTreelist.MouseDoubleClickHandler(this.DoubleClickEventHandler);
            // 
            // tlpInfo
            // 
            this.tlpInfo.ColumnCount = 2;
            this.tlpInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 19.22761F));
            this.tlpInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 80.77239F));
            this.tlpInfo.Controls.Add(this.utlPcInfo, 0, 0);
            this.tlpInfo.Controls.Add(this.pcBackPic, 1, 0);
            this.tlpInfo.Dock = DockStyle.Fill;
            this.tlpInfo.Name = "tlpInfo";
            this.tlpInfo.RowCount = 1;
            this.tlpInfo.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            // 
            // pcBackPic
            // 
            this.pcBackPic.Appearance.BackColor = System.Drawing.Color.White;
            this.pcBackPic.Appearance.Options.UseBackColor = true;
            this.pcBackPic.BorderStyle = BorderStyles.NoBorder;
            this.pcBackPic.Controls.Add(this.tcInfo);
            this.pcBackPic.Dock = DockStyle.Fill;
            this.pcBackPic.Name = "pcBackPic";
            // 
            // tcInfo
            // 
            this.tcInfo.Dock = DockStyle.Fill;
            this.tcInfo.Name = "tcInfo";
            this.tcInfo.SelectedIndexChanged += new EventHandler(this.tcInfo_SelectedIndexChanged);
            // 
            // UserInfo
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.tlpInfo);
            this.Name = "UserInfo";
            this.Size = new System.Drawing.Size(979, 587);
            this.Load += new EventHandler(this.UserInfo_Load);
            this.ParentChanged += new EventHandler(this.UserInfo_ParentChanged);
            this.tlpInfo.ResumeLayout(false);
            this.pcBackPic.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
