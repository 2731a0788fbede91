using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using FenroVo.Models;
using NSEC.Controls;
using NSEC.Core.Models.Others;

namespace FenroVo.Views.Setting
{
    /// <summary>
    /// 系统设置：各设置页一页一个标签，“保存”调用每页的保存，再保存本地配置并把产品配置上传到服务器
    /// </summary>
    public class SystemSetting : BaseModule
    {
        private XtraTabControl tcPages;
        private PanelControl pcBottom;
        private SimpleButton sbSave;
        /// <summary>
        /// The pages are built with this module, so each one reads its settings here.
        /// </summary>
        private Normal normal = new Normal();
        private AccountSetting account = new AccountSetting();
        private MonitorSetting monitor = new MonitorSetting();
        private DataMgr dataMgr = new DataMgr();
        private PowerSaving powerSaving = new PowerSaving();

        public SystemSetting()
        {
            InitializeComponent();
            AddPage("常规设置", normal);
            AddPage("帐户", account);
            AddPage("审计设置", monitor);
            AddPage("数据维护", dataMgr);
            AddPage("节能", powerSaving);
        }

        private void AddPage(string text, BaseModule page)
        {
            // AutoScroll lets a page taller than the tab area scroll.
            XtraTabPage tp = new XtraTabPage { Text = text, AutoScroll = true };
            tp.Controls.Add(page);
            tcPages.TabPages.Add(tp);
        }

        public override void Save()
        {
            // The pages first write into the config singletons. Only then are LocalConfig and
            // GlobalConfig saved, so they include every page's changes.
            normal.Save();
            account.Save();
            monitor.Save();
            dataMgr.Save();
            // This page saves through SaveConfig, not Save.
            powerSaving.SaveConfig();
            LocalConfig.GetInstance().Save();
            // The message reports only the server result. The local save has already happened
            // either way.
            if (GlobalConfig.GetInstance().Save())
            {
                XtraMessageBox.Show("设置已保存。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                XtraMessageBox.Show("保存到服务器失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void sbSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void InitializeComponent()
        {
            tcPages = new XtraTabControl();
            pcBottom = new PanelControl();
            sbSave = new SimpleButton();
            SuspendLayout();
            // 
            // tcPages
            // 
            tcPages.Dock = DockStyle.Fill;
            tcPages.Name = "tcPages";
            // 
            // pcBottom
            // 
            pcBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pcBottom.Controls.Add(sbSave);
            pcBottom.Dock = DockStyle.Bottom;
            pcBottom.Height = 48;
            pcBottom.Name = "pcBottom";
            // 
            // sbSave
            // 
            sbSave.Location = new Point(24, 10);
            sbSave.Name = "sbSave";
            sbSave.Size = new Size(90, 28);
            sbSave.Text = "保存";
            sbSave.Click += new EventHandler(sbSave_Click);
            // 
            // SystemSetting
            // 
            Controls.Add(tcPages);
            Controls.Add(pcBottom);
            Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            Name = "SystemSetting";
            Size = new Size(700, 560);
            ResumeLayout(false);
        }
    }
}
