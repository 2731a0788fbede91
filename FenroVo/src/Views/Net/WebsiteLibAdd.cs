using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenroVo.Models;

namespace FenroVo.Views.Net
{
    /// <summary>
    /// 添加网站（网站库管理 WebLib 的“添加”）：网站类型、网站名、关键字
    /// </summary>
    public class WebsiteLibAdd : XtraForm
    {
        /// <summary>
        /// 确定时通知网站库：(网站类型, 网站名, 关键字)
        /// </summary>
        public event WebLib.AfterSaveEventHandler AfterSaveEvent;

        private LabelControl lcType;
        private ComboBoxEdit cbeType;
        private LabelControl lcName;
        private TextEdit teName;
        private LabelControl lcKeyword;
        private TextEdit teKeyword;
        private SimpleButton sbOk;
        private SimpleButton sbCancel;

        public WebsiteLibAdd()
        {
            InitializeComponent();
            //网站类型：网站库已有的类型，也可输入新类型
            DataTable dtType = new WebsiteLibData().GetWebTypeData();
            // A null table just leaves the type list empty.
            if (dtType != null)
            {
                foreach (DataRow dr in dtType.Rows)
                {
                    cbeType.Properties.Items.Add(dr[0]);
                }
            }
        }

        private void sbOk_Click(object sender, EventArgs e)
        {
            string type = cbeType.Text.Trim();
            string name = teName.Text.Trim();
            string keyword = teKeyword.Text.Trim();
            // Each field is trimmed first, so text that is only whitespace counts as empty.
            if (type.Length == 0 || name.Length == 0 || keyword.Length == 0)
            {
                XtraMessageBox.Show("请填写网站类型、网站名和网站关键字。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // sbOk has DialogResult.OK, so clearing the result keeps the dialog open for
                // correction.
                DialogResult = DialogResult.None;
                return;
            }
            // The event fires before the dialog closes with OK. With no subscriber, nothing is
            // passed on and the dialog still closes.
            if (AfterSaveEvent != null)
            {
                AfterSaveEvent(type, name, keyword);
            }
        }

        private void InitializeComponent()
        {
            this.lcType = new LabelControl();
            this.cbeType = new ComboBoxEdit();
            this.lcName = new LabelControl();
            this.teName = new TextEdit();
            this.lcKeyword = new LabelControl();
            this.teKeyword = new TextEdit();
            this.sbOk = new SimpleButton();
            this.sbCancel = new SimpleButton();
            this.SuspendLayout();
            // 
            // lcType
            // 
            this.lcType.Location = new Point(24, 27);
            this.lcType.Name = "lcType";
            this.lcType.Text = "网站类型：";
            // 
            // cbeType
            // 
            this.cbeType.Location = new Point(110, 24);
            this.cbeType.Name = "cbeType";
            this.cbeType.Size = new Size(220, 22);
            // 
            // lcName
            // 
            this.lcName.Location = new Point(24, 63);
            this.lcName.Name = "lcName";
            this.lcName.Text = "网站名：";
            // 
            // teName
            // 
            this.teName.Location = new Point(110, 60);
            this.teName.Name = "teName";
            this.teName.Size = new Size(220, 22);
            // 
            // lcKeyword
            // 
            this.lcKeyword.Location = new Point(24, 99);
            this.lcKeyword.Name = "lcKeyword";
            this.lcKeyword.Text = "网站关键字：";
            // 
            // teKeyword
            // 
            this.teKeyword.Location = new Point(110, 96);
            this.teKeyword.Name = "teKeyword";
            this.teKeyword.Properties.NullValuePrompt = "如：example.com";
            this.teKeyword.Size = new Size(220, 22);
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
            // WebsiteLibAdd
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.sbCancel;
            this.ClientSize = new Size(360, 186);
            this.Controls.Add(this.lcType);
            this.Controls.Add(this.cbeType);
            this.Controls.Add(this.lcName);
            this.Controls.Add(this.teName);
            this.Controls.Add(this.lcKeyword);
            this.Controls.Add(this.teKeyword);
            this.Controls.Add(this.sbOk);
            this.Controls.Add(this.sbCancel);
            this.Font = new Font("微软雅黑", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WebsiteLibAdd";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "添加网站";
            this.ResumeLayout(false);
        }
    }
}
