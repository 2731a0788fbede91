// Stand-in for DevExpress (charts, accordion): ChartControl draws its bar, pie and doughnut series with GDI+; AccordionControl paints its elements as a vertical list.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraCharts;

namespace DevExpress.XtraBars.Navigation
{
    public enum ScrollBarMode { Default, Touch }
    public enum ElementStyle { Group, Item }
    public class AccordionElementAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject(); public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject(); public AppearanceObject Disabled { get; } = new AppearanceObject();
    }
    /// <summary>
    /// Unlike the DevExpress element, this one has no child elements. A group is painted as one
    /// more row and never expands or collapses.
    /// </summary>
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
    public class AccordionControlElementCollection : NotifyList<AccordionControlElement> { }
    public class AccordionControl : ScrollableControl, ISupportInitialize
    {
        AccordionControlElement hot, pressed;
        public AccordionControl()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint, true);
            BackColor = Color.White;
            AutoScroll = true;
            Elements.Changed = () => { AutoScrollMinSize = new Size(0, Elements.Sum(H) + DistanceBetweenRootGroups); Invalidate(); };
        }
        public bool AllowItemSelection { get; set; }
        public int DistanceBetweenRootGroups { get; set; }
        public AccordionControlElementCollection Elements { get; } = new AccordionControlElementCollection();
        public ScrollBarMode ScrollBarMode { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
        static int H(AccordionControlElement e) { return e.Height > 0 ? e.Height : 32; }
        AccordionControlElement At(Point p)
        {
            int y = AutoScrollPosition.Y;
            foreach (var e in Elements) { if (p.Y >= y && p.Y < y + H(e)) return e; y += H(e); }
            return null;
        }
        protected override void OnMouseMove(MouseEventArgs e) { base.OnMouseMove(e); var h = At(e.Location); if (h != hot) { hot = h; Invalidate(); } }
        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); hot = null; Invalidate(); }
        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); var h = At(e.Location); if (h != null && (AllowItemSelection || h.Style == ElementStyle.Item)) { pressed = h; Invalidate(); } }
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            int y = AutoScrollPosition.Y;
            foreach (var e in Elements)
            {
                var a = !Enabled ? e.Appearance.Disabled : e == pressed ? e.Appearance.Pressed : e == hot ? e.Appearance.Hovered : e.Appearance.Normal;
                var r = new Rectangle(0, y, ClientSize.Width, H(e));
                if (a.BackColor != Color.Empty) using (var b = new SolidBrush(a.BackColor)) pe.Graphics.FillRectangle(b, r);
                int x = 8;
                if (e.Image != null) { pe.Graphics.DrawImage(e.Image, x, y + (r.Height - e.Image.Height) / 2, e.Image.Width, e.Image.Height); x += e.Image.Width + e.TextToImageDistance; }
                var fore = a.ForeColor != Color.Empty ? a.ForeColor : e.Appearance.Normal.ForeColor != Color.Empty ? e.Appearance.Normal.ForeColor : ForeColor;
                TextRenderer.DrawText(pe.Graphics, e.Text, a.Font ?? Font, new Rectangle(x, y, r.Width - x, r.Height), fore, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
                y += r.Height;
            }
        }
    }
}

