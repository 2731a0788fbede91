using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using NSEC.Core.Models.DesktopManagement;

namespace FenroVo.Views.Wizards
{
    public partial class AppBan
    {
        /// <summary>
        /// 添加软件后的通知：(软件类别, 软件名称, 特征类型 0 进程名 1 窗口名 2 MD5, 特征)
        /// </summary>
        public delegate void AfterSaveEventHandler(string type, string name, int softtype, string keyword);

        /// <summary>
        /// 添加软件（软件库管理 AppLib 的“添加”）：软件类别、软件名称、特征类型与特征
        /// </summary>
        public class AppLibAdd : XtraForm
        {
            /// <summary>
            /// 确定时通知软件库
            /// </summary>
            public event AfterSaveEventHandler AfterSaveEvent;

            private LabelControl lcType;
            private ComboBoxEdit cbeType;
            private LabelControl lcName;
            private TextEdit teName;
            private LabelControl lcSofttype;
            private RadioGroup rgSofttype;
            private LabelControl lcKeyword;
            private TextEdit teKeyword;
            private SimpleButton sbOk;
            private SimpleButton sbCancel;

            public AppLibAdd()
            {
                InitializeComponent();
                //软件类别：软件库已有的类别，也可输入新类别
                DataTable dtType = new AppBanData().GetSoftTypeData();
                // A null table leaves the list empty, so every category must then be typed in.
                if (dtType != null)
                {
                    foreach (DataRow dr in dtType.Rows)
                    {
                        // Column 0 of each row holds the category text.
                        cbeType.Properties.Items.Add(dr[0]);
                    }
                }
            }

            private void sbOk_Click(object sender, EventArgs e)
            {
                string type = cbeType.Text.Trim();
                string name = teName.Text.Trim();
                string keyword = teKeyword.Text.Trim();
                // All three fields are required after trimming. Setting None cancels the OK result
                // that sbOk carries, so the form stays open.
                if (type.Length == 0 || name.Length == 0 || keyword.Length == 0)
                {
                    XtraMessageBox.Show("请填写软件类别、软件名称和特征。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    DialogResult = DialogResult.None;
                    return;
                }
                if (AfterSaveEvent != null)
                {
                    // EditValue is 0, 1 or 2 from the radio items, with 0 as the default. The
                    // handler runs before the dialog closes with OK. With no subscriber, the
                    // dialog still closes with OK and no one is notified.
                    AfterSaveEvent(type, name, Convert.ToInt32(rgSofttype.EditValue), keyword);
                }
            }

            private void InitializeComponent()
            {
                this.lcType = new LabelControl();
                this.cbeType = new ComboBoxEdit();
                this.lcName = new LabelControl();
                this.teName = new TextEdit();
                this.lcSofttype = new LabelControl();
                this.rgSofttype = new RadioGroup();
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
                this.lcType.Text = "软件类别：";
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
                this.lcName.Text = "软件名称：";
                // 
                // teName
                // 
                this.teName.Location = new Point(110, 60);
                this.teName.Name = "teName";
                this.teName.Size = new Size(220, 22);
                // 
                // lcSofttype
                // 
                this.lcSofttype.Location = new Point(24, 99);
                this.lcSofttype.Name = "lcSofttype";
                this.lcSofttype.Text = "特征类型：";
                // 
                // rgSofttype
                // 
                this.rgSofttype.Location = new Point(106, 93);
                this.rgSofttype.Name = "rgSofttype";
                this.rgSofttype.Properties.BorderStyle = BorderStyles.NoBorder;
                this.rgSofttype.Properties.Columns = 3;
                this.rgSofttype.Properties.Items.AddRange(new RadioGroupItem[] {
                    new RadioGroupItem(0, "进程名"),
                    new RadioGroupItem(1, "窗口名"),
                    new RadioGroupItem(2, "MD5")});
                this.rgSofttype.Size = new Size(228, 28);
                this.rgSofttype.EditValue = 0;
                // 
                // lcKeyword
                // 
                this.lcKeyword.Location = new Point(24, 135);
                this.lcKeyword.Name = "lcKeyword";
                this.lcKeyword.Text = "特征：";
                // 
                // teKeyword
                // 
                this.teKeyword.Location = new Point(110, 132);
                this.teKeyword.Name = "teKeyword";
                this.teKeyword.Properties.NullValuePrompt = "如：game.exe";
                this.teKeyword.Size = new Size(220, 22);
                // 
                // sbOk
                // 
                this.sbOk.DialogResult = DialogResult.OK;
                this.sbOk.Location = new Point(166, 176);
                this.sbOk.Name = "sbOk";
                this.sbOk.Size = new Size(79, 26);
                this.sbOk.Text = "确定";
                this.sbOk.Click += new EventHandler(this.sbOk_Click);
                // 
                // sbCancel
                // 
                this.sbCancel.DialogResult = DialogResult.Cancel;
                this.sbCancel.Location = new Point(251, 176);
                this.sbCancel.Name = "sbCancel";
                this.sbCancel.Size = new Size(79, 26);
                this.sbCancel.Text = "取消";
                // 
                // AppLibAdd
                // 
                this.AutoScaleMode = AutoScaleMode.None;
                this.CancelButton = this.sbCancel;
                this.ClientSize = new Size(360, 222);
                this.Controls.Add(this.lcType);
                this.Controls.Add(this.cbeType);
                this.Controls.Add(this.lcName);
                this.Controls.Add(this.teName);
                this.Controls.Add(this.lcSofttype);
                this.Controls.Add(this.rgSofttype);
                this.Controls.Add(this.lcKeyword);
                this.Controls.Add(this.teKeyword);
                this.Controls.Add(this.sbOk);
                this.Controls.Add(this.sbCancel);
                this.Font = new Font("微软雅黑", 9F);
                this.FormBorderStyle = FormBorderStyle.FixedSingle;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = "AppLibAdd";
                this.ShowIcon = false;
                this.ShowInTaskbar = false;
                this.StartPosition = FormStartPosition.CenterParent;
                this.Text = "添加软件";
                this.ResumeLayout(false);
            }
        }
    }
}
