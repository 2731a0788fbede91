// Declarations only, derived from how this code uses DevExpress; compile-checked against the whole tree. Every member still has to do its real work in stubs/DevExpress.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;


namespace DevExpress.XtraBars.Navigation
{
    public enum ScrollBarMode { Default, Touch }
    public enum ElementStyle { Group, Item }
    public class AccordionElementAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject(); public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject(); public AppearanceObject Disabled { get; } = new AppearanceObject();
    }
    public class AccordionControlElement : Component
    {
        public AccordionElementAppearances Appearance { get; } = new AccordionElementAppearances();
        public int HeaderControlToContextButtonsDistance { get; set; }
        public int Height { get; set; }
        public Image Image { get; set; }
        public string Name { get; set; }
        public ElementStyle Style { get; set; }
        public string Text { get; set; }
        public int TextToImageDistance { get; set; }
    }
    public class AccordionControlElementCollection { public void Add(AccordionControlElement e) { } public void Clear() { } }
    public class AccordionControl : Control, ISupportInitialize
    {
        public bool AllowItemSelection { get; set; }
        public int DistanceBetweenRootGroups { get; set; }
        public AccordionControlElementCollection Elements { get; } = new AccordionControlElementCollection();
        public ScrollBarMode ScrollBarMode { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraCharts
{
    public enum BarSeriesLabelPosition { Top, TopInside }
    public enum FillMode { Empty, Solid }
    public enum LegendAlignmentHorizontal { Left, LeftOutside }
    public enum LegendAlignmentVertical { Top, Center }
    public enum PieSeriesLabelPosition { Inside, Radial }
    public enum PieSweepDirection { Counterclockwise, Clockwise }
    public enum ScaleType { Auto, Qualitative }

    public class VisibilityOptions { public DefaultBoolean Visibility { get; set; } }   // Border, BorderOptions, CrosshairAxisLabelOptions
    public class FillStyleOptions { public FillMode FillMode { get; set; } }
    public class RectangleIndents { public int Left { get; set; } public int Right { get; set; } public int Top { get; set; } public int Bottom { get; set; } }
    public class ChartTextOptions { public Font Font { get; set; } }
    public class ResolveOverlappingOptions { public bool AllowHide { get; set; } public bool AllowRotate { get; set; } public bool AllowStagger { get; set; } }
    public class AxisLabel
    {
        public DefaultBoolean EnableAntialiasing { get; set; }
        public Font Font { get; set; }
        public ResolveOverlappingOptions ResolveOverlappingOptions { get; } = new ResolveOverlappingOptions();
        public Color TextColor { get; set; }
    }
    public class Tickmarks { public bool MinorVisible { get; set; } public bool Visible { get; set; } }
    public class Axis
    {
        public VisibilityOptions CrosshairAxisLabelOptions { get; } = new VisibilityOptions();
        public AxisLabel Label { get; } = new AxisLabel();
        public bool Reverse { get; set; }
        public Tickmarks Tickmarks { get; } = new Tickmarks();
        public string VisibleInPanesSerializable { get; set; }
    }
    public class Diagram : ISupportInitialize { public void BeginInit() { } public void EndInit() { } }
    public class XYDiagram : Diagram
    {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public RectangleIndents Margins { get; } = new RectangleIndents();
        public bool Rotated { get; set; }
    }
    public class SimpleDiagram : Diagram { public bool EqualPieSize { get; set; } }

    public class SeriesLabelBase : ISupportInitialize
    {
        public bool Antialiasing { get; set; }
        public Color BackColor { get; set; }
        public VisibilityOptions Border { get; } = new VisibilityOptions();
        public FillStyleOptions FillStyle { get; } = new FillStyleOptions();
        public Font Font { get; set; }
        public Color TextColor { get; set; }
        public string TextPattern { get; set; }
        public void BeginInit() { } public void EndInit() { }
    }
    public class SideBySideBarSeriesLabel : SeriesLabelBase { public int Indent { get; set; } public BarSeriesLabelPosition Position { get; set; } }
    public class PieSeriesLabel : SeriesLabelBase { public PieSeriesLabelPosition Position { get; set; } }
    public class DoughnutSeriesLabel : PieSeriesLabel { }

    public class SeriesViewBase : ISupportInitialize
    {
        public VisibilityOptions Border { get; } = new VisibilityOptions();
        public bool ColorEach { get; set; }
        public void BeginInit() { } public void EndInit() { }
    }
    public class SideBySideBarSeriesView : SeriesViewBase { }
    public class PieSeriesView : SeriesViewBase
    {
        public FillStyleOptions FillStyle { get; } = new FillStyleOptions();
        public bool RuntimeExploding { get; set; }
        public PieSweepDirection SweepDirection { get; set; }
    }
    public class DoughnutSeriesView : PieSeriesView { public int HoleRadiusPercent { get; set; } }

    public class SeriesPointValues { public double this[int index] { get { return 0; } } }
    public class SeriesPoint
    {
        public SeriesPoint(object argument, params double[] values) { }
        public SeriesPointValues Values { get; } = new SeriesPointValues();
    }
    public class SeriesPointCollection { public void Add(SeriesPoint point) { } public void Clear() { } }
    public class SeriesBase
    {
        public string ArgumentDataMember { get; set; }
        public ScaleType ArgumentScaleType { get; set; }
        public SeriesLabelBase Label { get; set; }
        public DefaultBoolean LabelsVisibility { get; set; }
        public string LegendTextPattern { get; set; }
        public string ValueDataMembersSerializable { get; set; }
        public SeriesViewBase View { get; set; }
    }
    public class Series : SeriesBase, ISupportInitialize
    {
        public string Name { get; set; }
        public SeriesPointCollection Points { get; } = new SeriesPointCollection();
        public void BeginInit() { } public void EndInit() { }
    }
    public class SeriesCollection { public Series this[int index] { get { return null; } } }
    public class Legend
    {
        public LegendAlignmentHorizontal AlignmentHorizontal { get; set; }
        public LegendAlignmentVertical AlignmentVertical { get; set; }
        public bool Antialiasing { get; set; }
        public VisibilityOptions Border { get; } = new VisibilityOptions();
        public bool EquallySpacedItems { get; set; }
        public Font Font { get; set; }
        public RectangleIndents Margins { get; } = new RectangleIndents();
        public Size MarkerSize { get; set; }
        public int TextOffset { get; set; }
        public int VerticalIndent { get; set; }
        public DefaultBoolean Visibility { get; set; }
    }
    public class CrosshairAxisLabelElement { public Color BackColor { get; set; } }
    public class CrosshairGroupHeaderElement { public string Text { get; set; } }
    public class CustomDrawCrosshairEventArgs : EventArgs
    {
        public IEnumerable<CrosshairAxisLabelElement> CrosshairAxisLabelElements { get; set; }
        public IEnumerable<CrosshairGroupHeaderElement> CrosshairGroupHeaderElements { get; set; }
    }
    public delegate void CustomDrawCrosshairEventHandler(object sender, CustomDrawCrosshairEventArgs e);
    public class CustomDrawSeriesPointEventArgs : EventArgs
    {
        public SeriesPoint SeriesPoint { get; set; }
        public string LabelText { get; set; }
    }
    public delegate void CustomDrawSeriesPointEventHandler(object sender, CustomDrawSeriesPointEventArgs e);
    public class ChartControl : Control, ISupportInitialize
    {
        public string AppearanceNameSerializable { get; set; }
        public VisibilityOptions BorderOptions { get; } = new VisibilityOptions();
        public Diagram Diagram { get; set; }
        public ChartTextOptions EmptyChartText { get; } = new ChartTextOptions();
        public ChartTextOptions SmallChartText { get; } = new ChartTextOptions();
        public Legend Legend { get; } = new Legend();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public new RectangleIndents Padding { get; } = new RectangleIndents();   // hides Control.Padding (struct) — required
        public string PaletteName { get; set; }
        public SeriesCollection Series { get; } = new SeriesCollection();
        public Series[] SeriesSerializable { get; set; }
        public SeriesBase SeriesTemplate { get; } = new SeriesBase();
        public event CustomDrawCrosshairEventHandler CustomDrawCrosshair;
        public event CustomDrawSeriesPointEventHandler CustomDrawSeriesPoint;
        public void BeginInit() { } public void EndInit() { }
    }
}
