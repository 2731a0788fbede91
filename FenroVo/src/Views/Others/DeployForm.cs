using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NSEC.Core;

namespace FenroVo.Views.Others
{
    /// <summary>
    /// 部署终端：终端上的客户端要连接的服务器地址
    /// </summary>
    public class DeployForm : XtraForm
    {
        private LabelControl lcNote;
        private SimpleButton sbOk;

        public DeployForm()
        {
            InitializeComponent();
            // The address is read once, when the form is built.
            lcNote.Text = string.Format("在终端上安装客户端，并把服务器地址设为：\r\n\r\n{0}\r\n\r\n客户端连接服务器后即出现在终端列表中。", AppProfile.ServIP);
        }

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
            lcNote.Size = new Size(340, 110);
            // 
            // sbOk
            // 
            sbOk.DialogResult = DialogResult.OK;
            sbOk.Location = new Point(280, 140);
            sbOk.Name = "sbOk";
            sbOk.Size = new Size(80, 28);
            sbOk.Text = "确定";
            // 
            // DeployForm
            // 
            AcceptButton = sbOk;
            ClientSize = new Size(380, 180);
            Controls.Add(sbOk);
            Controls.Add(lcNote);
            Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DeployForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "部署终端";
            ResumeLayout(false);
        }
    }
}
