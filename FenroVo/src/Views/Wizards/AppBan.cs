using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenroVo.Models.ViewModels;
using FenroVo.Views.SystemView;
using NSEC.Core.Models.DesktopManagement;
using NSEC.Core.Services;

namespace FenroVo.Views.Wizards
{
    /// <summary>
    /// 新建应用程序策略（策略种类 6）：在软件库树上选择禁止运行的软件，保存到 tbl_appban
    /// </summary>
    public partial class AppBan : PolicyWizard
    {
        /// <summary>
        /// 选中的软件（按软件ID）
        /// </summary>
        private readonly Dictionary<string, SoftInfoItem> apps = new Dictionary<string, SoftInfoItem>();

        private LabelControl lcCount;
        private AppBanList ablSoft;

        public AppBan()
            : base(NSEC.Core.Models.PolicyId.SOFTBAN, "应用程序策略")
        {
            InitializeComponent();
            // ablSoft only exists once InitializeComponent has run, so the tree can only be drawn
            // after it.
            ablSoft.DrawTreeList();
        }

        protected override string GetAdditional()
        {
            // Returning null keeps the wizard open after the message; any non-null value lets the
            // save go on, and the selection itself is written by SaveSetting.
            if (apps.Count == 0)
            {
                XtraMessageBox.Show("请在软件库中选择软件。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }
            return string.Empty;
        }

        protected override int SaveSetting(List<string> uids)
        {
            // Server time, not the local clock; the same string goes to both AppbanModify and the
            // XML so the two agree.
            string livetime = ServerInfo.GetInstance().GetServerTime().ToString("yyyy-MM-dd HH:mm:ss");
            return new AppBanData().AppbanModify(uids, livetime, AppBanData.CreateXml(apps.Values.ToList(), livetime));
        }

        private void ablSoft_AfterCheckNodeEvent(object sender, SoftBanTreeEventArgs e)
        {
            if (e.Check)
            {
                // The indexer replaces an entry on a repeated check of the same ID where Add would
                // throw; Remove of an absent ID does nothing.
                apps[e.ItemId] = new SoftInfoItem { Cat = e.Cat, ID = e.ItemId, Name = e.Name, Sig = e.Sig, Softtype = e.Softtype };
            }
            else
            {
                apps.Remove(e.ItemId);
            }
            lcCount.Text = string.Format("禁止运行选中的软件（已选择 {0} 个）", apps.Count);
        }

        private void InitializeComponent()
        {
            this.lcCount = new LabelControl();
            this.ablSoft = new AppBanList();
            // 
            // lcCount
            // 
            this.lcCount.Location = new Point(24, 4);
            this.lcCount.Name = "lcCount";
            this.lcCount.Text = "禁止运行选中的软件（已选择 0 个）";
            // 
            // ablSoft
            // 
            this.ablSoft.Location = new Point(24, 28);
            this.ablSoft.Name = "ablSoft";
            this.ablSoft.Size = new Size(412, 320);
            this.ablSoft.AfterCheckNodeEvent += new AppBanList.AfterCheckNodeEventHandler(this.ablSoft_AfterCheckNodeEvent);
            // 
            // AppBan
            // 
            this.pcSetting.Controls.Add(this.lcCount);
            this.pcSetting.Controls.Add(this.ablSoft);
            this.ClientSize = new Size(460, 490);
        }
    }
}
