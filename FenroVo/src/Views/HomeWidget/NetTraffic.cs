using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NSEC.Controls;
using NSEC.Core.Services;
using FenroVo.Views.Main;

namespace FenroVo.Views.HomeWidget
{
    /// <summary>
    /// 首页部件：网络流量（服务器状态中今日全网的下行/上行总量，随 GlobalState 每5秒更新）
    /// </summary>
    public class NetTraffic : BaseModule
    {
        private IContainer components;
        private GroupControl gcNetTraffic;
        private LabelControl lcDown;
        private LabelControl lcUp;
        private Timer tmRefresh;

        public NetTraffic()
        {
            InitializeComponent();
        }

        public void InitView()
        {
            ShowFlow();
            tmRefresh.Start();
        }

        private void ShowFlow()
        {
            FlowRate down = ToFlowRate(GlobalState.GetInstance().PacketDown);
            FlowRate up = ToFlowRate(GlobalState.GetInstance().PacketUp);
            lcDown.Text = string.Format("今日下行：{0:0.##} {1}", down.packet, down.unit);
            lcUp.Text = string.Format("今日上行：{0:0.##} {1}", up.packet, up.unit);
        }

        /// <summary>
        /// KB 数换成合适的单位
        /// </summary>
        private static FlowRate ToFlowRate(double kb)
        {
            FlowRate rate = new FlowRate { packet = kb, unit = "KB" };
            if (kb >= 1024)
            {
                rate.packet = kb / 1024;
                rate.unit = "MB";
            }
            return rate;
        }

        private void tmRefresh_Tick(object sender, EventArgs e)
        {
            ShowFlow();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            gcNetTraffic = new GroupControl();
            lcDown = new LabelControl();
            lcUp = new LabelControl();
            tmRefresh = new Timer(components);
            gcNetTraffic.SuspendLayout();
            SuspendLayout();
            // 
            // gcNetTraffic
            // 
            gcNetTraffic.Controls.Add(lcUp);
            gcNetTraffic.Controls.Add(lcDown);
            gcNetTraffic.Dock = DockStyle.Fill;
            gcNetTraffic.Name = "gcNetTraffic";
            gcNetTraffic.Text = "网络流量";
            // 
            // lcDown
            // 
            lcDown.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lcDown.Location = new Point(30, 60);
            lcDown.Name = "lcDown";
            lcDown.Size = new Size(300, 32);
            // 
            // lcUp
            // 
            lcUp.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lcUp.Location = new Point(30, 110);
            lcUp.Name = "lcUp";
            lcUp.Size = new Size(300, 32);
            // 
            // tmRefresh
            // 
            tmRefresh.Interval = 5000;
            tmRefresh.Tick += new EventHandler(tmRefresh_Tick);
            // 
            // NetTraffic
            // 
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(gcNetTraffic);
            Name = "NetTraffic";
            Size = new Size(518, 281);
            gcNetTraffic.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
