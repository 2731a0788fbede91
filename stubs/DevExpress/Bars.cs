// Declarations only, derived from how this code uses DevExpress; compile-checked against the whole tree. Every member still has to do its real work in stubs/DevExpress.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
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
    public class ItemClickEventArgs : EventArgs { }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);
    public class BarItem : Component { public object Tag { get; set; } }
    public class BarButtonItem : BarItem
    {
        public string Caption { get; set; }
        public bool Enabled { get; set; } = true;
        public Image Glyph { get; set; }
        public Image LargeGlyph { get; set; }
        public int Id { get; set; }
        public BarItemAppearances ItemAppearance { get; } = new BarItemAppearances();
        public string Name { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public BarItemVisibility Visibility { get; set; }
        public event ItemClickEventHandler ItemClick;
    }
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { }
    }
    public class LinksInfo { public void AddRange(LinkPersistInfo[] links) { } }
    public class BarOptions { public bool AllowQuickCustomization { get; set; } = true; public bool DrawDragBorder { get; set; } = true; public bool UseWholeRow { get; set; } }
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
    }
    public class BarDockControl : Control { }
    public class StandaloneBarDockControl : BarDockControl { }
    public class Bars { public void AddRange(Bar[] bars) { } }
    public class BarItems { public void AddRange(BarItem[] items) { } }
    public class BarDockControls { public void Add(BarDockControl control) { } }
    public class BarManager : Component, ISupportInitialize
    {
        public BarManager() { }
        public BarManager(IContainer container) { }
        public Bars Bars { get; } = new Bars();
        public BarDockControls DockControls { get; } = new BarDockControls();
        public Control Form { get; set; }
        public BarItems Items { get; } = new BarItems();
        public int MaxItemId { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
    public class PopupMenu : Component, ISupportInitialize
    {
        public PopupMenu() { }
        public PopupMenu(IContainer container) { }
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarManager Manager { get; set; }
        public string Name { get; set; }
        public void ShowPopup(Point screenPoint) { }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
namespace DevExpress.XtraBars.Alerter
{
    public class AlertInfo
    {
        public AlertInfo(string caption, string text) { }
        public Image Image { get; set; }
        public object Tag { get; set; }
    }
    public class AlertForm : Form { public int OpacityLevel { get; set; } }
    public class AlertFormCollection
    {
        public int Count { get { return 0; } }
        public AlertForm this[int index] { get { return null; } }
    }
    public class AlertClickEventArgs : EventArgs { }
    public delegate void AlertClickEventHandler(object sender, AlertClickEventArgs e);
    public class AlertFormEventArgs : EventArgs { public AlertForm AlertForm { get; set; } }
    public delegate void AlertFormEventHandler(object sender, AlertFormEventArgs e);
    public class AlertControl : Component
    {
        public bool AllowHotTrack { get; set; }
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHotTrackedText { get; } = new AppearanceObject();
        public AppearanceObject AppearanceText { get; } = new AppearanceObject();
        public int AutoFormDelay { get; set; }
        public int FormMaxCount { get; set; }
        public bool ShowPinButton { get; set; }
        public AlertFormCollection AlertFormList { get; } = new AlertFormCollection();
        public event AlertClickEventHandler AlertClick;
        public event AlertFormEventHandler BeforeFormShow;
        public void Show(Form owner, AlertInfo info) { }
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
    public class XtraTabPage : Panel { public TabPageAppearances Appearance { get; } = new TabPageAppearances(); }
    public class XtraTabPageCollection { public void AddRange(XtraTabPage[] pages) { } }
    public class XtraTabControl : Control, ISupportInitialize
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public TabPageAppearances AppearancePage { get; } = new TabPageAppearances();
        public XtraTabPage SelectedTabPage { get; set; }
        public XtraTabPageCollection TabPages { get; } = new XtraTabPageCollection();
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraSplashScreen
{
    public enum ParentType { Form, UserControl }
    public class SplashScreenManager : Component
    {
        public SplashScreenManager(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut) { }
        public SplashScreenManager(Control parentControl, Type splashFormType, bool useFadeIn, bool useFadeOut, ParentType parentType) { }
        public int ClosingDelay { get; set; }
        public bool IsSplashFormVisible { get { return false; } }
        public void ShowWaitForm() { }
        public void CloseWaitForm() { }
        public void SetWaitFormDescription(string description) { }
    }
}
