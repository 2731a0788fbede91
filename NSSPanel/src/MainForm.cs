using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace NSSPanel
{
    /// <summary>
    /// メイン画面：サーバの状態を表示し、起動・停止・再起動を要求する
    /// </summary>
    public class MainForm : XtraForm
    {
        //サーバ制御の要求（request の cmd）
        private const string FLG_STATE = "1";
        /// <summary>
        /// Each flag goes through short.Parse and is also sent as the request's cmd attribute, so
        /// the flags must stay numeric.
        /// </summary>
        private const string FLG_START = "2";
        private const string FLG_STOP = "3";
        private const string FLG_RESTART = "4";

        private readonly string cookie;

        public MainForm(string cookie)
        {
            InitializeComponent();
            this.cookie = cookie;
            // Queries the state on open so the buttons match the server.
            ServerSetting(FLG_STATE);
        }

        /// <summary>
        /// サーバ制御の要求を送信し、返ってきた状態を表示する
        /// </summary>
        private void ServerSetting(string flg)
        {
            this.Cursor = Cursors.WaitCursor;
            // A synchronous call, so the UI waits until Send returns.
            string response = NSSController.GetInstance().Send(short.Parse(flg), PanelData.GetInstance().ServerSetting(flg, cookie));
            this.Cursor = Cursors.Default;
            // A null response, unparsable XML and an empty data element all count as failure
            // below.
            string state = response == null ? null : PanelData.GetInstance().getResponseData(response);
            if (string.IsNullOrEmpty(state))
            {
                XtraMessageBox.Show("连接服务器失败", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
                return;
            }
            switch (state)
            {
                case "1": lcState.Text = "服务器正在运行..."; break;
                case "2": lcState.Text = "服务器已经停止运行"; break;
                case "4": lcState.Text = "正在初始化数据库..."; break;
                default: lcState.Text = "请稍候..."; break;
            }
            // Any state other than 1, including initializing, enables only Start.
            sbStart.Enabled = state != "1";
            sbStop.Enabled = state == "1";
            sbRestart.Enabled = state == "1";
        }

        private void sbRefresh_Click(object sender, EventArgs e)
        {
            ServerSetting(FLG_STATE);
        }

        private void sbStart_Click(object sender, EventArgs e)
        {
            ServerSetting(FLG_START);
        }

        private void sbStop_Click(object sender, EventArgs e)
        {
            ServerSetting(FLG_STOP);
        }

        private void sbRestart_Click(object sender, EventArgs e)
        {
            ServerSetting(FLG_RESTART);
        }

        #region Designer Code
        private LabelControl lcState;
        private SimpleButton sbRefresh;
        private SimpleButton sbStart;
        private SimpleButton sbStop;
        private SimpleButton sbRestart;

        private void InitializeComponent()
        {
            this.lcState = new LabelControl();
            this.sbRefresh = new SimpleButton();
            this.sbStart = new SimpleButton();
            this.sbStop = new SimpleButton();
            this.sbRestart = new SimpleButton();
            this.SuspendLayout();
            this.lcState.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lcState.Location = new System.Drawing.Point(28, 36);
            this.sbRefresh.Location = new System.Drawing.Point(12, 100);
            this.sbRefresh.Size = new System.Drawing.Size(84, 30);
            this.sbRefresh.Text = "刷新";
            this.sbRefresh.Click += new EventHandler(this.sbRefresh_Click);
            this.sbStart.Location = new System.Drawing.Point(176, 100);
            this.sbStart.Size = new System.Drawing.Size(84, 30);
            this.sbStart.Text = "启动";
            this.sbStart.Click += new EventHandler(this.sbStart_Click);
            this.sbStop.Location = new System.Drawing.Point(268, 100);
            this.sbStop.Size = new System.Drawing.Size(84, 30);
            this.sbStop.Text = "停止";
            this.sbStop.Click += new EventHandler(this.sbStop_Click);
            this.sbRestart.Location = new System.Drawing.Point(360, 100);
            this.sbRestart.Size = new System.Drawing.Size(84, 30);
            this.sbRestart.Text = "重启";
            this.sbRestart.Click += new EventHandler(this.sbRestart_Click);
            this.ClientSize = new System.Drawing.Size(456, 142);
            this.Controls.AddRange(new Control[] { lcState, sbRefresh, sbStart, sbStop, sbRestart });
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "服务器面板";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
