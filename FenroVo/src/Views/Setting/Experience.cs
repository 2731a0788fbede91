using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace FenroVo.Views.Setting
{
    /// <summary>
    /// 用户体验改善计划（常规设置的链接）：说明本控制台不收集使用信息
    /// </summary>
    public class Experience : XtraForm
    {
        private LabelControl lcNote;
        private SimpleButton sbOk;

        public Experience()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The form is informational only: OK just closes it and nothing is saved.
        /// </summary>
        private void InitializeComponent()
        {
            lcNote = new LabelControl();
            sbOk = new SimpleButton();
            SuspendLayout();
            // 
            // lcNote
            // 
            lcNote.Location = new Point(20, 20);
            lcNote.Name = "lcNote";
            lcNote.Text = "用户体验改善计划用于了解产品的使用情况，以便改善产品。\r\n\r\n本控制台不收集、不发送任何使用信息。";
            // 
            // sbOk
            // 
            sbOk.DialogResult = DialogResult.OK;
            sbOk.Location = new Point(300, 110);
            sbOk.Name = "sbOk";
            sbOk.Size = new Size(80, 28);
            sbOk.Text = "确定";
            // 
            // Experience
            // 
            AcceptButton = sbOk;
            ClientSize = new Size(400, 152);
            Controls.Add(sbOk);
            Controls.Add(lcNote);
            Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Experience";
            StartPosition = FormStartPosition.CenterParent;
            Text = "用户体验改善计划";
            ResumeLayout(false);
        }
    }
}
