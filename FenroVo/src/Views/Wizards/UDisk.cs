using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using FenroVo.Models.ViewModels;

namespace FenroVo.Views.Wizards
{
    /// <summary>
    /// 新建U盘管理策略（策略种类 9）：未授权、已授权U盘的读写权限，保存到 tbl_roudisk
    /// （已授权的U盘见“U盘授权”；权限 0 读写，1 只读，2 禁止使用，与 U盘内容管控 UDiskMonForm 相同）
    /// </summary>
    public class UDisk : PolicyWizard
    {
        private LabelControl lcUnReged;
        private RadioGroup rgUnReged;
        private LabelControl lcReged;
        private RadioGroup rgReged;

        public UDisk()
            : base(NSEC.Core.Models.PolicyId.USBRO, "U盘管理")
        {
            InitializeComponent();
        }

        protected override int SaveSetting(List<string> uids)
        {
            int unReged = Convert.ToInt32(rgUnReged.EditValue);
            int reged = Convert.ToInt32(rgReged.EditValue);
            // The registered-disk access fills two arguments, so both always match from this
            // wizard; the last two are fixed to empty and 0.
            return new UDiskData().roudiskModify(uids, unReged, reged, reged, string.Empty, 0);
        }

        /// <summary>
        /// EditValue is set as a short because the item values are shorts, and a boxed int would
        /// not equal a boxed short item.
        /// </summary>
        private static RadioGroup CreateAccess(string name, short access)
        {
            RadioGroup rg = new RadioGroup();
            rg.Name = name;
            rg.Properties.BorderStyle = BorderStyles.NoBorder;
            rg.Properties.Columns = 3;
            rg.Properties.Items.AddRange(new RadioGroupItem[] {
                new RadioGroupItem((short)0, "读写"),
                new RadioGroupItem((short)1, "只读"),
                new RadioGroupItem((short)2, "禁止使用")});
            rg.Size = new Size(260, 28);
            rg.EditValue = access;
            return rg;
        }

        /// <summary>
        /// Defaults are 2 (禁止使用) for unregistered disks and 0 (读写) for registered ones.
        /// </summary>
        private void InitializeComponent()
        {
            this.lcUnReged = new LabelControl();
            this.rgUnReged = CreateAccess("rgUnReged", 2);
            this.lcReged = new LabelControl();
            this.rgReged = CreateAccess("rgReged", 0);
            // 
            // lcUnReged
            // 
            this.lcUnReged.Location = new Point(24, 8);
            this.lcUnReged.Name = "lcUnReged";
            this.lcUnReged.Text = "未授权U盘：";
            // 
            // rgUnReged
            // 
            this.rgUnReged.Location = new Point(110, 2);
            // 
            // lcReged
            // 
            this.lcReged.Location = new Point(24, 44);
            this.lcReged.Name = "lcReged";
            this.lcReged.Text = "已授权U盘：";
            // 
            // rgReged
            // 
            this.rgReged.Location = new Point(110, 38);
            // 
            // UDisk
            // 
            this.pcSetting.Controls.Add(this.lcUnReged);
            this.pcSetting.Controls.Add(this.rgUnReged);
            this.pcSetting.Controls.Add(this.lcReged);
            this.pcSetting.Controls.Add(this.rgReged);
            this.ClientSize = new Size(460, 210);
        }
    }
}
