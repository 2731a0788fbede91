using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenroVo.Models.ViewModels;

namespace FenroVo.Views.Wizards
{
    /// <summary>
    /// 新建设备控制策略（策略种类 7）：禁用的设备，保存到 tbl_devcon
    /// </summary>
    public class DevBan : PolicyWizard
    {
        /// <summary>
        /// Index order is Cd, BlueTooth, Print, External, Wifi, as built by CreateItems.
        /// </summary>
        private CheckEdit[] ceItems;

        public DevBan()
            : base(NSEC.Core.Models.PolicyId.DEVCTRL, "设备控制")
        {
            ceItems = CreateItems(pcSetting);
            this.ClientSize = new Size(460, 260);
        }

        protected override int SaveSetting(List<string> uids)
        {
            DevBanData data = new DevBanData();
            return data.devconInfo(uids, data.CreateXml(GetSettings(ceItems)));
        }

        /// <summary>
        /// 设备的勾选框：光驱、蓝牙、打印机、外接设备、无线网卡（DevEventArgs 的顺序），放在 parent 中
        /// </summary>
        internal static CheckEdit[] CreateItems(Control parent)
        {
            // Order is positional: GetSettings and SetSettings map indexes 0 to 4 onto Cd,
            // BlueTooth, Print, External, Wifi, so any reorder or insertion here must be mirrored
            // there.
            string[] items = { "光驱", "蓝牙", "打印机", "外接设备", "无线网卡" };
            LabelControl lcNote = new LabelControl();
            lcNote.Location = new Point(24, 4);
            lcNote.Text = "禁止终端使用以下设备：";
            parent.Controls.Add(lcNote);
            CheckEdit[] checks = new CheckEdit[items.Length];
            for (int i = 0; i < checks.Length; i++)
            {
                checks[i] = new CheckEdit();
                checks[i].Name = "ceDev" + i;
                checks[i].Properties.Caption = items[i];
                // Two columns, 30 pixels per row: i=3 gives x=44+180=224, y=32+30=62.
                checks[i].Location = new Point(44 + i % 2 * 180, 32 + i / 2 * 30);
                checks[i].Size = new Size(170, 22);
                parent.Controls.Add(checks[i]);
            }
            return checks;
        }

        /// <summary>
        /// 勾选框 → 设备禁用设置（"1" 禁用，"0" 允许）
        /// </summary>
        internal static DevEventArgs GetSettings(CheckEdit[] checks)
        {
            string[] disable = new string[checks.Length];
            for (int i = 0; i < checks.Length; i++)
            {
                disable[i] = checks[i].Checked ? "1" : "0";
            }
            // Needs at least five boxes, otherwise the indexing throws IndexOutOfRangeException.
            return new DevEventArgs { Cd = disable[0], BlueTooth = disable[1], Print = disable[2], External = disable[3], Wifi = disable[4] };
        }

        /// <summary>
        /// 设备禁用设置 → 勾选框
        /// </summary>
        internal static void SetSettings(CheckEdit[] checks, DevEventArgs info)
        {
            // Any value other than "1", null included, leaves the box unchecked.
            string[] disable = { info.Cd, info.BlueTooth, info.Print, info.External, info.Wifi };
            for (int i = 0; i < checks.Length; i++)
            {
                checks[i].Checked = disable[i] == "1";
            }
        }
    }
}
