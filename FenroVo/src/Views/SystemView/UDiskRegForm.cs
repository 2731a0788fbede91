using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace FenroVo.Views.SystemView
{
    /// <summary>
    /// U盘授权（一般页 CommonPolicy 的设置链接）：已授权U盘列表 UDiskReg
    /// </summary>
    public class UDiskRegForm : XtraForm
    {
        private UDiskReg udiskReg;

        public UDiskRegForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示后让视图读取数据（它的 Invalidated 见到 Parent!=null 时刷新列表）
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // This runs after base.OnShown, when the view already sits in the form. That puts it
            // on its refresh path.
            udiskReg.Invalidate();
        }

        private void InitializeComponent()
        {
            this.udiskReg = new UDiskReg();
            this.SuspendLayout();
            // 
            // udiskReg
            // 
            this.udiskReg.Dock = DockStyle.Fill;
            this.udiskReg.Name = "udiskReg";
            // 
            // UDiskRegForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(723, 436);
            this.Controls.Add(this.udiskReg);
            this.Font = new Font("微软雅黑", 9F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UDiskRegForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "U盘授权";
            this.ResumeLayout(false);
        }
    }
}
