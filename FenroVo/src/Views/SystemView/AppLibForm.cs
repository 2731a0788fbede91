using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace FenroVo.Views.SystemView
{
    /// <summary>
    /// 软件库设置（一般页 CommonPolicy 的设置链接）：软件库管理 AppLib，关闭时保存软件库
    /// </summary>
    public class AppLibForm : XtraForm
    {
        private AppLib appLib;

        public AppLibForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示后让视图读取数据（它的 Invalidated 见到 Parent!=null 时刷新列表）
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            appLib.Invalidate();
        }

        /// <summary>
        /// 关闭时卸下视图：它的 Invalidated 见到 Parent==null 时生成软件库并上传服务器
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // The view must be removed before Invalidate, so that it sees Parent as null.
            // Otherwise it would refresh the list instead of building and uploading the library.
            Controls.Remove(appLib);
            appLib.Invalidate();
        }

        private void InitializeComponent()
        {
            this.appLib = new AppLib();
            this.SuspendLayout();
            // 
            // appLib
            // 
            this.appLib.Dock = DockStyle.Fill;
            this.appLib.Name = "appLib";
            // 
            // AppLibForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(723, 436);
            this.Controls.Add(this.appLib);
            this.Font = new Font("微软雅黑", 9F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AppLibForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "软件库设置";
            this.ResumeLayout(false);
        }
    }
}
