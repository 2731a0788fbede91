using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenroVo.Models.ViewModels;

namespace FenroVo.Views.SystemView
{
    /// <summary>
    /// 授权U盘（U盘注册 UDiskReg 的“授权”）：按序列号（8位十六进制，即列表的“序列号”）登记到 tbl_regedudisk
    /// </summary>
    public class UDiskNew : XtraForm
    {
        private LabelControl lcSequence;
        private TextEdit teSequence;
        private LabelControl lcName;
        private TextEdit teName;
        private LabelControl lcRemark;
        private TextEdit teRemark;
        private SimpleButton sbOk;
        private SimpleButton sbCancel;

        public UDiskNew()
        {
            InitializeComponent();
        }

        private void sbOk_Click(object sender, EventArgs e)
        {
            string sequence = teSequence.Text.Trim();
            string name = teName.Text.Trim();
            if (sequence.Length == 0 || name.Length == 0)
            {
                XtraMessageBox.Show("请填写U盘序列号和名称。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Setting None cancels the OK result that sbOk carries, so the dialog stays open.
                DialogResult = DialogResult.None;
                return;
            }
            uint id;
            // AllowHexSpecifier rejects a "0x" prefix. MaxLength 8 keeps input within uint. For
            // example, "1A2B3C4D" becomes 439041101, and a shorter "FF" becomes 255.
            if (!uint.TryParse(sequence, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out id))
            {
                XtraMessageBox.Show("U盘序列号为8位十六进制数，如：1A2B3C4D。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                DialogResult = DialogResult.None;
                return;
            }
            // A return of 1 is treated as failure. The remark may be empty.
            if (new UDiskData().EegedudiskInsert(id, name, teRemark.Text.Trim()) == 1)
            {
                XtraMessageBox.Show("写入数据库失败（该U盘可能已授权）", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.None;
            }
        }

        private void InitializeComponent()
        {
            this.lcSequence = new LabelControl();
            this.teSequence = new TextEdit();
            this.lcName = new LabelControl();
            this.teName = new TextEdit();
            this.lcRemark = new LabelControl();
            this.teRemark = new TextEdit();
            this.sbOk = new SimpleButton();
            this.sbCancel = new SimpleButton();
            this.SuspendLayout();
            // 
            // lcSequence
            // 
            this.lcSequence.Location = new Point(24, 27);
            this.lcSequence.Name = "lcSequence";
            this.lcSequence.Text = "序列号：";
            // 
            // teSequence
            // 
            this.teSequence.Location = new Point(100, 24);
            this.teSequence.Name = "teSequence";
            this.teSequence.Properties.MaxLength = 8;
            this.teSequence.Properties.NullValuePrompt = "如：1A2B3C4D";
            this.teSequence.Size = new Size(230, 22);
            // 
            // lcName
            // 
            this.lcName.Location = new Point(24, 63);
            this.lcName.Name = "lcName";
            this.lcName.Text = "名称：";
            // 
            // teName
            // 
            this.teName.Location = new Point(100, 60);
            this.teName.Name = "teName";
            this.teName.Size = new Size(230, 22);
            // 
            // lcRemark
            // 
            this.lcRemark.Location = new Point(24, 99);
            this.lcRemark.Name = "lcRemark";
            this.lcRemark.Text = "备注：";
            // 
            // teRemark
            // 
            this.teRemark.Location = new Point(100, 96);
            this.teRemark.Name = "teRemark";
            this.teRemark.Size = new Size(230, 22);
            // 
            // sbOk
            // 
            this.sbOk.DialogResult = DialogResult.OK;
            this.sbOk.Location = new Point(166, 140);
            this.sbOk.Name = "sbOk";
            this.sbOk.Size = new Size(79, 26);
            this.sbOk.Text = "确定";
            this.sbOk.Click += new EventHandler(this.sbOk_Click);
            // 
            // sbCancel
            // 
            this.sbCancel.DialogResult = DialogResult.Cancel;
            this.sbCancel.Location = new Point(251, 140);
            this.sbCancel.Name = "sbCancel";
            this.sbCancel.Size = new Size(79, 26);
            this.sbCancel.Text = "取消";
            // 
            // UDiskNew
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.sbCancel;
            this.ClientSize = new Size(360, 186);
            this.Controls.Add(this.lcSequence);
            this.Controls.Add(this.teSequence);
            this.Controls.Add(this.lcName);
            this.Controls.Add(this.teName);
            this.Controls.Add(this.lcRemark);
            this.Controls.Add(this.teRemark);
            this.Controls.Add(this.sbOk);
            this.Controls.Add(this.sbCancel);
            this.Font = new Font("微软雅黑", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UDiskNew";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "授权U盘";
            this.ResumeLayout(false);
        }
    }
}
