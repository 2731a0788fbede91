// Declarations only, derived from how this code uses DevExpress; compile-checked against the whole tree. Every member still has to do its real work in stubs/DevExpress.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;


namespace DevExpress.XtraEditors
{
    public enum TileItemSize { Default, Wide }

    // Tiles: TileGroup/TileItem are used directly; TileControl only through the missing project class FlatButton.
    public class TileItemElement { public string Text { get; set; } }
    public class TileItemElementCollection { public void Add(TileItemElement element) { } }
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
        public event TileItemClickEventHandler ItemClick;
        public void OnItemClick() { }
    }
    public class TileItemCollection { public void Add(TileItem item) { } }
    public class TileGroup : Component
    {
        public TileItemCollection Items { get; } = new TileItemCollection();
        public string Name { get; set; }
        public string Text { get; set; }
    }
    public class TileGroupCollection { public void Add(TileGroup group) { } }
    public class TileControl : Control   // base of the missing project class FlatButton (inferred)
    {
        public bool AllowDrag { get; set; }
        public bool AllowSelectedItem { get; set; }
        public TileItemAppearances AppearanceItem { get; } = new TileItemAppearances();
        public AppearanceObject AppearanceText { get; } = new AppearanceObject();
        public Size DragSize { get; set; }
        public TileGroupCollection Groups { get; } = new TileGroupCollection();
        public HorzAlignment HorizontalContentAlignment { get; set; }
        public VertAlignment VerticalContentAlignment { get; set; }
        public int IndentBetweenItems { get; set; }
        public int ItemSize { get; set; }
        public int LargeItemWidth { get; set; }
        public int MaxId { get; set; }
        public TileItem SelectedItem { get; set; }
    }
}
