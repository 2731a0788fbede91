// Stand-in for DevExpress (XtraBars, Alerter, XtraTab, XtraSplashScreen, XtraWaitForm): tool bars, pop-up menus, alert pop-ups, tab pages and wait forms on System.Windows.Forms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { None, Standalone }
    public enum BarItemPaintStyle { Standard, CaptionGlyph }
    public enum BarItemVisibility { Always, Never }
    public class BarItemAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject(); public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject(); public AppearanceObject Disabled { get; } = new AppearanceObject();
    }
    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs() { }
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);
    /// <summary>A command shown as a tool-bar button or a menu entry; clicking either raises ItemClick (sender: the item).</summary>
    public class BarItem : Component
    {
        string caption; bool enabled = true; Image glyph; BarItemVisibility visibility;
        internal event Action Changed;
        void Touch() { Changed?.Invoke(); }
        public object Tag { get; set; }
        public string Caption { get { return caption; } set { caption = value; Touch(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Touch(); } }
        public Image Glyph { get { return glyph; } set { glyph = value; Touch(); } }
        public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; Touch(); } }
        public Image LargeGlyph { get; set; }
        public int Id { get; set; }
        public BarItemAppearances ItemAppearance { get; } = new BarItemAppearances();
        public string Name { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public event ItemClickEventHandler ItemClick;
        public void PerformClick() { ItemClick?.Invoke(this, new ItemClickEventArgs(this)); }
        internal ToolStripItem CreateToolStripItem(bool menu)
        {
            ToolStripItem t = menu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            t.Text = Caption;
            t.Image = Glyph;
            t.Enabled = Enabled;
            t.Visible = Visibility != BarItemVisibility.Never;
            t.DisplayStyle = menu || PaintStyle == BarItemPaintStyle.CaptionGlyph || Glyph == null ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image;
            if (ItemAppearance.Normal.Font != null) t.Font = ItemAppearance.Normal.Font;
            t.Click += (s, e) => PerformClick();
            return t;
        }
    }
    public class BarButtonItem : BarItem { }
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; }
        /// <summary>Fills a tool strip or menu with the links' items, a separator before each group.</summary>
        internal static void Fill(ToolStripItemCollection target, IEnumerable<LinkPersistInfo> links, bool menu)
        {
            foreach (var t in target.Cast<ToolStripItem>().ToList()) t.Dispose();
            target.Clear();
            foreach (var l in links.Where(x => x.Item != null))
            {
                if (l.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                target.Add(l.Item.CreateToolStripItem(menu));
            }
        }
    }
    public class LinksInfo : List<LinkPersistInfo> { }
    public class BarOptions { public bool AllowQuickCustomization { get; set; } = true; public bool DrawDragBorder { get; set; } = true; public bool UseWholeRow { get; set; } }
    /// <summary>A tool bar; a Standalone bar shows its links in its StandaloneBarDockControl.</summary>
    public class Bar
    {
        public string BarName { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public Size FloatSize { get; set; }
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarOptions OptionsBar { get; } = new BarOptions();
        public StandaloneBarDockControl StandaloneBarDockControl { get; set; }
        public string Text { get; set; }
        internal void Show() { StandaloneBarDockControl?.Show(this); }
    }
    /// <summary>An edge strip for bars; the tree docks none there, so it stays empty.</summary>
    public class BarDockControl : Control { }
    public class StandaloneBarDockControl : BarDockControl
    {
        // a flow layout keeps every item on the strip as the designer sized it, never behind an overflow button
        readonly ToolStrip strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, RenderMode = ToolStripRenderMode.System, LayoutStyle = ToolStripLayoutStyle.Flow };
        public StandaloneBarDockControl() { Controls.Add(strip); }
        internal void Show(Bar bar) { strip.SuspendLayout(); LinkPersistInfo.Fill(strip.Items, bar.LinksPersistInfo, false); strip.ResumeLayout(); }
    }
    public class Bars : List<Bar> { }
    public class BarItems : List<BarItem> { }
    public class BarDockControls : List<BarDockControl> { }
    /// <summary>Owns the bars and items of a form; at EndInit it builds the bars and keeps them in step with their items.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        public BarManager() { }
        public BarManager(IContainer container) { container?.Add(this); }
        public Bars Bars { get; } = new Bars();
        public BarDockControls DockControls { get; } = new BarDockControls();
        public Control Form { get; set; }
        public BarItems Items { get; } = new BarItems();
        public int MaxItemId { get; set; }
        void ShowBars() { foreach (var b in Bars) b.Show(); }
        public void BeginInit() { }
        public void EndInit()
        {
            foreach (var i in Items) { i.Changed -= ShowBars; i.Changed += ShowBars; }
            ShowBars();
        }
    }
    /// <summary>A context menu of the links' items.</summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        readonly ContextMenuStrip menu = new ContextMenuStrip();
        public PopupMenu() { }
        public PopupMenu(IContainer container) { container?.Add(this); }
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarManager Manager { get; set; }
        public string Name { get; set; }
        public void ShowPopup(Point screenPoint)
        {
            LinkPersistInfo.Fill(menu.Items, LinksPersistInfo, true);
            menu.Show(screenPoint);
        }
        public void BeginInit() { }
        public void EndInit() { }
        protected override void Dispose(bool disposing) { if (disposing) menu.Dispose(); base.Dispose(disposing); }
    }
}
namespace DevExpress.XtraBars.Alerter
{
    public class AlertInfo
    {
        public AlertInfo(string caption, string text) { Caption = caption; Text = text; }
        public string Caption { get; set; }
        public string Text { get; set; }
        public Image Image { get; set; }
        public object Tag { get; set; }
    }
    /// <summary>The pop-up window of one alert: image, bold caption, text; a click on it raises the control's AlertClick.</summary>
    public class AlertForm : Form
    {
        readonly Label text;
        public AlertForm(AlertControl owner, AlertInfo info)
        {
            Info = info;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            BackColor = SystemColors.Window;
            Size = new Size(300, 90);
            Padding = new Padding(1);
            text = new Label { Dock = DockStyle.Fill, Text = info.Text, Font = owner.AppearanceText.Font ?? Font, Padding = new Padding(4) };
            var caption = new Label { Dock = DockStyle.Top, Height = 28, Text = info.Caption, TextAlign = ContentAlignment.MiddleLeft, Font = owner.AppearanceCaption.Font ?? new Font(Font, FontStyle.Bold) };
            var picture = new PictureBox { Dock = DockStyle.Left, Image = info.Image, Width = info.Image == null ? 0 : info.Image.Width + 16, SizeMode = PictureBoxSizeMode.CenterImage };
            var close = new Label { Dock = DockStyle.Right, Width = 24, Text = "×", TextAlign = ContentAlignment.MiddleCenter, Cursor = Cursors.Hand };
            close.Click += (s, e) => Close();
            caption.Controls.Add(close);
            Controls.AddRange(new Control[] { text, caption, picture });
            if (owner.AllowHotTrack)
            {
                text.Cursor = Cursors.Hand;
                text.MouseEnter += (s, e) => { text.ForeColor = SystemColors.HotTrack; text.Font = owner.AppearanceHotTrackedText.Font ?? text.Font; };
                text.MouseLeave += (s, e) => { text.ForeColor = SystemColors.ControlText; text.Font = owner.AppearanceText.Font ?? Font; };
            }
            EventHandler click = (s, e) => owner.RaiseAlertClick(this);
            Click += click;
            text.Click += click; caption.Click += click; picture.Click += click;
        }
        public AlertInfo Info { get; }
        public double OpacityLevel { get { return Opacity; } set { Opacity = value; } }
        protected override bool ShowWithoutActivation { get { return true; } }
        protected override void OnPaint(PaintEventArgs e) { base.OnPaint(e); e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1); }
    }
    public class AlertFormCollection : List<AlertForm> { }
    public class AlertClickEventArgs : EventArgs
    {
        public AlertClickEventArgs(AlertForm form) { AlertForm = form; Info = form.Info; }
        public AlertForm AlertForm { get; }
        public AlertInfo Info { get; }
    }
    public delegate void AlertClickEventHandler(object sender, AlertClickEventArgs e);
    public class AlertFormEventArgs : EventArgs { public AlertForm AlertForm { get; set; } }
    public delegate void AlertFormEventHandler(object sender, AlertFormEventArgs e);
    /// <summary>Shows alerts as pop-ups at the bottom right of the screen, at most FormMaxCount at once (the rest wait), each closing after AutoFormDelay ms (int.MaxValue: when clicked).</summary>
    public class AlertControl : Component
    {
        readonly Queue<Tuple<Form, AlertInfo>> waiting = new Queue<Tuple<Form, AlertInfo>>();
        public bool AllowHotTrack { get; set; } = true;
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHotTrackedText { get; } = new AppearanceObject();
        public AppearanceObject AppearanceText { get; } = new AppearanceObject();
        public int AutoFormDelay { get; set; } = 7000;
        public int FormMaxCount { get; set; }
        /// <summary>
        /// ShowPinButton is stored but no pin button is drawn. An alert closes only by its timer or
        /// its × label, whereas DevExpress shows a pin that keeps the alert open.
        /// </summary>
        public bool ShowPinButton { get; set; } = true;
        public AlertFormCollection AlertFormList { get; } = new AlertFormCollection();
        public event AlertClickEventHandler AlertClick;
        public event AlertFormEventHandler BeforeFormShow;
        internal void RaiseAlertClick(AlertForm form) { AlertClick?.Invoke(this, new AlertClickEventArgs(form)); }
        public void Show(Form owner, AlertInfo info)
        {
            if (FormMaxCount > 0 && AlertFormList.Count >= FormMaxCount) { waiting.Enqueue(Tuple.Create(owner, info)); return; }
            var f = new AlertForm(this, info);
            BeforeFormShow?.Invoke(this, new AlertFormEventArgs { AlertForm = f });
            var area = owner != null ? Screen.FromControl(owner).WorkingArea : Screen.PrimaryScreen.WorkingArea;
            f.Location = new Point(area.Right - f.Width - 8, area.Bottom - 8 - AlertFormList.Sum(x => x.Height + 8) - f.Height);
            Timer timer = null;
            if (AutoFormDelay > 0 && AutoFormDelay < int.MaxValue)
            {
                timer = new Timer { Interval = AutoFormDelay };
                timer.Tick += (s, e) => f.Close();
                timer.Start();
            }
            f.FormClosed += (s, e) =>
            {
                timer?.Dispose();
                AlertFormList.Remove(f);
                f.BeginInvokeDispose();
                if (waiting.Count > 0) { var w = waiting.Dequeue(); Show(w.Item1, w.Item2); }
            };
            AlertFormList.Add(f);
            f.Show();
        }
    }
    static class FormExtensions
    {
        public static void BeginInvokeDispose(this Form f) { if (f.IsHandleCreated) f.BeginInvoke(new Action(f.Dispose)); }
    }
}
namespace DevExpress.XtraBars.Docking { internal static class NamespaceAnchor { } }     // `using` only
namespace DevExpress.XtraBars.Docking2010 { internal static class NamespaceAnchor { } } // `using` only
namespace DevExpress.XtraRichEdit.API.Native { internal static class NamespaceAnchor { } } // `using` only

