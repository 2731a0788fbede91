using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenroVo.Models;

namespace FenroVo.Views.Setting
{
    /// <summary>
    /// 数据维护的“高级”：选择清理哪些记录（GlobalConfig.server.cleanTypes，与系统设置一起保存到服务器）
    /// </summary>
    public class CleanTypeForm : XtraForm
    {
        /// <summary>
        /// The position in this array is the index into cleanTypes, so inserting or reordering
        /// entries shifts the meaning of the stored values.
        /// </summary>
        private static readonly string[] types = { "网页浏览记录", "聊天记录", "软件使用记录", "文件操作记录", "邮件记录", "打印记录", "屏幕录像" };
        private CheckEdit[] ceTypes = new CheckEdit[types.Length];
        private SimpleButton sbOk;
        private SimpleButton sbCancel;

        public CleanTypeForm()
        {
            InitializeComponent();
            int[] clean = GlobalConfig.GetInstance().server.cleanTypes;
            for (int i = 0; i < types.Length; i++)
            {
                // cleanTypes needs at least types.Length entries; only a value of 1 shows as
                // checked.
                ceTypes[i].Checked = clean[i] == 1;
            }
        }

        private void sbOk_Click(object sender, EventArgs e)
        {
            int[] clean = new int[types.Length];
            for (int i = 0; i < types.Length; i++)
            {
                clean[i] = ceTypes[i].Checked ? 1 : 0;
            }
            // The whole array is replaced, and only on OK, so Cancel leaves the setting unchanged.
            GlobalConfig.GetInstance().server.cleanTypes = clean;
        }

        private void InitializeComponent()
        {
            sbOk = new SimpleButton();
            sbCancel = new SimpleButton();
            SuspendLayout();
            // 
            // ceTypes：每种记录一个
            // 
            for (int i = 0; i < types.Length; i++)
            {
                ceTypes[i] = new CheckEdit();
                ceTypes[i].Location = new Point(24, 20 + i * 30);
                ceTypes[i].Properties.Caption = types[i];
                ceTypes[i].Size = new Size(200, 21);
                Controls.Add(ceTypes[i]);
            }
            // 
            // sbOk
            // 
            sbOk.DialogResult = DialogResult.OK;
            sbOk.Location = new Point(60, 20 + types.Length * 30);
            sbOk.Name = "sbOk";
            sbOk.Size = new Size(80, 28);
            sbOk.Text = "确定";
            sbOk.Click += new EventHandler(sbOk_Click);
            // 
            // sbCancel
            // 
            sbCancel.DialogResult = DialogResult.Cancel;
            sbCancel.Location = new Point(150, 20 + types.Length * 30);
            sbCancel.Name = "sbCancel";
            sbCancel.Size = new Size(80, 28);
            sbCancel.Text = "取消";
            // 
            // CleanTypeForm
            // 
            AcceptButton = sbOk;
            CancelButton = sbCancel;
            ClientSize = new Size(250, 70 + types.Length * 30);
            Controls.Add(sbOk);
            Controls.Add(sbCancel);
            Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CleanTypeForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "清理的记录";
            ResumeLayout(false);
        }
    }
}
