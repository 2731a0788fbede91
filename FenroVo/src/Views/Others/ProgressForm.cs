using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraWaitForm;

namespace FenroVo.Views.Others
{
    /// <summary>
    /// 等待画面（由 SplashScreenManager 显示，SetWaitFormDescription 设置说明文字）
    /// </summary>
    public class ProgressForm : WaitForm
    {
        private ProgressPanel progressPanel;

        public ProgressForm()
        {
            // These texts are only the defaults shown before the waiting code sets its own
            // description.
            this.progressPanel = new ProgressPanel();
            this.progressPanel.Caption = "请稍候";
            this.progressPanel.Description = "正在处理...";
            this.progressPanel.Dock = DockStyle.Fill;
            this.progressPanel.Font = new Font("微软雅黑", 9F);
            this.ClientSize = new Size(246, 66);
            this.Controls.Add(this.progressPanel);
            this.Name = "ProgressForm";
        }
    }
}