namespace DevExpress.XtraTab
{
    public class TabPageAppearances
    {
        public AppearanceObject Header { get; } = new AppearanceObject(); public AppearanceObject HeaderActive { get; } = new AppearanceObject();
        public AppearanceObject HeaderDisabled { get; } = new AppearanceObject(); public AppearanceObject HeaderHotTracked { get; } = new AppearanceObject();
        public AppearanceObject PageClient { get; } = new AppearanceObject();
    }
    public class XtraTabPage : TabPage
    {
        public XtraTabPage() { Appearance.PageClient.Changed += (s, e) => Appearance.PageClient.ApplyTo(this); }
        public TabPageAppearances Appearance { get; } = new TabPageAppearances();
    }
    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        readonly XtraTabControl owner;
        public XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }
        TabControl.TabPageCollection Pages { get { return ((TabControl)owner).TabPages; } }
        public int Count { get { return Pages.Count; } }
        public XtraTabPage this[int index] { get { return (XtraTabPage)Pages[index]; } }
        public void Add(XtraTabPage page) { Pages.Add(page); }
        public void AddRange(XtraTabPage[] pages) { Pages.AddRange(pages); }
        public IEnumerator<XtraTabPage> GetEnumerator() { return Pages.OfType<XtraTabPage>().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
    /// <summary>Tab pages with their Text as tab captions (a WinForms TabControl).</summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
            AppearancePage.Header.Changed += (s, e) => { if (AppearancePage.Header.Font != null) Font = AppearancePage.Header.Font; };
        }
        public new AppearanceObject Appearance { get; } = new AppearanceObject();
        public TabPageAppearances AppearancePage { get; } = new TabPageAppearances();
        public XtraTabPage SelectedTabPage { get { return SelectedTab as XtraTabPage; } set { SelectedTab = value; } }
        public new XtraTabPageCollection TabPages { get; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraWaitForm
{
    /// <summary>Base of the project's wait forms (shown by SplashScreenManager): a borderless form whose caption and description the manager sets.</summary>
    public class WaitForm : XtraEditors.XtraForm
    {
        public WaitForm() { FormBorderStyle = FormBorderStyle.None; Padding = new Padding(1); ShowInTaskbar = false; StartPosition = FormStartPosition.Manual; }
        ProgressPanel Panel { get { return Controls.OfType<ProgressPanel>().FirstOrDefault(); } }
        public virtual void SetCaption(string caption) { if (Panel != null) Panel.Caption = caption; }
        public virtual void SetDescription(string description) { if (Panel != null) Panel.Description = description; }
        protected override void OnPaint(PaintEventArgs e) { base.OnPaint(e); e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1); }
    }
    /// <summary>A caption and a description above a moving progress bar.</summary>
    public class ProgressPanel : Control
    {
        string caption = "Please Wait", description = "Loading ...";
        public ProgressPanel()
        {
            Controls.Add(new ProgressBar { Style = ProgressBarStyle.Marquee, MarqueeAnimationSpeed = 30, Dock = DockStyle.Bottom, Height = 10 });
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }
        public string Caption { get { return caption; } set { caption = value; Refresh(); } }
        public string Description { get { return description; } set { description = value; Refresh(); } }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var bold = new Font(Font, FontStyle.Bold))
            {
                TextRenderer.DrawText(e.Graphics, caption, bold, new Point(4, 4), ForeColor);
                TextRenderer.DrawText(e.Graphics, description, Font, new Point(4, 8 + bold.Height), ForeColor);
            }
        }
    }
}

