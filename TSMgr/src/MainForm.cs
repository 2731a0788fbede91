using System;
using System.Windows.Forms;
using Common.PO;

namespace TSMgr
{
    /// <summary>
    /// 服务器管理主界面：品牌横幅与产品名称、服务器状态（每秒刷新）、启动/停止/设置
    /// </summary>
    public class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();

            ResText res = ResData.GetResText();
            this.Text = res.ProductName;
            labelProduct.Text = res.ProductName;
            pictureBox.Image = ResData.GetBanner();      //无横幅时为 null

            RefreshState();
            Timer timer = new Timer();
            timer.Interval = 1000;
            timer.Tick += (s, e) => RefreshState();
            timer.Start();
        }

        //取得并显示服务器状态
        void RefreshState()
        {
            ServerState state;
            try
            {
                state = ServerCtrl.GetServerState();
            }
            catch (InvalidOperationException)
            {
                //Mono 读取刚退出进程的 ProcessName 时抛出（Windows 不会），保留上次显示，下一秒再取
                return;
            }
            switch (state)
            {
                case ServerState.Running: labelState.Text = "服务器正在运行..."; break;
                case ServerState.Stopped: labelState.Text = "服务器已经停止运行"; break;
                case ServerState.Uninstalled: labelState.Text = "服务器服务未安装"; break;
                case ServerState.DBIniting: labelState.Text = "正在初始化数据库..."; break;
                default: labelState.Text = "请稍候..."; break;
            }
            buttonStart.Enabled = state != ServerState.Running;
            buttonStop.Enabled = state == ServerState.Running;
        }

        private void buttonStart_Click(object sender, EventArgs e)
        {
            ServerCtrl.StartServer();
            RefreshState();
        }

        private void buttonStop_Click(object sender, EventArgs e)
        {
            ServerCtrl.ShutdownServer();
            RefreshState();
        }

        private void buttonSetting_Click(object sender, EventArgs e)
        {
            new Setting().ShowDialog(this);
        }

        #region Designer Code
        private PictureBox pictureBox;
        private Label labelProduct;
        private Label labelState;
        private Button buttonStart;
        private Button buttonStop;
        private Button buttonSetting;

        private void InitializeComponent()
        {
            this.pictureBox = new PictureBox();
            this.labelProduct = new Label();
            this.labelState = new Label();
            this.buttonStart = new Button();
            this.buttonStop = new Button();
            this.buttonSetting = new Button();
            this.SuspendLayout();
            this.pictureBox.Location = new System.Drawing.Point(0, 0);
            this.pictureBox.Size = new System.Drawing.Size(470, 119);
            this.labelProduct.AutoSize = true;
            this.labelProduct.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelProduct.Location = new System.Drawing.Point(28, 132);
            this.labelState.AutoSize = true;
            this.labelState.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.labelState.Location = new System.Drawing.Point(28, 180);
            this.buttonSetting.Location = new System.Drawing.Point(12, 250);
            this.buttonSetting.Size = new System.Drawing.Size(94, 31);
            this.buttonSetting.Text = "设置";
            this.buttonSetting.Click += new EventHandler(this.buttonSetting_Click);
            this.buttonStart.Location = new System.Drawing.Point(264, 250);
            this.buttonStart.Size = new System.Drawing.Size(94, 31);
            this.buttonStart.Text = "启动";
            this.buttonStart.Click += new EventHandler(this.buttonStart_Click);
            this.buttonStop.Location = new System.Drawing.Point(364, 250);
            this.buttonStop.Size = new System.Drawing.Size(94, 31);
            this.buttonStop.Text = "停止";
            this.buttonStop.Click += new EventHandler(this.buttonStop_Click);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(470, 291);
            this.Controls.AddRange(new Control[] { pictureBox, labelProduct, labelState, buttonSetting, buttonStart, buttonStop });
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
