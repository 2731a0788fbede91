using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using NSEC.Controls;
using NSEC.Core;
using NSEC.Core.Services;

namespace FenroVo.Views.HomeWidget
{
    /// <summary>
    /// 首页部件：技术服务（产品、服务器版本与地址，帮助与联系链接）
    /// </summary>
    public class TechServiceMain : BaseModule
    {
        private IContainer components;
        private GroupControl gcService;
        private LabelControl lcInfo;
        private HyperLinkEdit hleHelp;
        private HyperLinkEdit hleContact;

        public TechServiceMain()
        {
            InitializeComponent();
            ResText res = ResourceManager.GetInstance().GetResText();
            lcInfo.Text = string.Format("{0}\r\n\r\n服务器版本：{1}\r\n服务器地址：{2}",
                res.ProductName, GlobalState.GetInstance().ServerVersion, AppProfile.ServIP);
            hleHelp.Tag = res.HelpLink;
            hleHelp.Visible = !string.IsNullOrEmpty(res.HelpLink);
            hleContact.Tag = res.ContactLink;
            hleContact.Visible = !string.IsNullOrEmpty(res.ContactLink);
        }

        private void hle_OpenLink(object sender, OpenLinkEventArgs e)
        {
            Uri uri;
            // 只打开 http/https 地址
            if (Uri.TryCreate(((Control)sender).Tag.ToString(), UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                System.Diagnostics.Process.Start(uri.AbsoluteUri);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            gcService = new GroupControl();
            lcInfo = new LabelControl();
            hleHelp = new HyperLinkEdit();
            hleContact = new HyperLinkEdit();
            gcService.SuspendLayout();
            SuspendLayout();
            // 
            // gcService
            // 
            gcService.Controls.Add(hleContact);
            gcService.Controls.Add(hleHelp);
            gcService.Controls.Add(lcInfo);
            gcService.Dock = DockStyle.Fill;
            gcService.Name = "gcService";
            gcService.Text = "技术服务";
            // 
            // lcInfo
            // 
            lcInfo.Location = new Point(16, 40);
            lcInfo.Name = "lcInfo";
            lcInfo.Size = new Size(230, 120);
            // 
            // hleHelp
            // 
            hleHelp.Cursor = Cursors.Hand;
            hleHelp.EditValue = "获得帮助";
            hleHelp.Location = new Point(16, 170);
            hleHelp.Name = "hleHelp";
            hleHelp.Size = new Size(80, 24);
            hleHelp.OpenLink += new OpenLinkEventHandler(hle_OpenLink);
            // 
            // hleContact
            // 
            hleContact.Cursor = Cursors.Hand;
            hleContact.EditValue = "联系我们";
            hleContact.Location = new Point(110, 170);
            hleContact.Name = "hleContact";
            hleContact.Size = new Size(80, 24);
            hleContact.OpenLink += new OpenLinkEventHandler(hle_OpenLink);
            // 
            // TechServiceMain
            // 
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(gcService);
            Name = "TechServiceMain";
            Size = new Size(257, 281);
            gcService.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
