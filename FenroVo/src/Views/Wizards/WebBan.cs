using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using FenroVo.Models.ViewModels;
using FenroVo.Views.Net;
using NSEC.Core.Services;

namespace FenroVo.Views.Wizards
{
    /// <summary>
    /// 新建网站访问策略（策略种类 4）：在网站库树上选择网站，作为黑名单或白名单保存到 tbl_webbanlist
    /// </summary>
    public class WebBan : PolicyWizard
    {
        /// <summary>
        /// 选中的网站类别与网站ID（WebBanList 的 GetNodeInfoEvent 交来）
        /// </summary>
        private ArrayList cats = new ArrayList();
        /// <summary>
        /// Replaced wholesale by GetNodeInfoEvent; GetAdditional checks only this list for
        /// emptiness.
        /// </summary>
        private ArrayList ids = new ArrayList();
        /// <summary>
        /// Tracks checked item IDs only for the count label; SaveSetting does not read it.
        /// </summary>
        private readonly HashSet<string> webs = new HashSet<string>();

        private RadioGroup rgType;
        private LabelControl lcCount;
        private WebBanList wblWeb;

        public WebBan()
            : base(NSEC.Core.Models.PolicyId.WEBBAN, "网站访问")
        {
            InitializeComponent();
            // The tree is drawn after InitializeComponent, so both handlers are already wired if
            // drawing raises them.
            wblWeb.DrawTreeList(new WebBanListData().GetDataSource());
        }

        protected override string GetAdditional()
        {
            // Only ids is checked, so an empty category list with some IDs still passes.
            if (ids.Count == 0)
            {
                XtraMessageBox.Show("请在网站库中选择网站。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }
            return string.Empty;
        }

        protected override int SaveSetting(List<string> uids)
        {
            // One-column UID table, one row per uid, duplicates included.
            DataTable userTable = new DataTable();
            userTable.Columns.Add("UID");
            foreach (string uid in uids)
            {
                userTable.Rows.Add(uid);
            }
            //类别名与网站ID以 ; 结尾连接（与网站库树中类别的 keyword 相同）
            string classname = string.Concat(cats.Cast<object>().Distinct().Select(c => c + ";"));
            // Distinct drops repeats before joining, e.g. IDs 5, 7, 5 give "5;7;".
            string keywords = string.Concat(ids.Cast<object>().Distinct().Select(id => id + ";"));
            // Timestamp comes from the server clock, formatted with a 24-hour clock.
            string livetime = ServerInfo.GetInstance().GetServerTime().ToString("yyyy-MM-dd HH:mm:ss");
            return WebBanData.webbanlistModify(userTable, classname, keywords, livetime, Convert.ToInt32(rgType.EditValue));
        }

        private void wblWeb_AfterCheckNodeEvent(object sender, WebBanTreeEventArgs e)
        {
            if (e.Check)
            {
                webs.Add(e.ItemId);
            }
            else
            {
                webs.Remove(e.ItemId);
            }
            // The set keeps the count right when the same item is checked twice.
            lcCount.Text = string.Format("已选择 {0} 个网站", webs.Count);
        }

        private void wblWeb_GetNodeInfoEvent(ArrayList cat, ArrayList id)
        {
            // The lists are stored, not copied, and replace any earlier selection.
            cats = cat;
            ids = id;
        }

        private void InitializeComponent()
        {
            this.rgType = new RadioGroup();
            this.lcCount = new LabelControl();
            this.wblWeb = new WebBanList();
            // 
            // rgType（tbl_webbanlist.blackorwhite：0 黑名单，1 白名单）
            // 
            this.rgType.Location = new Point(20, 0);
            this.rgType.Name = "rgType";
            this.rgType.Properties.BorderStyle = BorderStyles.NoBorder;
            this.rgType.Properties.Columns = 2;
            this.rgType.Properties.Items.AddRange(new RadioGroupItem[] {
                new RadioGroupItem(0, "黑名单（禁止访问选中的网站）"),
                new RadioGroupItem(1, "白名单（只允许访问选中的网站）")});
            this.rgType.Size = new Size(420, 28);
            this.rgType.EditValue = 0;
            // 
            // lcCount
            // 
            this.lcCount.Location = new Point(24, 34);
            this.lcCount.Name = "lcCount";
            this.lcCount.Text = "已选择 0 个网站";
            // 
            // wblWeb
            // 
            this.wblWeb.Location = new Point(24, 58);
            this.wblWeb.Name = "wblWeb";
            this.wblWeb.Size = new Size(412, 300);
            this.wblWeb.AfterCheckNodeEvent += new WebBanList.AfterCheckNodeEventHandler(this.wblWeb_AfterCheckNodeEvent);
            this.wblWeb.GetNodeInfoEvent += new WebBanList.GetNodeInfoEventHandler(this.wblWeb_GetNodeInfoEvent);
            // 
            // WebBan
            // 
            this.pcSetting.Controls.Add(this.rgType);
            this.pcSetting.Controls.Add(this.lcCount);
            this.pcSetting.Controls.Add(this.wblWeb);
            this.ClientSize = new Size(460, 500);
        }
    }
}
