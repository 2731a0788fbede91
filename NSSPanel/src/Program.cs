using System;
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace NSSPanel
{
    static class Program
    {
        /// <summary>
        /// サーバパネルの入口：スキンを設定し、サーバに接続してからログイン、成功したらメイン画面を開く
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            //コンソールと同じスキン
            if (!string.IsNullOrEmpty(PanelData.GetInstance().GetSkinName()))
            {
                UserLookAndFeel.Default.SetSkinStyle(PanelData.GetInstance().GetSkinName());
            }
            //接続できない場合はメッセージを表示して終了する
            NSSController.GetInstance();

            using (LogonForm logon = new LogonForm())
            {
                if (logon.ShowDialog() == DialogResult.OK)
                {
                    Application.Run(new MainForm(logon.Cookie));
                }
            }
        }
    }
}
