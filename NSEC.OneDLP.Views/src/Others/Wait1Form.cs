using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraWaitForm;

namespace NSEC.OneDLP.Views.Others
{
    /// <summary>
    /// 等待画面（由 SplashScreenManager 显示，SetWaitFormDescription 设置说明文字）
    /// </summary>
    public class Wait1Form : WaitForm
    {
        private ProgressPanel progressPanel;

        public Wait1Form()
        {
            this.progressPanel = new ProgressPanel();
            // These texts show until SetWaitFormDescription replaces the description.
            this.progressPanel.Caption = "请稍候";
            this.progressPanel.Description = "正在处理...";
            this.progressPanel.Dock = DockStyle.Fill;
            this.progressPanel.Font = new Font("微软雅黑", 9F);
            // The panel is docked to Fill, so it follows this client size.
            this.ClientSize = new Size(246, 66);
            this.Controls.Add(this.progressPanel);
            this.Name = "Wait1Form";
        }
    }

    /// <summary>
    /// 导入授权软件的来源
    /// </summary>
    public enum ImportType
    {
        /// <summary>
        /// 官方规则更新（显示认证列，并读取已安装的版本）
        /// </summary>
        Self,
        /// <summary>
        /// 规则文件
        /// </summary>
        File
    }
}
