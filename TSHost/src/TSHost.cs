/*
 * A background monitor samples this process's private memory and CPU once a second into shared
 * fields. The main form polls those fields on a one-second UI timer, along with the server
 * singleton's state and the stored database performance choice, and refreshes its labels, buttons,
 * status image, tray icon and tray menu. Start and stop actions call the server singleton and then
 * refresh at once. A database preset is applied by copying a MySQL ini file over my.ini and saving
 * the choice to the server config. Closing the window only hides it to the tray, and the tray's
 * exit item ends the process.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.IO;
using System.Diagnostics;
using System.Configuration;

using Common;
using Common.PO;

namespace TSHost
{
    /// <summary>
    /// 性能监视器类
    /// </summary>
    class PerformanceMonitor
    {
        /// <summary>
        /// Created lazily by GetInstance; WorkingSet and CPU stay 0 until Start has launched the
        /// sampling thread.
        /// </summary>
        private static PerformanceMonitor instance;

        /// <summary>
        /// Written by the sampling thread and read by the UI timer. WorkingSet is in KB, and CPU is
        /// a percentage of the whole machine.
        /// </summary>
        public int WorkingSet;      //内存
        public int CPU;             //CPU

        //获取性能监视器的唯一实例
        public static PerformanceMonitor GetInstance()
        {
            if (instance == null)
            {
                instance = new PerformanceMonitor();
            }
            return instance;
        }

        //构造函数
        private PerformanceMonitor() { }

        //启动性能监视线程的方法
        public void Start()
        {
            Thread monitor = new Thread(PerformanceMonitorThread);
            monitor.IsBackground = true;
            // A background thread does not keep the process alive, so the endless loop below ends
            // when the process exits.
            monitor.Start();
        }

        //性能监视线程方法
        private void PerformanceMonitorThread()
        {
            Process process = Process.GetCurrentProcess();      //获取当前过程

            //性能计数器对象
            PerformanceCounter pcWorkingSet = new PerformanceCounter("Process", "Working Set - Private", process.ProcessName);
            PerformanceCounter pcCPU = new PerformanceCounter("Process", "% Processor Time", process.ProcessName);

            //监视性能线程永久运行
            while (true)
            {
                // The cast to int happens before dividing by 1024, e.g. 10,000,000 bytes gives
                // 9765 KB.
                WorkingSet = (int)pcWorkingSet.NextValue() / 1024;      //获取内存并以K为单位
                // The per-process counter can reach 100 per core, so it is divided by the core
                // count. The int cast comes first, e.g. 150.7 on 4 cores gives 150 / 4 = 37. The
                // first NextValue of this rate counter returns 0, so the first sample reads 0.
                CPU = (int)pcCPU.NextValue() / Environment.ProcessorCount;      //获取CPU

                Thread.Sleep(1000);     //睡眠1000ms
            }
        }
    }
    public partial class TSHost : Form
    {
        public TSHost()
        {
            InitializeComponent();
            
            // Major version below 6 means Windows XP, 2000 or older. There the three performance
            // labels are hidden, though each tick still updates their text.
            if (Environment.OSVersion.Version.Major < 6)			//判断操作系统为XP或2000
            {
                labelCPU.Visible = false;
                labelWorkingSet.Visible = false;
                labelTime.Visible = false;
            }
            // Refresh once before the timer starts, so the designer's placeholder texts are not
            // shown for the first second.
            ServerState_Tick(null, null);       //调用刷新界面的方法

            #region 启动定时器
            // A Forms timer ticks on the UI thread, so the tick handler can touch controls
            // directly.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 1000;      //设置1000ms为扫描间隔
            timer.Tick += ServerState_Tick;
            timer.Start();
            #endregion
        }

        #region 刷新主界面
        //取得并显示服务器状态刷新界面
        void ServerState_Tick(object sender, EventArgs e)
        {
            // Every tick re-reads all state rather than reacting to events, so a change made
            // anywhere appears within about a second.
            RefreshPerformance();		//刷新性能
            RefreshControl();		//刷新控件
            RefreshDBType();		//刷新数据库类型
        }
        
        //刷新性能
        void RefreshPerformance()
        {
            #region 刷新CPU使用
            // The state is read once, so the three labels agree within one tick.
            ServerState state = HyperServer.HyperServer.GetInstance().serverState;
            if (state == ServerState.Running)
            {
                labelCPU.Text = String.Format("CPU: {0} %", PerformanceMonitor.GetInstance().CPU);
            }
            else
            {
                labelCPU.Text = "CPU: -";
            }
            #endregion
            #region 刷新内存使用
            if (state == ServerState.Running)
            {
                labelWorkingSet.Text = String.Format("内存: {0} KB", PerformanceMonitor.GetInstance().WorkingSet);
            }
            else
            {
                labelWorkingSet.Text = "内存: -";
            }
            #endregion
            #region 刷新运行时间
            if (state == ServerState.Running)
            {
                // Elapsed milliseconds are turned into whole seconds. For example, 5,012,000 ms
                // gives 5012 s: TotalHours 1.39 becomes 1, 83 minutes % 60 is 23, and 5012 % 60 is
                // 32.
                TimeSpan span = new TimeSpan(0, 0, (Environment.TickCount - HyperServer.HyperServer.GetInstance().startTick) / 1000);
                labelTime.Text = String.Format("运行时间: {0} 小时 {1} 分 {2} 秒",
                    (int)span.TotalHours, (int)span.TotalMinutes % 60, (int)span.TotalSeconds % 60);
            }
            else
            {
                labelTime.Text = "运行时间: -";
            }
            #endregion
        }
        
        //刷新控件
        void RefreshControl()
        {
            //更新状态描述
            ServerState state = HyperServer.HyperServer.GetInstance().serverState;      //取得服务器状态
            if (state == ServerState.Running)
            {
                buttonShart.Enabled = false;
                buttonStop.Enabled = true;
                pvState.Image = (Image)Properties.Resources.running;
                labelState.Text = "服务器正在运行...";
            }
            else if (state == ServerState.Pending)
            {
                //禁用2个按钮，等待操作完毕
                buttonShart.Enabled = false;
                // Both buttons are disabled while pending. labelState keeps its previous text.
                buttonStop.Enabled = false;
                //更换状态图示，等待操作完毕
                pvState.Image = (Image)Properties.Resources.pending;
            }
            else
            {
                //复原2个按钮
                buttonShart.Enabled = true;
                buttonStop.Enabled = false;
                //更换状态图示
                pvState.Image = (Image)Properties.Resources.stopped;
                labelState.Text = "服务器已经停止运行";
            }
            
            //通知区域图示
            if (state == ServerState.Running)
            {
                niTray.Icon = Properties.Resources.runningicon;
                tsmiStart.Enabled = false;
                tsmiShutdown.Enabled = true;
            }
            else if (state == ServerState.Pending)
            {
                // Pending returns early, leaving the tray icon and menu items as the last
                // non-pending tick set them.
                return;
            }
            else
            {
                niTray.Icon = Properties.Resources.shutdown;
                tsmiStart.Enabled = true;
                tsmiShutdown.Enabled = false;
            }
        }

        private void tsmiExit_Click(object sender, EventArgs e)
        {
            // Disposing the tray icon first removes it from the notification area.
            // Environment.Exit is used because TSHost_FormClosing cancels every form close.
            niTray.Dispose();
            System.Environment.Exit(0);
        }

        private void tsmiOpenPanel_Click(object sender, EventArgs e)
        {
            ShowMainPanal();
        }

        void RefreshDBType()
        {
            // 0 checks low and 1 checks medium; any other value checks high, matching how
            // DBConfigSetting treats the same numbers.
            if (ServerConfig.GetInstance().myiniType == 0)
            {
                tsmiLow.Checked = true;
                tsmiMedium.Checked = false;
                tsmiHigh.Checked = false;
            }
            else if (ServerConfig.GetInstance().myiniType == 1)
            {
                tsmiLow.Checked = false;
                tsmiMedium.Checked = true;
                tsmiHigh.Checked = false;
            }
            else
            {
                tsmiLow.Checked = false;
                tsmiMedium.Checked = false;
                tsmiHigh.Checked = true;
            }
        }

        void DBConfigSetting(int type)
        {
            // The preset ini files are expected in a mysql folder beside the running executable.
            string mysqlBinFolderPath = Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName) + @"\mysql";
            string mysqlIniPath = mysqlBinFolderPath + @"\my.ini";
            string mysqlIniPathSmall = mysqlBinFolderPath + @"\my-small.ini";
            string mysqlIniPathMiddle = mysqlBinFolderPath + @"\my-medium.ini";
            string mysqlIniPathLarge = mysqlBinFolderPath + @"\my-large.ini";

            // 0 copies my-small.ini, 1 copies my-medium.ini, and any other value copies
            // my-large.ini, overwriting my.ini each time. A missing preset file makes File.Copy
            // throw to the caller.
            if (type == 0)     //拷贝小
            {
                File.Copy(mysqlIniPathSmall, mysqlIniPath, true);
            }
            else if (type == 1)     //拷贝中
            {
                File.Copy(mysqlIniPathMiddle, mysqlIniPath, true);
            }
            else     //拷贝大
            {
                File.Copy(mysqlIniPathLarge, mysqlIniPath, true);
            }
        }

        private void tsmiHigh_Click(object sender, EventArgs e)
        {
            try
            {
                // The config value is saved only if the copy succeeds. On failure a five-second
                // error balloon is shown. Either way, RefreshDBType then sets the check marks from
                // the stored value, so a failed choice does not stay checked.
                DBConfigSetting(2);

                ServerConfig.GetInstance().myiniType = 2;
                ServerConfig.GetInstance().Flush();
            }
            catch
            {
                niTray.ShowBalloonTip(5000, "提示", "设置数据库性能操作失败。", ToolTipIcon.Error);
            }
            RefreshDBType();
        }

        private void tsmiMedium_Click(object sender, EventArgs e)
        {
            try
            {
                // Same flow as tsmiHigh_Click, with the medium preset and value 1.
                DBConfigSetting(1);

                ServerConfig.GetInstance().myiniType = 1;
                ServerConfig.GetInstance().Flush();
            }
            catch
            {
                niTray.ShowBalloonTip(5000, "提示", "设置数据库性能操作失败。", ToolTipIcon.Error);
            }
            RefreshDBType();
        }

        private void tsmiLow_Click(object sender, EventArgs e)
        {
            try
            {
                // Same flow as tsmiHigh_Click, with the small preset and value 0.
                DBConfigSetting(0);

                ServerConfig.GetInstance().myiniType = 0;
                ServerConfig.GetInstance().Flush();
            }
            catch
            {
                niTray.ShowBalloonTip(5000, "提示", "设置数据库性能操作失败。", ToolTipIcon.Error);
            }
            RefreshDBType();
        }

        private void tsmiStart_Click(object sender, EventArgs e)
        {
            HyperServer.HyperServer.GetInstance().Start();
            // Refresh immediately rather than waiting for the next timer tick, so buttons and menu
            // items reflect the new state at once.
            ServerState_Tick(null, null);
        }

        private void tsmiShutdown_Click(object sender, EventArgs e)
        {
            HyperServer.HyperServer.GetInstance().Shutdown();
            ServerState_Tick(null, null);
        }

        private void buttonShart_Click(object sender, EventArgs e)
        {
            HyperServer.HyperServer.GetInstance().Start();
            ServerState_Tick(null, null);
        }

        private void buttonStop_Click(object sender, EventArgs e)
        {
            HyperServer.HyperServer.GetInstance().Shutdown();
            ServerState_Tick(null, null);
        }

        private void buttonSetting_Click(object sender, EventArgs e)
        {
            // Modal; the dialog does its own registry reading and writing, and nothing is read
            // back here.
            Setting set = new Setting();
            set.ShowDialog();
        }
        #endregion

        #region 主界面缩小到系统区域事件处理代码
        private void TSHost_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The close is cancelled and the window hidden, so the process and tray icon stay
            // alive. tsmiExit_Click is the exit path.
            this.Hide();
            e.Cancel = true;
        }

        private void ShowMainPanal()        //打开主界面
        {
            // Restores the taskbar entry that TSHost_Load removed.
            ShowInTaskbar = true;
            this.Visible = true;
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }
            Activate();
        }

        private void niTray_MouseUp(object sender, MouseEventArgs e)	//鼠标单击
        {
            // Only the left button opens the panel; the right button is left to the tray's context
            // menu.
            if (e.Button == MouseButtons.Left)
            {
                ShowMainPanal();
            }
        }

        private void niTray_MouseDoubleClick(object sender, MouseEventArgs e)	//鼠标双击
        {
            if (e.Button == MouseButtons.Left)
            {
                ShowMainPanal();
            }
        }

        private void TSHost_Load(object sender, EventArgs e)
        {
            // The form starts hidden, with only the tray icon showing, until ShowMainPanal is
            // called.
            this.Visible = false;
            ShowInTaskbar = false;
        }
        #endregion
    }
}
