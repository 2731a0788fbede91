using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace NSEC.OneDLP.Views
{
    /// <summary>
    /// 进程特征值（SHA256）列表：每行一个，确定后经 Sha256Event 交回
    /// </summary>
    public class Sha256Form : XtraForm
    {
        public event NSEC.Core.Util.CommonEventHandler.ListEventHandler Sha256Event;

        private MemoEdit meSha256;
        private PanelControl pcBottom;
        private SimpleButton sbOk;
        private SimpleButton sbCancel;

        public Sha256Form(List<string> datas)
        {
            InitializeComponent();
            // Blank entries are dropped so the memo opens without empty lines.
            meSha256.Lines = datas.Where(s => !string.IsNullOrEmpty(s)).ToArray();
        }

        private void sbOk_Click(object sender, EventArgs e)
        {
            if (Sha256Event != null)
            {
                // Lines are trimmed and blanks dropped, but the SHA256 format is not checked. With
                // no subscriber nothing is handed back, yet DialogResult.OK still closes the
                // dialog.
                Sha256Event(meSha256.Lines.Select(s => s.Trim()).Where(s => !string.IsNullOrEmpty(s)).ToList());
            }
        }

        private void InitializeComponent()
        {
            this.meSha256 = new MemoEdit();
            this.pcBottom = new PanelControl();
            this.sbOk = new SimpleButton();
            this.sbCancel = new SimpleButton();
            this.pcBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // meSha256
            // 
            this.meSha256.Dock = DockStyle.Fill;
            this.meSha256.Name = "meSha256";
            // 
            // pcBottom
            // 
            this.pcBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcBottom.Controls.Add(this.sbOk);
            this.pcBottom.Controls.Add(this.sbCancel);
            this.pcBottom.Dock = DockStyle.Bottom;
            this.pcBottom.Name = "pcBottom";
            this.pcBottom.Size = new Size(520, 50);
            // 
            // sbOk
            // 
            this.sbOk.DialogResult = DialogResult.OK;
            this.sbOk.Location = new Point(316, 11);
            this.sbOk.Name = "sbOk";
            this.sbOk.Size = new Size(90, 28);
            this.sbOk.Text = "确定";
            this.sbOk.Click += new EventHandler(this.sbOk_Click);
            // 
            // sbCancel
            // 
            this.sbCancel.DialogResult = DialogResult.Cancel;
            this.sbCancel.Location = new Point(418, 11);
            this.sbCancel.Name = "sbCancel";
            this.sbCancel.Size = new Size(90, 28);
            this.sbCancel.Text = "取消";
            // 
            // Sha256Form
            // 
            this.CancelButton = this.sbCancel;
            this.ClientSize = new Size(520, 300);
            this.Controls.Add(this.meSha256);
            this.Controls.Add(this.pcBottom);
            this.Font = new Font("微软雅黑", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Sha256Form";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "特征值（每行一个 SHA256）";
            this.pcBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