namespace DevExpress.XtraSplashScreen
{
    public enum ParentType { Form, UserControl }
    /// <summary>Shows a wait form of the given type centred over its parent while the caller works, until CloseWaitForm.</summary>
    public class SplashScreenManager : Component
    {
        readonly Control parent;
        readonly Type formType;
        Form form;
        public SplashScreenManager(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut) : this(parentForm, splashFormType, useFadeIn, useFadeOut, ParentType.Form) { }
        /// <summary>
        /// useFadeIn, useFadeOut and parentType are ignored here, so the wait form appears and
        /// vanishes at once. DevExpress fades it in and out when those flags are true.
        /// </summary>
        public SplashScreenManager(Control parentControl, Type splashFormType, bool useFadeIn, bool useFadeOut, ParentType parentType) { parent = parentControl; formType = splashFormType; }
        /// <summary>
        /// ClosingDelay is stored but never read; CloseWaitForm closes the form at once.
        /// </summary>
        public int ClosingDelay { get; set; }
        public bool IsSplashFormVisible { get { return form != null && !form.IsDisposed && form.Visible; } }
        /// <summary>
        /// Unlike DevExpress, which runs the wait form on a thread of its own, this form lives on
        /// the caller's thread. It repaints only when this class refreshes it, so a long call
        /// between refreshes leaves it frozen.
        /// </summary>
        public void ShowWaitForm()
        {
            if (IsSplashFormVisible) return;
            form = (Form)Activator.CreateInstance(formType);
            form.StartPosition = FormStartPosition.Manual;
            form.ShowInTaskbar = false;
            form.TopMost = true;
            var r = parent != null && parent.IsHandleCreated && parent.Visible ? parent.RectangleToScreen(parent.ClientRectangle) : Screen.PrimaryScreen.WorkingArea;
            form.Location = new Point(r.X + (r.Width - form.Width) / 2, r.Y + (r.Height - form.Height) / 2);
            form.Show();
            Application.DoEvents();   // the caller's work runs on this thread: let the form map and paint first
            form.Refresh();
        }
        public void SetWaitFormDescription(string description)
        {
            if (form == null) return;
            (form as XtraWaitForm.WaitForm)?.SetDescription(description);
            form.Refresh();
        }
        public void CloseWaitForm()
        {
            if (form == null) return;
            form.Close();
            form.Dispose();
            form = null;
        }
    }
}
