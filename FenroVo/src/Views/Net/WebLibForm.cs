using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace FenroVo.Views.Net
{
    /// <summary>
    /// 网址库设置（一般页 CommonPolicy 的设置链接）：网站库管理 WebLib，关闭时保存网站库
    /// </summary>
    public class WebLibForm : XtraForm
    {
        /// <summary>
        /// This form creates the view and detaches it on close.
        /// </summary>
        private WebLib webLib;

        public WebLibForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示后让视图读取数据（它的 Invalidated 见到 Parent!=null 时刷新列表）
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            webLib.Invalidate();
        }

        /// <summary>
        /// 关闭时卸下视图：它的 Invalidated 见到 Parent==null 时生成网站库并上传服务器
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // The view must be removed before Invalidate. While it is still attached, invalidating
            // only refreshes the list and does not save.
            Controls.Remove(webLib);
            webLib.Invalidate();
        }

        private void InitializeComponent()
        {
            this.webLib = new WebLib();
            this.SuspendLayout();
            // 
            // webLib
            // 
            this.webLib.Dock = DockStyle.Fill;
            this.webLib.Name = "webLib";
            // 
            // WebLibForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(723, 436);
            this.Controls.Add(this.webLib);
            this.Font = new Font("微软雅黑", 9F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WebLibForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "网址库设置";
            this.ResumeLayout(false);
        }
    }
}
