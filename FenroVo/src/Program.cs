using System;
using System.Threading;
using System.Windows.Forms;
using NSEC.Controls.Logon;

namespace FenroVo
{
    static class Program
    {
        /// <summary>
        /// 控制台入口：先登录，成功后打开主窗口
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Visual styles must be enabled before any window is created, or controls keep the
            // classic look.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            //登录窗口在构造时就可能自动登录，登录线程要用界面线程的同步上下文
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());

            //登录成功时窗口自行关闭；点关闭按钮则退出程序
            using (LogonForm logon = new LogonForm())
            {
                logon.ShowDialog();
            }
            // Runs only after the logon dialog has returned and been disposed, then starts the
            // main message loop.
            Application.Run(new MainWindow());
        }
    }
}
