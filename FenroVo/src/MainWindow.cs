using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using NSEC.Controls.Views;
using NSEC.Core;
using NSEC.Core.Services;

namespace FenroVo
{
    /// <summary>
    /// 主窗口：上方功能区（按 layout_net.xml 生成），下方内容区显示模块视图
    /// </summary>
    public class MainWindow : XtraForm
    {
        private TabControl tcRibbon;
        private PanelControl pcContent;
        private Timer tmAlert;
        private AlertPopForm alertPopForm = new AlertPopForm();

        public MainWindow()
        {
            InitializeComponent();
            this.Text = LayoutCH.GetInstance().Text;
            // This must be set before InitRibbon, because opening the home module adds its view to
            // this panel.
            WindowLayout.panel = pcContent;
            InitRibbon();
            //服务器状态与报警（后台每5秒更新）
            GlobalState.GetInstance();
            // A WinForms timer, so PopAlertMessage runs on the UI thread every 5000 ms.
            tmAlert.Start();
        }

        /// <summary>
        /// 功能区：每个 Page 一页，页内每个 Group 一组按钮
        /// </summary>
        private void InitRibbon()
        {
            // Buttons are placed in Index order, so pages and groups appear in the order of their
            // first button.
            List<RibbonButtonLayout> buttons = new List<RibbonButtonLayout>();
            foreach (DictionaryEntry de in LayoutCH.GetInstance().RibbonTable)
            {
                buttons.Add((RibbonButtonLayout)de.Value);
            }
            // List.Sort is not stable, so buttons with equal Index may come in any order.
            buttons.Sort((a, b) => a.Index.CompareTo(b.Index));

            // Home is the first button by Index whose view type resolves. If that is a dialog
            // type, it opens as a modal window during construction.
            EventHandler home = null;
            foreach (RibbonButtonLayout layout in buttons)
            {
                FlowLayoutPanel group = GetGroup(layout.Page, layout.Group);
                // The Tag gives ControllerCH the module ID for CurrentID.
                BarButtonItem item = new BarButtonItem { Caption = layout.Text, Name = layout.ID, Tag = new BarButtonItemTagObject(layout.ID) };
                Type type = ControllerCH.GetViewType(layout.View);
                Button button = new Button
                {
                    Text = layout.Text,
                    Tag = item,
                    Size = new Size(84, 58),
                    Image = ResourceManager.GetInstance().GetModuleIcon(layout.ID),
                    TextImageRelation = TextImageRelation.ImageAboveText,
                    //视图尚未编入程序的按钮不可用
                    Enabled = type != null,
                };
                // item and type are declared inside the loop, so each handler keeps its own button
                // and view.
                EventHandler click = (s, e) => ControllerCH.GetInstance().ButtonDown(item, type);
                button.Click += click;
                group.Controls.Add(button);
                if (home == null && type != null)
                {
                    home = click;
                }
            }
            //打开首页
            if (home != null)
            {
                // Runs from the constructor, so the first module is in place before the window is
                // shown.
                home(null, null);
            }
        }

        private FlowLayoutPanel GetGroup(string page, string group)
        {
            // Looked up by key, and a missing page gives null. New pages get Name = page so that
            // later lookups find them.
            TabPage tp = tcRibbon.TabPages[page];
            if (tp == null)
            {
                tp = new TabPage(page) { Name = page };
                tp.Controls.Add(new FlowLayoutPanel { Dock = DockStyle.Fill, Name = "groups", WrapContents = false, AutoScroll = true });
                tcRibbon.TabPages.Add(tp);
            }
            // Groups are found by Name within their page, so the same group name on another page
            // makes a separate box.
            Control groups = tp.Controls["groups"];
            GroupBox gb = groups.Controls[group] as GroupBox;
            if (gb == null)
            {
                gb = new GroupBox { Text = group, Name = group, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
                gb.Controls.Add(new FlowLayoutPanel { Location = new Point(3, 16), AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false });
                groups.Controls.Add(gb);
            }
            // The first control is the inner button panel added when the box was created.
            return (FlowLayoutPanel)gb.Controls[0];
        }

        private void tmAlert_Tick(object sender, EventArgs e)
        {
            alertPopForm.PopAlertMessage(this);
        }

        /// <summary>
        /// Content (Fill) is added before the ribbon (Top). WinForms docks later-added controls
        /// first, so the ribbon takes the top strip and the content fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.tcRibbon = new TabControl();
            this.pcContent = new PanelControl();
            this.tmAlert = new Timer();
            this.SuspendLayout();
            // 
            // tcRibbon
            // 
            this.tcRibbon.Dock = DockStyle.Top;
            this.tcRibbon.Height = 150;
            this.tcRibbon.Name = "tcRibbon";
            // 
            // pcContent
            // 
            this.pcContent.Dock = DockStyle.Fill;
            this.pcContent.Name = "pcContent";
            // 
            // tmAlert
            // 
            this.tmAlert.Interval = 5000;
            this.tmAlert.Tick += new EventHandler(this.tmAlert_Tick);
            // 
            // MainWindow
            // 
            this.ClientSize = new Size(1100, 720);
            this.Controls.Add(this.pcContent);
            this.Controls.Add(this.tcRibbon);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Icon = ResourceManager.GetInstance().GetAppIcon();
            this.Name = "MainWindow";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.WindowState = FormWindowState.Maximized;
            this.ResumeLayout(false);
        }
    }
}