namespace DevExpress.XtraCharts
{
    /// <summary>A collection that tells its owner when items come or go, so that the owner repaints.</summary>
    public class NotifyList<T> : Collection<T>
    {
        internal Action Changed;
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); if (Changed != null) Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); if (Changed != null) Changed(); }
        protected override void ClearItems() { base.ClearItems(); if (Changed != null) Changed(); }
        public void AddRange(IEnumerable<T> items) { foreach (var i in items) Add(i); }
    }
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
    public class Tickmarks { public bool MinorVisible { get; set; } public bool Visible { get; set; } = true; }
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
    public class DoughnutSeriesView : PieSeriesView { public int HoleRadiusPercent { get; set; } = 60; }

    public class SeriesPoint
    {
        public SeriesPoint(object argument, params double[] values) { Argument = argument; Values = values ?? new double[0]; }
        public object Argument { get; private set; }
        public double[] Values { get; private set; }
        internal double Value { get { return Values.Length > 0 ? Values[0] : 0; } }
    }
    public class SeriesPointCollection : NotifyList<SeriesPoint> { }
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
    public class SeriesCollection : NotifyList<Series> { }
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
        static readonly Color[] Palette = { Color.FromArgb(79, 129, 189), Color.FromArgb(192, 80, 77), Color.FromArgb(155, 187, 89), Color.FromArgb(128, 100, 162), Color.FromArgb(75, 172, 198), Color.FromArgb(247, 150, 70), Color.FromArgb(44, 77, 117), Color.FromArgb(119, 44, 42) };
        readonly List<KeyValuePair<RectangleF, SeriesPoint>> bars = new List<KeyValuePair<RectangleF, SeriesPoint>>();
        readonly ToolTip tip = new ToolTip();
        SeriesPoint tipPoint;
        public ChartControl()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint, true);
            BackColor = Color.White;
            Series.Changed = () => { foreach (var s in Series) s.Points.Changed = Invalidate; Invalidate(); };
        }
        public string AppearanceNameSerializable { get; set; }
        public VisibilityOptions BorderOptions { get; } = new VisibilityOptions();
        public Diagram Diagram { get; set; }
        public ChartTextOptions EmptyChartText { get; } = new ChartTextOptions();
        public ChartTextOptions SmallChartText { get; } = new ChartTextOptions();
        public Legend Legend { get; } = new Legend();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public new RectangleIndents Padding { get; } = new RectangleIndents();   // hides Control.Padding (struct) — required
        /// <summary>
        /// PaletteName is stored but ignored; colours always come from the fixed eight-entry
        /// Palette above, unlike DevExpress, which applies the named palette.
        /// </summary>
        public string PaletteName { get; set; }
        public SeriesCollection Series { get; } = new SeriesCollection();
        public Series[] SeriesSerializable { get { return Series.ToArray(); } set { Series.Clear(); Series.AddRange(value ?? new Series[0]); } }
        public SeriesBase SeriesTemplate { get; } = new SeriesBase();
        public event CustomDrawCrosshairEventHandler CustomDrawCrosshair;
        public event CustomDrawSeriesPointEventHandler CustomDrawSeriesPoint;
        public void BeginInit() { } public void EndInit() { }

        // {A} argument, {V} value, {VP} share of the series total, each with an optional .NET format after the colon.
        static string Format(string pattern, SeriesPoint p, double total)
        {
            return Regex.Replace(pattern, @"\{(VP|V|A)(?::([^}]*))?\}", m =>
            {
                object v = m.Groups[1].Value == "A" ? p.Argument : m.Groups[1].Value == "V" ? p.Value : (object)(total == 0 ? 0 : p.Value / total);
                var f = v as IFormattable;
                return f != null && m.Groups[2].Success ? f.ToString(m.Groups[2].Value, CultureInfo.CurrentCulture) : Convert.ToString(v);
            });
        }
        string LabelText(Series s, SeriesPoint p, double total, string fallback)
        {
            var e = new CustomDrawSeriesPointEventArgs { SeriesPoint = p, LabelText = Format(s.Label != null && s.Label.TextPattern != null ? s.Label.TextPattern : fallback, p, total) };
            if (CustomDrawSeriesPoint != null) CustomDrawSeriesPoint(this, e);
            return e.LabelText;
        }
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            var g = pe.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            bars.Clear();
            var area = new Rectangle(Padding.Left + 4, Padding.Top + 4, Width - Padding.Left - Padding.Right - 8, Height - Padding.Top - Padding.Bottom - 8);
            // Only the first series that has points is drawn; every other series is skipped.
            // DevExpress draws all series of the chart.
            var s = Series.FirstOrDefault(x => x.Points.Count > 0);
            // With no points, or too little room, nothing at all is painted; EmptyChartText and
            // SmallChartText are never shown. DevExpress displays those texts for an empty or
            // undersized chart.
            if (s == null || area.Width < 10 || area.Height < 10) return;
            var pts = s.Points.ToList();
            double total = pts.Sum(p => Math.Max(0, p.Value));
            var label = s.Label ?? new SeriesLabelBase();
            var font = label.Font ?? Font;
            if (s.View is PieSeriesView)
            {
                if (Legend.Visibility != DefaultBoolean.False)
                {
                    var lf = Legend.Font ?? Font;
                    var ms = Legend.MarkerSize.IsEmpty ? new Size(10, 10) : Legend.MarkerSize;
                    var texts = pts.Select(p => Format(s.LegendTextPattern ?? "{A}", p, total)).ToList();
                    int lh = Math.Max(ms.Height, lf.Height) + Math.Max(2, Legend.VerticalIndent / 2);
                    int lw = ms.Width + Math.Max(4, Legend.TextOffset) + (int)texts.Max(t => g.MeasureString(t, lf).Width) + 8;
                    int ly = Legend.AlignmentVertical == LegendAlignmentVertical.Center ? area.Y + Math.Max(0, (area.Height - lh * texts.Count) / 2) : area.Y;
                    for (int i = 0; i < texts.Count; i++, ly += lh)
                    {
                        using (var b = new SolidBrush(Palette[i % Palette.Length])) g.FillRectangle(b, area.X, ly, ms.Width, ms.Height);
                        g.DrawString(texts[i], lf, Brushes.Black, area.X + ms.Width + Math.Max(4, Legend.TextOffset), ly + (ms.Height - lf.Height) / 2f);
                    }
                    area = new Rectangle(area.X + lw, area.Y, area.Width - lw, area.Height);
                }
                int d = Math.Min(area.Width, area.Height);
                if (d < 10 || total <= 0) return;
                var pie = new Rectangle(area.X + (area.Width - d) / 2, area.Y + (area.Height - d) / 2, d, d);
                var dv = s.View as DoughnutSeriesView;
                float hole = dv == null ? 0 : d * Math.Max(0, Math.Min(100, dv.HoleRadiusPercent)) / 100f;
                float sweepSign = ((PieSeriesView)s.View).SweepDirection == PieSweepDirection.Clockwise ? 1 : -1, angle = -90;
                for (int i = 0; i < pts.Count; i++)
                {
                    float sweep = (float)(Math.Max(0, pts[i].Value) / total * 360) * sweepSign;
                    using (var b = new SolidBrush(Palette[i % Palette.Length])) g.FillPie(b, pie, angle, sweep);
                    g.DrawPie(Pens.White, pie, angle, sweep);
                    if (s.LabelsVisibility != DefaultBoolean.False && sweep != 0)
                    {
                        string t = LabelText(s, pts[i], total, "{VP:P0}");
                        double mid = (angle + sweep / 2) * Math.PI / 180, r = (d / 2f + hole / 2) / 2;
                        var sz = g.MeasureString(t, font);
                        float cx = pie.X + d / 2f + (float)(Math.Cos(mid) * r), cy = pie.Y + d / 2f + (float)(Math.Sin(mid) * r);
                        using (var b = new SolidBrush(label.TextColor != Color.Empty ? label.TextColor : Color.Black)) g.DrawString(t, font, b, cx - sz.Width / 2, cy - sz.Height / 2);
                    }
                    angle += sweep;
                }
                if (hole > 0) using (var b = new SolidBrush(BackColor == Color.Transparent ? Color.White : BackColor)) g.FillEllipse(b, pie.X + (d - hole) / 2, pie.Y + (d - hole) / 2, hole, hole);
                return;
            }
            // Bars: the argument axis runs down the left when the diagram is rotated, along the bottom otherwise.
            var xy = Diagram as XYDiagram ?? new XYDiagram();
            var axf = xy.AxisX.Label.Font ?? Font; var ayf = xy.AxisY.Label.Font ?? Font;
            var axc = xy.AxisX.Label.TextColor != Color.Empty ? xy.AxisX.Label.TextColor : Color.DimGray;
            var ayc = xy.AxisY.Label.TextColor != Color.Empty ? xy.AxisY.Label.TextColor : Color.DimGray;
            double max = Math.Max(1, pts.Max(p => p.Value)), step = Math.Pow(10, Math.Floor(Math.Log10(max)));
            if (max / step < 2) step /= 5; else if (max / step < 5) step /= 2;
            max = Math.Ceiling(max / step) * step;
            var args = pts.Select(p => Convert.ToString(p.Argument)).ToList();
            bool rot = xy.Rotated;
            float argSize = rot ? args.Max(a => g.MeasureString(a, axf).Width) + 6 : axf.Height + 6;
            var plot = rot ? new RectangleF(area.X + xy.Margins.Left + argSize, area.Y, area.Width - xy.Margins.Left - xy.Margins.Right - argSize - g.MeasureString(max.ToString("N0"), ayf).Width / 2, area.Height - ayf.Height - 6)
                           : new RectangleF(area.X + xy.Margins.Left + 40, area.Y, area.Width - xy.Margins.Left - xy.Margins.Right - 40, area.Height - argSize);
            if (plot.Width < 10 || plot.Height < 10) return;
            using (var ac = new SolidBrush(axc)) using (var yc = new SolidBrush(ayc))
            {
                for (double v = 0; v <= max + step / 2; v += step)
                {
                    float f = (float)(v / max), x = rot ? plot.X + f * plot.Width : plot.X, y = rot ? plot.Bottom : plot.Bottom - f * plot.Height;
                    string t = v.ToString("N0");
                    var sz = g.MeasureString(t, ayf);
                    if (rot) { g.DrawLine(Pens.Gainsboro, x, plot.Y, x, plot.Bottom); g.DrawString(t, ayf, yc, x - sz.Width / 2, y + 3); }
                    else { g.DrawLine(Pens.Gainsboro, plot.X, y, plot.Right, y); g.DrawString(t, ayf, yc, plot.X - sz.Width - 3, y - sz.Height / 2); }
                }
                float slot = (rot ? plot.Height : plot.Width) / pts.Count;
                for (int i = 0; i < pts.Count; i++)
                {
                    int k = xy.AxisX.Reverse == rot ? i : pts.Count - 1 - i;   // rotated + reversed puts the first point at the top
                    float len = (float)(Math.Max(0, pts[i].Value) / max) * (rot ? plot.Width : plot.Height), pos = (rot ? plot.Y : plot.X) + slot * k + slot * 0.15f, th = slot * 0.7f;
                    var r = rot ? new RectangleF(plot.X, pos, len, th) : new RectangleF(pos, plot.Bottom - len, th, len);
                    using (var b = new SolidBrush(Palette[(s.View != null && s.View.ColorEach ? i : 0) % Palette.Length])) g.FillRectangle(b, r);
                    bars.Add(new KeyValuePair<RectangleF, SeriesPoint>(r, pts[i]));
                    var asz = g.MeasureString(args[i], axf);
                    if (rot) g.DrawString(args[i], axf, ac, plot.X - asz.Width - 3, pos + (th - asz.Height) / 2);
                    else g.DrawString(args[i], axf, ac, pos + (th - asz.Width) / 2, plot.Bottom + 3);
                    if (s.LabelsVisibility != DefaultBoolean.True) continue;
                    string t = LabelText(s, pts[i], total, "{V}");
                    var lsz = g.MeasureString(t, font);
                    var bl = label as SideBySideBarSeriesLabel;
                    bool inside = bl != null && bl.Position == BarSeriesLabelPosition.TopInside && (rot ? r.Width : r.Height) > (rot ? lsz.Width : lsz.Height) + 4;
                    float ind = bl != null ? bl.Indent : 2;
                    var lb = new SolidBrush(inside && label.TextColor != Color.Empty ? label.TextColor : Color.Black);
                    if (rot) g.DrawString(t, font, lb, inside ? r.Right - lsz.Width - ind : r.Right + ind, r.Y + (r.Height - lsz.Height) / 2);
                    else g.DrawString(t, font, lb, r.X + (r.Width - lsz.Width) / 2, inside ? r.Y + ind : r.Y - lsz.Height - ind);
                    lb.Dispose();
                }
            }
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var hit = bars.FirstOrDefault(b => b.Key.Contains(e.Location)).Value;
            if (hit == tipPoint) return;
            tipPoint = hit;
            if (hit == null) { tip.Hide(this); return; }
            var header = new CrosshairGroupHeaderElement { Text = Convert.ToString(hit.Argument) };
            if (CustomDrawCrosshair != null) CustomDrawCrosshair(this, new CustomDrawCrosshairEventArgs { CrosshairAxisLabelElements = new[] { new CrosshairAxisLabelElement() }, CrosshairGroupHeaderElements = new[] { header } });
            tip.Show(header.Text + "\n" + hit.Argument + ": " + hit.Value.ToString("N0"), this, e.X + 12, e.Y + 12);
        }
    }
}
