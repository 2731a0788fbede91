// Stand-in for DevExpress (tiles): TileControl paints the tiles of its groups in a row; a click selects the tile and raises its ItemClick with the TileItem as sender.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraCharts;

namespace DevExpress.XtraEditors
{
    public enum TileItemSize { Default, Wide }

    public class TileItemElement { public string Text { get; set; } }
    public class TileItemElementCollection : List<TileItemElement> { }
    public class TileItemAppearances { public AppearanceObject Normal { get; } = new AppearanceObject(); public AppearanceObject Hovered { get; } = new AppearanceObject(); public AppearanceObject Pressed { get; } = new AppearanceObject(); public AppearanceObject Selected { get; } = new AppearanceObject(); }
    public class TileItemEventArgs : EventArgs { public TileItem Item { get; set; } }
    public delegate void TileItemClickEventHandler(object sender, TileItemEventArgs e);
    public class TileItem : Component
    {
        public TileItemAppearances AppearanceItem { get; } = new TileItemAppearances();
        public TileItemElementCollection Elements { get; } = new TileItemElementCollection();
        public int Id { get; set; }
        public TileItemSize ItemSize { get; set; }
        public string Name { get; set; }
        internal string Text { get { return string.Join(" ", Elements.Select(e => e.Text)); } }
        public event TileItemClickEventHandler ItemClick;
        public void OnItemClick() { if (ItemClick != null) ItemClick(this, new TileItemEventArgs { Item = this }); }
    }
    public class TileItemCollection : NotifyList<TileItem> { }
    public class TileGroup : Component
    {
        public TileItemCollection Items { get; } = new TileItemCollection();
        public string Name { get; set; }
        public string Text { get; set; }
    }
    public class TileGroupCollection : NotifyList<TileGroup> { }
    public class TileControl : Control
    {
        TileItem selected, hot;
        public TileControl()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            Groups.Changed = () => { foreach (var g in Groups) g.Items.Changed = Invalidate; Invalidate(); };
        }
        /// <summary>
        /// AllowDrag is stored but never read, so tiles cannot be dragged in this stub, unlike
        /// DevExpress, where it lets the user drag tiles.
        /// </summary>
        public bool AllowDrag { get; set; }
        public bool AllowSelectedItem { get; set; }
        public TileItemAppearances AppearanceItem { get; } = new TileItemAppearances();
        public AppearanceObject AppearanceText { get; } = new AppearanceObject();
        public Size DragSize { get; set; }
        public TileGroupCollection Groups { get; } = new TileGroupCollection();
        public HorzAlignment HorizontalContentAlignment { get; set; }
        public VertAlignment VerticalContentAlignment { get; set; }
        public int IndentBetweenItems { get; set; } = 8;
        public int ItemSize { get; set; } = 120;
        public int LargeItemWidth { get; set; }
        public int MaxId { get; set; }
        public TileItem SelectedItem { get { return selected; } set { selected = value; Invalidate(); } }

        IEnumerable<KeyValuePair<Rectangle, TileItem>> Layout()
        {
            int x = Padding.Left, h = Math.Min(ItemSize, ClientSize.Height - Padding.Vertical);
            foreach (var it in Groups.SelectMany(g => g.Items))
            {
                int w = it.ItemSize == TileItemSize.Wide ? (LargeItemWidth > 0 ? LargeItemWidth : ItemSize * 2 + IndentBetweenItems) : ItemSize;
                yield return new KeyValuePair<Rectangle, TileItem>(new Rectangle(x, Padding.Top, w, h), it);
                x += w + IndentBetweenItems;
            }
        }
        TileItem At(Point p) { return Layout().FirstOrDefault(t => t.Key.Contains(p)).Value; }
        protected override void OnMouseMove(MouseEventArgs e) { base.OnMouseMove(e); var h = At(e.Location); if (h != hot) { hot = h; Invalidate(); } }
        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); hot = null; Invalidate(); }
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            var it = At(e.Location);
            if (it == null || e.Button != MouseButtons.Left) return;
            if (AllowSelectedItem) SelectedItem = it;
            it.OnItemClick();
        }
        static Color Pick(Color fallback, params AppearanceObject[] a) { var o = a.FirstOrDefault(x => x.Options.UseBackColor && x.BackColor != Color.Empty); return o != null ? o.BackColor : fallback; }
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            foreach (var t in Layout())
            {
                var it = t.Value;
                bool sel = AllowSelectedItem && it == selected, over = it == hot;
                var normal = Pick(Color.FromArgb(51, 116, 189), it.AppearanceItem.Normal, AppearanceItem.Normal);
                var back = sel ? Pick(ControlPaint.Light(normal), it.AppearanceItem.Selected, AppearanceItem.Selected) : over ? Pick(ControlPaint.Light(normal, 0.3f), it.AppearanceItem.Hovered, AppearanceItem.Hovered) : normal;
                using (var b = new SolidBrush(back)) pe.Graphics.FillRectangle(b, t.Key);
                if (AppearanceItem.Normal.Options.UseBorderColor) using (var p = new Pen(AppearanceItem.Normal.BorderColor)) pe.Graphics.DrawRectangle(p, t.Key.X, t.Key.Y, t.Key.Width - 1, t.Key.Height - 1);
                var font = it.AppearanceItem.Normal.Font ?? AppearanceText.Font ?? Font;
                var fore = it.AppearanceItem.Normal.Options.UseForeColor ? it.AppearanceItem.Normal.ForeColor : Color.White;
                var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | (HorizontalContentAlignment == HorzAlignment.Near ? TextFormatFlags.Left : TextFormatFlags.HorizontalCenter);
                TextRenderer.DrawText(pe.Graphics, it.Text, font, Rectangle.Inflate(t.Key, -8, 0), fore, flags);
            }
        }
    }
}
