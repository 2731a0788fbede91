using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using FenroVo.Models.Monitor;

namespace FenroVo.Views.Wizards
{
    /// <summary>
    /// 新建安全刻录（屏幕录像）策略（策略种类 8）：录像规则保存到 tbl_screcord
    /// </summary>
    public class SCRecord : PolicyWizard
    {
        private RadioGroup rgType;
        private MemoEdit meProcess;
        private LabelControl lcQa;
        private RadioGroup rgQa;
        private LabelControl lcSpf;
        private SpinEdit seSpf;

        public SCRecord()
            : base(NSEC.Core.Models.PolicyId.SCRECORD, "安全刻录")
        {
            InitializeComponent();
        }

        /// <summary>
        /// Null is returned only after the warning, when mode 1 has no program list; whitespace
        /// alone counts as empty.
        /// </summary>
        protected override string GetAdditional()
        {
            // 只录制指定程序时须填写程序
            if (rgType.SelectedIndex == 1 && string.IsNullOrEmpty(meProcess.Text.Trim()))
            {
                XtraMessageBox.Show("请填写录像程序。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }
            return string.Empty;
        }

        protected override int SaveSetting(List<string> uids)
        {
            // Quality is 0 to 2 and file size 1 to 1024 MB, bounded by the controls; the program
            // text is passed even in record-all mode.
            return new ScRecordData().screcordModify(uids, meProcess.Text.Trim(), Convert.ToInt32(rgQa.EditValue),
                Convert.ToInt32(seSpf.Value), Convert.ToInt32(rgType.EditValue));
        }

        private void rgType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Program list is editable only in mode 1; switching back keeps any typed text, which
            // SaveSetting still sends.
            meProcess.Enabled = rgType.SelectedIndex == 1;
        }

        /// <summary>
        /// meProcess starts disabled to match the rgType default of 0.
        /// </summary>
        private void InitializeComponent()
        {
            this.rgType = new RadioGroup();
            this.meProcess = new MemoEdit();
            this.lcQa = new LabelControl();
            this.rgQa = new RadioGroup();
            this.lcSpf = new LabelControl();
            this.seSpf = new SpinEdit();
            // 
            // rgType
            // 
            this.rgType.Location = new Point(24, 4);
            this.rgType.Name = "rgType";
            this.rgType.Properties.BorderStyle = BorderStyles.NoBorder;
            this.rgType.Properties.Columns = 1;
            this.rgType.Properties.Items.AddRange(new RadioGroupItem[] {
                new RadioGroupItem(0, "录制所有程序"),
                new RadioGroupItem(1, "只录制以下程序(多个程序用 ; 分隔，如：qq.exe;winword.exe)")});
            this.rgType.Size = new Size(420, 52);
            this.rgType.EditValue = 0;
            this.rgType.SelectedIndexChanged += new EventHandler(this.rgType_SelectedIndexChanged);
            // 
            // meProcess
            // 
            this.meProcess.Enabled = false;
            this.meProcess.Location = new Point(44, 60);
            this.meProcess.Name = "meProcess";
            this.meProcess.Size = new Size(400, 44);
            // 
            // lcQa
            // 
            this.lcQa.Location = new Point(24, 118);
            this.lcQa.Name = "lcQa";
            this.lcQa.Text = "录像质量：";
            // 
            // rgQa
            // 
            this.rgQa.Location = new Point(100, 112);
            this.rgQa.Name = "rgQa";
            this.rgQa.Properties.BorderStyle = BorderStyles.NoBorder;
            this.rgQa.Properties.Columns = 3;
            this.rgQa.Properties.Items.AddRange(new RadioGroupItem[] {
                new RadioGroupItem(0, "低"),
                new RadioGroupItem(1, "中"),
                new RadioGroupItem(2, "高")});
            this.rgQa.Size = new Size(200, 28);
            this.rgQa.EditValue = 1;
            // 
            // lcSpf
            // 
            this.lcSpf.Location = new Point(24, 152);
            this.lcSpf.Name = "lcSpf";
            this.lcSpf.Text = "文件大小(MB)：";
            // 
            // seSpf
            // 
            this.seSpf.Location = new Point(120, 148);
            this.seSpf.Name = "seSpf";
            this.seSpf.Properties.IsFloatValue = false;
            this.seSpf.Properties.MinValue = 1;
            this.seSpf.Properties.MaxValue = 1024;
            this.seSpf.Size = new Size(80, 22);
            this.seSpf.Value = 10;
            // 
            // SCRecord
            // 
            this.pcSetting.Controls.Add(this.rgType);
            this.pcSetting.Controls.Add(this.meProcess);
            this.pcSetting.Controls.Add(this.lcQa);
            this.pcSetting.Controls.Add(this.rgQa);
            this.pcSetting.Controls.Add(this.lcSpf);
            this.pcSetting.Controls.Add(this.seSpf);
            this.ClientSize = new Size(460, 320);
        }
    }
}
