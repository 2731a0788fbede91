using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NSEC.Controls;
using NSEC.Core.PO;
using NSEC.Core.Services;

namespace FenroVo.Views.HomeWidget
{
    /// <summary>
    /// 首页部件：报警消息（未读报警数与最新一条报警，随 GlobalState 每5秒更新）
    /// </summary>
    public class MsgCenter : BaseModule
    {
        private IContainer components;
        private GroupControl gcMessage;
        private LabelControl lcUnread;
        private LabelControl lcTitle;
        private LabelControl lcContent;
        private Timer tmRefresh;

        public MsgCenter()
        {
            InitializeComponent();
        }

        public void InitView()
        {
            ShowMessage();
            // The timer starts only here, so labels stay blank until InitView is called.
            tmRefresh.Start();
        }

        private void ShowMessage()
        {
            GlobalState state = GlobalState.GetInstance();
            lcUnread.Text = string.Format("未读报警：{0} 条", state.UnreadAlert);
            PopupsInfo latest = state.LatestPopup;
            // A null LatestPopup throws here, on every tick.
            lcTitle.Text = latest.title;
            lcContent.Text = latest.content;
        }

        /// <summary>
        /// This WinForms timer ticks on the UI thread, so the labels can be set directly.
        /// </summary>
        private void tmRefresh_Tick(object sender, EventArgs e)
        {
            ShowMessage();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // This also disposes the timer, which was created in components.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            gcMessage = new GroupControl();
            lcUnread = new LabelControl();
            lcTitle = new LabelControl();
            lcContent = new LabelControl();
            tmRefresh = new Timer(components);
            gcMessage.SuspendLayout();
            SuspendLayout();
            // 
            // gcMessage
            // 
            gcMessage.Controls.Add(lcContent);
            gcMessage.Controls.Add(lcTitle);
            gcMessage.Controls.Add(lcUnread);
            gcMessage.Dock = DockStyle.Fill;
            gcMessage.Name = "gcMessage";
            gcMessage.Text = "报警消息";
            // 
            // lcUnread
            // 
            lcUnread.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lcUnread.Location = new Point(20, 40);
            lcUnread.Name = "lcUnread";
            lcUnread.Size = new Size(400, 28);
            // 
            // lcTitle
            // 
            lcTitle.Font = new Font("微软雅黑", 9F, FontStyle.Bold, GraphicsUnit.Point, 134);
            lcTitle.Location = new Point(20, 80);
            lcTitle.Name = "lcTitle";
            lcTitle.Size = new Size(400, 22);
            // 
            // lcContent
            // 
            lcContent.Location = new Point(20, 106);
            lcContent.Name = "lcContent";
            lcContent.Size = new Size(460, 60);
            // 
            // tmRefresh
            // 
            tmRefresh.Interval = 5000;
            tmRefresh.Tick += new EventHandler(tmRefresh_Tick);
            // 
            // MsgCenter
            // 
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(gcMessage);
            Name = "MsgCenter";
            Size = new Size(518, 281);
            gcMessage.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
