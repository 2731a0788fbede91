using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenroVo.Models.Monitor;

namespace FenroVo.Views.Monitor
{
    /// <summary>
    /// 录像播放：列出服务器为该终端保存的录像文件
    /// </summary>
    public class SCRecForm : XtraForm
    {
        private ListBox lbFiles;

        public SCRecForm(string uid, string userName)
        {
            InitializeComponent();
            this.Text = string.Format("观看录像 - {0}", userName);
            ArrayList files = new ScRecordData().GetSCRecFile(uid);
            // A null or empty result gives one placeholder row, so the list is never empty, and
            // its only item is then not a file name.
            if (files == null || files.Count == 0)
            {
                lbFiles.Items.Add("服务器没有该终端的录像");
            }
            else
            {
                lbFiles.Items.AddRange(files.ToArray());
            }
        }

        private void InitializeComponent()
        {
            this.lbFiles = new ListBox();
            this.SuspendLayout();
            // 
            // lbFiles
            // 
            this.lbFiles.Dock = DockStyle.Fill;
            this.lbFiles.Name = "lbFiles";
            // 
            // SCRecForm
            // 
            this.ClientSize = new Size(480, 320);
            this.Controls.Add(this.lbFiles);
            this.Font = new Font("微软雅黑", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SCRecForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
