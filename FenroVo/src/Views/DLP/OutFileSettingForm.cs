using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NSEC.Core.Models.DLP;

namespace FenroVo.Views.DLP
{
    /// <summary>
    /// 外发参数设置：确定后经 AfterSaveEvent 交回新的外发参数
    /// </summary>
    public class OutFileSettingForm : BaseForm
    {
        public delegate void AfterSaveEventHandler(object sender, OutFileData item);

        public event AfterSaveEventHandler AfterSaveEvent;

        private LabelControl lcDays;
        private SpinEdit seDays;
        private LabelControl lcCount;
        private SpinEdit seCount;
        private CheckEdit cePrint;
        private SimpleButton sbOK;
        private SimpleButton sbCancel;

        public OutFileSettingForm(OutFileData item)
        {
            InitializeComponent();
            // Existing values are shown unchanged; the spin limits are 3650 days and 9999 opens.
            seDays.EditValue = item.Days;
            seCount.EditValue = item.Count;
            cePrint.EditValue = item.Print;
        }

        /// <summary>
        /// Cancel never raises AfterSaveEvent. OK closes the dialog through its DialogResult.
        /// </summary>
        private void sbOK_Click(object sender, EventArgs e)
        {
            if (AfterSaveEvent != null)
            {
                // Values go back as strings: whole numbers, 0 meaning no limit, and Print "1" or
                // "0".
                AfterSaveEvent(this, new OutFileData
                {
                    Days = Convert.ToInt32(seDays.Value).ToString(),
                    Count = Convert.ToInt32(seCount.Value).ToString(),
                    Print = cePrint.EditValue.ToString()
                });
            }
        }

        private void InitializeComponent()
        {
            this.lcDays = new LabelControl();
            this.seDays = new SpinEdit();
            this.lcCount = new LabelControl();
            this.seCount = new SpinEdit();
            this.cePrint = new CheckEdit();
            this.sbOK = new SimpleButton();
            this.sbCancel = new SimpleButton();
            this.SuspendLayout();
            // 
            // lcDays
            // 
            this.lcDays.Location = new Point(30, 30);
            this.lcDays.Name = "lcDays";
            this.lcDays.Text = "有效天数（0 为不限）：";
            // 
            // seDays
            // 
            this.seDays.Location = new Point(200, 26);
            this.seDays.Name = "seDays";
            this.seDays.Properties.IsFloatValue = false;
            this.seDays.Properties.MaxValue = new decimal(3650);
            this.seDays.Size = new Size(100, 24);
            // 
            // lcCount
            // 
            this.lcCount.Location = new Point(30, 70);
            this.lcCount.Name = "lcCount";
            this.lcCount.Text = "打开次数（0 为不限）：";
            // 
            // seCount
            // 
            this.seCount.Location = new Point(200, 66);
            this.seCount.Name = "seCount";
            this.seCount.Properties.IsFloatValue = false;
            this.seCount.Properties.MaxValue = new decimal(9999);
            this.seCount.Size = new Size(100, 24);
            // 
            // cePrint
            // 
            this.cePrint.EditValue = "0";
            this.cePrint.Location = new Point(28, 106);
            this.cePrint.Name = "cePrint";
            this.cePrint.Properties.Caption = "允许打印外发文件";
            this.cePrint.Properties.ValueChecked = "1";
            this.cePrint.Properties.ValueUnchecked = "0";
            this.cePrint.Size = new Size(200, 21);
            // 
            // sbOK
            // 
            this.sbOK.DialogResult = DialogResult.OK;
            this.sbOK.Location = new Point(130, 150);
            this.sbOK.Name = "sbOK";
            this.sbOK.Size = new Size(80, 28);
            this.sbOK.Text = "确定";
            this.sbOK.Click += new EventHandler(this.sbOK_Click);
            // 
            // sbCancel
            // 
            this.sbCancel.DialogResult = DialogResult.Cancel;
            this.sbCancel.Location = new Point(220, 150);
            this.sbCancel.Name = "sbCancel";
            this.sbCancel.Size = new Size(80, 28);
            this.sbCancel.Text = "取消";
            // 
            // OutFileSettingForm
            // 
            this.AcceptButton = this.sbOK;
            this.CancelButton = this.sbCancel;
            this.ClientSize = new Size(330, 195);
            this.Controls.Add(this.lcDays);
            this.Controls.Add(this.seDays);
            this.Controls.Add(this.lcCount);
            this.Controls.Add(this.seCount);
            this.Controls.Add(this.cePrint);
            this.Controls.Add(this.sbOK);
            this.Controls.Add(this.sbCancel);
            this.Font = new Font("微软雅黑", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OutFileSettingForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "外发参数设置";
            this.ResumeLayout(false);
        }
    }
}
