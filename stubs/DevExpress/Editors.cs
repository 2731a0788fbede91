// Stand-in for DevExpress (XtraEditors): forms, panels, labels, buttons, editors, message box and validation on System.Windows.Forms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum FormBorderEffect { Default, Shadow }
    public enum ImageLocation { Default, MiddleCenter, MiddleRight, BottomCenter }
    public enum LabelAutoSizeMode { Default, None }
    public enum LabelLineOrientation { Default, Horizontal }
    public enum LineLocation { Default, Center }

    public class XtraForm : Form
    {
        public XtraForm() { Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public FormBorderEffect FormBorderEffect { get; set; }
        // Mono's Form closes a modal form as soon as DialogResult is set; .NET closes it after the click, so a Click
        // handler can set None to keep the form open. While a SimpleButton's click runs, the result waits here.
        internal bool Clicking;
        internal DialogResult Pending;
        public new DialogResult DialogResult
        {
            get { return Clicking ? Pending : base.DialogResult; }
            set { if (Clicking) Pending = value; else base.DialogResult = value; }
        }
    }

    /// <summary>A modal message box that returns the button pressed.</summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(text, caption, buttons); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(text, caption, buttons, icon); }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        BorderStyles border;
        public PanelControl() { base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public new BorderStyles BorderStyle
        {
            get { return border; }
            set { border = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public void BeginInit() { }
        public void EndInit() { }
    }
    /// <summary>A panel with its Text drawn as a caption bar above the content.</summary>
    public class GroupControl : PanelControl
    {
        public GroupControl() { ResizeRedraw = true; AppearanceCaption.Changed += (s, e) => Pad(); Pad(); }
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        Font CaptionFont { get { return AppearanceCaption.Font ?? Font; } }
        void Pad() { Padding = new Padding(2, CaptionFont.Height + 8, 2, 2); Invalidate(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); Pad(); }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var r = new Rectangle(0, 0, Width, Padding.Top - 2);
            e.Graphics.FillRectangle(SystemBrushes.ControlLight, r);
            r.Inflate(-6, 0);
            TextRenderer.DrawText(e.Graphics, Text, CaptionFont, r, AppearanceCaption.ForeColor.IsEmpty ? ForeColor : AppearanceCaption.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }

    /// <summary>A label that sizes itself to its text unless AutoSizeMode is None, and can draw a separator line.</summary>
    public class LabelControl : Label
    {
        LabelAutoSizeMode sizeMode;
        public LabelControl() { AutoSize = true; Appearance.Changed += (s, e) => { Appearance.ApplyTo(this); TextAlign = Appearance.Align(ContentAlignment.TopLeft); }; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LabelAutoSizeMode AutoSizeMode { get { return sizeMode; } set { sizeMode = value; AutoSize = value != LabelAutoSizeMode.None; } }
        public LineLocation LineLocation { get; set; }
        public LabelLineOrientation LineOrientation { get; set; }
        public bool LineVisible { get; set; }
        public bool ShowLineShadow { get; set; }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!LineVisible) return;
            int x = Text.Length == 0 ? 0 : TextRenderer.MeasureText(Text, Font).Width + 4, y = Height / 2;
            e.Graphics.DrawLine(SystemPens.ControlDark, x, y, Width, y);
            if (ShowLineShadow) e.Graphics.DrawLine(SystemPens.ControlLightLight, x, y + 1, Width, y + 1);
        }
    }

    /// <summary>A push button (IButtonControl: its DialogResult closes a modal form).</summary>
    public class SimpleButton : Button, ISupportInitialize
    {
        bool allowFocus = true;
        BorderStyles style;
        ImageLocation imageLocation;
        public SimpleButton() { TextImageRelation = TextImageRelation.ImageBeforeText; Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool AllowFocus { get { return allowFocus; } set { allowFocus = value; SetStyle(ControlStyles.Selectable, value); } }
        public BorderStyles ButtonStyle
        {
            get { return style; }
            set { style = value; FlatStyle = value == BorderStyles.Default ? FlatStyle.Standard : FlatStyle.Flat; FlatAppearance.BorderSize = value == BorderStyles.NoBorder ? 0 : 1; }
        }
        public ImageLocation ImageLocation
        {
            get { return imageLocation; }
            set
            {
                imageLocation = value;
                ImageAlign = value == ImageLocation.MiddleRight ? ContentAlignment.MiddleRight : value == ImageLocation.BottomCenter ? ContentAlignment.BottomCenter : value == ImageLocation.MiddleCenter ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
                TextImageRelation = value == ImageLocation.MiddleRight ? TextImageRelation.TextBeforeImage : value == ImageLocation.BottomCenter ? TextImageRelation.TextAboveImage : value == ImageLocation.MiddleCenter ? TextImageRelation.Overlay : TextImageRelation.ImageBeforeText;
            }
        }
        public DefaultBoolean ShowFocusRectangle { get; set; }
        protected override void OnClick(EventArgs e)
        {
            var form = FindForm() as XtraForm;
            DialogResult result = DialogResult;
            if (form == null || result == DialogResult.None || form.Clicking) { base.OnClick(e); return; }
            form.Clicking = true; form.Pending = result; DialogResult = DialogResult.None;
            try { base.OnClick(e); }
            finally { DialogResult = result; form.Clicking = false; }
            if (form.Pending != DialogResult.None) form.DialogResult = form.Pending;
        }
        protected override bool ShowFocusCues { get { return ShowFocusRectangle != DefaultBoolean.False && base.ShowFocusCues; } }
        public void BeginInit() { }
        public void EndInit() { }
    }
    /// <summary>A button that toggles Checked when clicked and shows it pressed.</summary>
    public class CheckButton : SimpleButton
    {
        bool isChecked;
        public bool Checked
        {
            get { return isChecked; }
            set { isChecked = value; FlatStyle = value ? FlatStyle.Flat : FlatStyle.Standard; BackColor = value ? SystemColors.ControlDark : SystemColors.Control; UseVisualStyleBackColor = !value; }
        }
        protected override void OnClick(EventArgs e) { Checked = !Checked; base.OnClick(e); }
    }

    /// <summary>Base of the editors: a control hosting one WinForms control (Inner) that its Properties configure.</summary>
    public class BaseEdit : Control, ISupportInitialize
    {
        protected readonly Control Inner;
        readonly RepositoryItem item;
        object value;
        public BaseEdit()
        {
            item = CreateProperties();
            Inner = CreateInner();
            Inner.Dock = DockStyle.Fill;
            Controls.Add(Inner);
            Inner.Click += (s, e) => OnClick(e);
            Inner.DoubleClick += (s, e) => OnDoubleClick(e);
            Inner.MouseUp += (s, e) => OnMouseUp(e);
            Inner.KeyPress += (s, e) => OnKeyPress(e);
            Inner.KeyUp += (s, e) => OnKeyUp(e);
            Inner.KeyDown += (s, e) =>
            {
                OnKeyDown(e);
                if (!e.Handled && e.KeyCode == Keys.Enter && EnterMoveNextControl && Parent != null) { Parent.SelectNextControl(this, true, true, true, true); e.Handled = e.SuppressKeyPress = true; }
            };
            Inner.TextChanged += (s, e) => OnInnerTextChanged(e);
            item.Changed += (s, e) => ApplyProperties();
            ApplyProperties();
        }
        protected virtual RepositoryItem CreateProperties() { return new RepositoryItem(); }
        protected virtual Control CreateInner() { return new Control(); }
        /// <summary>Pushes Properties (appearance, border, items...) into the hosted control.</summary>
        protected virtual void ApplyProperties() { item.Appearance.ApplyTo(Inner); }
        protected virtual void OnInnerTextChanged(EventArgs e) { OnTextChanged(e); }
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (Inner.CanSelect) Inner.Focus(); else Inner.SelectNextControl(null, true, true, true, false);
        }
        public RepositoryItem Properties { get { return item; } }
        public virtual object EditValue { get { return value; } set { if (Equals(this.value, value)) return; this.value = value; RaiseEditValueChanged(); } }
        public event EventHandler EditValueChanged;
        public bool EnterMoveNextControl { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
        protected void RaiseEditValueChanged() { EditValueChanged?.Invoke(this, EventArgs.Empty); }
        /// <summary>Editor values compare as DevExpress item values do here: equal objects, or equal text (short 1 and "1").</summary>
        public static bool ValuesEqual(object a, object b) { return Equals(a, b) || (a != null && b != null && a.ToString() == b.ToString()); }
    }

    /// <summary>A text box; EditValue is its text; Properties.NullValuePrompt shows as grey text while empty.</summary>
    public class TextEdit : BaseEdit
    {
        Label cue;
        public TextEdit()
        {
            Inner.GotFocus += (s, e) => UpdateCue();
            Inner.LostFocus += (s, e) => UpdateCue();
            // A drop-down list does not raise TextChanged when its selection is set in code
            var list = Inner as ComboBox;
            if (list != null) list.SelectedIndexChanged += (s, e) => UpdateCue();
        }
        protected override RepositoryItem CreateProperties() { return new RepositoryItemTextEdit(); }
        protected override Control CreateInner() { return new TextBox(); }
        public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }
        public bool ReadOnly { get { return Properties.ReadOnly; } set { Properties.ReadOnly = value; } }
        public override string Text { get { return Inner.Text; } set { Inner.Text = value; } }
        /// <summary>
        /// EditValue here is always the text, so a number set into it comes back as a string and
        /// null comes back as an empty string. DevExpress's TextEdit keeps the object that was set
        /// as its EditValue.
        /// </summary>
        public override object EditValue { get { return Text; } set { Text = value == null ? "" : value.ToString(); } }
        public void SelectAll() { (Inner as TextBoxBase)?.SelectAll(); }
        /// <summary>False where the editor's value is not its text and it raises EditValueChanged itself.</summary>
        protected virtual bool ValueIsText { get { return true; } }
        protected override void OnInnerTextChanged(EventArgs e) { base.OnInnerTextChanged(e); if (ValueIsText) RaiseEditValueChanged(); UpdateCue(); }
        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            var p = Properties;
            var tb = Inner as TextBox;
            if (tb != null)
            {
                tb.UseSystemPasswordChar = p.UseSystemPasswordChar;
                tb.ReadOnly = p.ReadOnly || (p is RepositoryItemButtonEdit && ((RepositoryItemButtonEdit)p).TextEditStyle == TextEditStyles.DisableTextEditor);
                tb.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
                tb.BorderStyle = p.BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
            UpdateCue();
        }
        void UpdateCue()
        {
            string prompt = Properties.NullValuePrompt;
            bool show = !string.IsNullOrEmpty(prompt) && Inner.Text.Length == 0 && !Inner.Focused;
            if (show && cue == null)
            {
                cue = new Label { ForeColor = SystemColors.GrayText, BackColor = SystemColors.Window, TextAlign = ContentAlignment.MiddleLeft, Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom };
                cue.Bounds = new Rectangle(2, 2, Width - (Inner is ComboBox ? 22 : 4), Height - 4);
                cue.Click += (s, e) => { Inner.Focus(); if (Inner is ComboBox) ((ComboBox)Inner).DroppedDown = true; };
                Controls.Add(cue);
                cue.BringToFront();
            }
            if (cue == null) return;
            cue.Text = prompt;
            cue.Font = Inner.Font;
            cue.Visible = show;
            if (show) cue.BringToFront();
        }
    }
    public class MemoEdit : TextEdit
    {
        // Mono shrinks a docked multi-line TextBox to one line when its handle is made: lay it out again
        public MemoEdit() { Inner.SizeChanged += (s, e) => { if (Inner.Height != ClientSize.Height) PerformLayout(); }; }
        protected override RepositoryItem CreateProperties() { return new RepositoryItemMemoEdit(); }
        protected override Control CreateInner() { return new TextBox { Multiline = true, AcceptsReturn = true, AutoSize = false }; }
        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }
        public string[] Lines { get { return ((TextBox)Inner).Lines; } set { ((TextBox)Inner).Lines = value ?? new string[0]; } }
        protected override void ApplyProperties() { base.ApplyProperties(); ((TextBox)Inner).ScrollBars = Properties.ScrollBars; }
    }
    /// <summary>A text box with the Properties.Buttons drawn as small buttons at its right; clicking one raises Click.</summary>
    public class ButtonEdit : TextEdit
    {
        readonly List<Button> shown = new List<Button>();
        protected override RepositoryItem CreateProperties() { return new RepositoryItemButtonEdit(); }
        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }
        protected virtual void OnEditorButtonClick(EditorButton button) { OnClick(EventArgs.Empty); }
        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (!(Inner is TextBox) || Properties == null) return;
            foreach (var b in shown) b.Dispose();
            shown.Clear();
            foreach (var eb in Properties.Buttons.Where(x => x.Visible).Reverse())
            {
                var b = new Button { Dock = DockStyle.Right, Width = eb.Width > 0 ? eb.Width : 20, Enabled = eb.Enabled, TabStop = false, Image = eb.Image, FlatStyle = FlatStyle.Flat, Tag = eb };
                b.Text = eb.Image != null ? "" : !string.IsNullOrEmpty(eb.Caption) ? eb.Caption : eb.Kind == ButtonPredefines.Combo ? "▼" : eb.Kind == ButtonPredefines.Delete ? "×" : "…";
                b.FlatAppearance.BorderSize = 0;
                b.Click += (s, e) => OnEditorButtonClick(eb);
                shown.Add(b);
                Controls.Add(b);
            }
            Inner.BringToFront();
        }
    }
    /// <summary>A link label; clicking the link raises OpenLink.</summary>
    public class HyperLinkEdit : ButtonEdit
    {
        public HyperLinkEdit() { ((LinkLabel)Inner).LinkClicked += (s, e) => { var a = new OpenLinkEventArgs(EditValue); OpenLink?.Invoke(this, a); Properties.RaiseOpenLink(this, a); }; }
        protected override RepositoryItem CreateProperties() { return new RepositoryItemHyperLinkEdit(); }
        protected override Control CreateInner() { return new LinkLabel { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft, ImageAlign = ContentAlignment.MiddleLeft }; }
        public new RepositoryItemHyperLinkEdit Properties { get { return (RepositoryItemHyperLinkEdit)base.Properties; } }
        public event OpenLinkEventHandler OpenLink;
        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            var l = (LinkLabel)Inner;
            var p = Properties;
            if (p == null) return;
            if (!p.LinkColor.IsEmpty) l.LinkColor = p.LinkColor; else if (!p.Appearance.ForeColor.IsEmpty) l.LinkColor = p.Appearance.ForeColor;
            l.TextAlign = p.Appearance.Align(ContentAlignment.MiddleLeft);
            l.Image = p.Image;
            l.Padding = new Padding(p.Image == null ? 0 : p.Image.Width + 2, 0, 0, 0);
        }
    }
    /// <summary>A number box (NumericUpDown) clamped to MinValue..MaxValue (both 0: no limit).</summary>
    public class SpinEdit : ButtonEdit
    {
        protected override bool ValueIsText { get { return false; } }
        decimal value;
        bool sync;
        protected override RepositoryItem CreateProperties() { return new RepositoryItemSpinEdit(); }
        protected override Control CreateInner()
        {
            var n = new NumericUpDown { Minimum = -1e18M, Maximum = 1e18M };
            n.ValueChanged += (s, e) => { if (sync) return; value = n.Value; RaiseEditValueChanged(); };
            return n;
        }
        public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)base.Properties; } }
        public decimal Value { get { return Shown; } set { this.value = value; Show(); RaiseEditValueChanged(); } }
        public override object EditValue { get { return Shown; } set { Value = value == null || value is DBNull || "".Equals(value) ? 0 : Convert.ToDecimal(value); } }
        // what the box shows: a typed number counts before the box validates it
        decimal Shown { get { var n = (NumericUpDown)Inner; decimal typed; return decimal.TryParse(n.Text, out typed) ? Math.Max(n.Minimum, Math.Min(n.Maximum, typed)) : value; } }
        void Show()
        {
            var n = (NumericUpDown)Inner;
            var p = Properties;
            bool unlimited = p.MinValue == 0 && p.MaxValue == 0;
            sync = true;
            n.Minimum = unlimited ? -1e18M : p.MinValue;
            n.Maximum = unlimited ? 1e18M : Math.Max(p.MinValue, p.MaxValue);
            n.DecimalPlaces = p.IsFloatValue ? 2 : 0;
            value = Math.Max(n.Minimum, Math.Min(n.Maximum, value));
            n.Value = value;
            sync = false;
        }
        protected override void ApplyProperties() { base.ApplyProperties(); if (Properties != null) Show(); }
    }
    /// <summary>A time box (DateTimePicker with up/down); Time and EditValue are its DateTime.</summary>
    public class TimeEdit : ButtonEdit
    {
        protected override bool ValueIsText { get { return false; } }
        protected override RepositoryItem CreateProperties() { return new RepositoryItemTimeEdit(); }
        protected override Control CreateInner()
        {
            var d = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "HH:mm:ss", ShowUpDown = true };
            d.ValueChanged += (s, e) => RaiseEditValueChanged();
            return d;
        }
        internal static DateTime Clamp(DateTime t) { return t < DateTimePicker.MinimumDateTime ? DateTimePicker.MinimumDateTime : t > DateTimePicker.MaximumDateTime ? DateTimePicker.MaximumDateTime : t; }
        public new RepositoryItemTimeEdit Properties { get { return (RepositoryItemTimeEdit)base.Properties; } }
        public DateTime Time { get { return ((DateTimePicker)Inner).Value; } set { ((DateTimePicker)Inner).Value = Clamp(value); } }
        public override object EditValue { get { return Time; } set { if (value is DateTime) Time = (DateTime)value; else if (value != null && !(value is DBNull)) Time = Convert.ToDateTime(value); } }
        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            var p = Properties;
            if (p == null) return;
            string f = !string.IsNullOrEmpty(p.Mask.EditMask) ? p.Mask.EditMask : p.DisplayFormat.FormatString;
            // one character is a standard pattern of the culture ("t" its short time), not a custom format
            if (f != null && f.Length == 1) f = CultureInfo.CurrentCulture.DateTimeFormat.GetAllDateTimePatterns(f[0])[0];
            if (!string.IsNullOrEmpty(f)) ((DateTimePicker)Inner).CustomFormat = f;
        }
    }
    /// <summary>A date box (DateTimePicker); EditValue is always a DateTime.</summary>
    public class DateEdit : ButtonEdit
    {
        protected override bool ValueIsText { get { return false; } }
        protected override RepositoryItem CreateProperties() { return new RepositoryItemDateEdit(); }
        protected override Control CreateInner()
        {
            var d = new DateTimePicker { Format = DateTimePickerFormat.Short };
            d.ValueChanged += (s, e) => RaiseEditValueChanged();
            return d;
        }
        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }
        public DateTime DateTime { get { return ((DateTimePicker)Inner).Value; } set { ((DateTimePicker)Inner).Value = TimeEdit.Clamp(value); } }
        /// <summary>
        /// Setting null or DBNull leaves the date unchanged in this stub, and EditValue never
        /// returns null. DevExpress's DateEdit clears the editor for null and then gives null as
        /// its EditValue.
        /// </summary>
        public override object EditValue { get { return DateTime; } set { if (value is DateTime) DateTime = (DateTime)value; else if (value != null && !(value is DBNull)) DateTime = Convert.ToDateTime(value); } }
    }
    /// <summary>A combo box (editable unless DisableTextEditor) listing Properties.Items; EditValue is its text.</summary>
    public class ComboBoxEdit : ButtonEdit
    {
        int builtVersion = -1;
        protected override RepositoryItem CreateProperties() { return new RepositoryItemComboBox(); }
        protected override Control CreateInner() { return new ComboBox { DropDownStyle = ComboBoxStyle.DropDown }; }
        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }
        protected ComboBox Combo { get { return (ComboBox)Inner; } }
        protected virtual IList SourceItems { get { return Properties.Items; } }
        protected virtual int SourceVersion { get { return Properties.Items.Version; } }
        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Properties == null) return;
            Combo.DropDownStyle = Properties.TextEditStyle == TextEditStyles.DisableTextEditor || this is ImageComboBoxEdit ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            if (Properties.DropDownRows > 0) Combo.MaxDropDownItems = Properties.DropDownRows;
            if (builtVersion == SourceVersion) return;
            builtVersion = SourceVersion;
            string text = Combo.Text;
            Combo.BeginUpdate();
            Combo.Items.Clear();
            foreach (var o in SourceItems) Combo.Items.Add(o);
            Combo.EndUpdate();
            OnItemsRebuilt(text);
        }
        protected virtual void OnItemsRebuilt(string oldText) { if (Combo.DropDownStyle == ComboBoxStyle.DropDown) Combo.Text = oldText; }
    }
    /// <summary>A drop-down list of ImageComboBoxItems: EditValue is the selected item's Value, Text its Description.</summary>
    public class ImageComboBoxEdit : ComboBoxEdit
    {
        protected override bool ValueIsText { get { return false; } }
        object value;
        bool sync, quiet;
        public ImageComboBoxEdit()
        {
            Combo.SelectedIndexChanged += (s, e) =>
            {
                if (!sync) { value = SelectedItem?.Value; RaiseEditValueChanged(); }
                if (!quiet) SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            };
        }
        protected override RepositoryItem CreateProperties() { return new RepositoryItemImageComboBox(); }
        public new RepositoryItemImageComboBox Properties { get { return (RepositoryItemImageComboBox)base.Properties; } }
        protected override IList SourceItems { get { return Properties.Items; } }
        protected override int SourceVersion { get { return Properties.Items.Version; } }
        protected override void OnItemsRebuilt(string oldText) { quiet = true; SyncSelection(); quiet = false; }
        void SyncSelection()
        {
            sync = true;
            int i = Properties.Items.IndexOf(Properties.Items.GetItem(value));
            if (Combo.SelectedIndex != i) Combo.SelectedIndex = i;
            sync = false;
        }
        public override object EditValue { get { return value; } set { bool changed = !Equals(this.value, value); this.value = value; SyncSelection(); if (changed) RaiseEditValueChanged(); } }
        public override string Text
        {
            get { var i = SelectedItem; return i != null ? i.Description ?? "" : value == null ? "" : value.ToString(); }
            set { var i = Properties.Items.FirstOrDefault(x => x.Description == value); if (i != null) SelectedItem = i; }
        }
        public int SelectedIndex
        {
            get { return Combo.SelectedIndex; }
            set { if (value >= 0 && value < Combo.Items.Count) Combo.SelectedIndex = value; else EditValue = null; }
        }
        public ImageComboBoxItem SelectedItem { get { return Combo.SelectedItem as ImageComboBoxItem; } set { SelectedIndex = Properties.Items.IndexOf(value); } }
        public event EventHandler SelectedIndexChanged;
    }
    /// <summary>A text box whose drop-down lists check boxes; EditValue is the checked values joined by ", ", Text their descriptions.</summary>
    public class CheckedComboBoxEdit : ButtonEdit
    {
        protected override bool ValueIsText { get { return false; } }
        object value;
        protected override RepositoryItem CreateProperties() { return new RepositoryItemCheckedComboBoxEdit(); }
        public new RepositoryItemCheckedComboBoxEdit Properties { get { return (RepositoryItemCheckedComboBoxEdit)base.Properties; } }
        public override object EditValue { get { return value ?? ""; } set { this.value = value; CheckFromValue(); RaiseEditValueChanged(); } }
        /// <summary>Recomputes EditValue from the items' check states.</summary>
        public void RefreshEditValue() { value = string.Join(", ", Checked().Select(i => i.Value)); ShowText(); RaiseEditValueChanged(); }
        IEnumerable<CheckedListBoxItem> Checked() { return Properties.Items.Where(i => i.CheckState == CheckState.Checked); }
        void CheckFromValue()
        {
            var vals = (value == null ? "" : value.ToString()).Split(',').Select(v => v.Trim()).ToList();
            foreach (var i in Properties.Items) i.CheckState = vals.Contains(Convert.ToString(i.Value)) ? CheckState.Checked : CheckState.Unchecked;
            ShowText();
        }
        void ShowText() { Inner.Text = string.Join(", ", Checked().Select(i => i.Description ?? Convert.ToString(i.Value))); }
        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Properties == null) return;
            if (value == null) { value = string.Join(", ", Checked().Select(i => i.Value)); ShowText(); } else CheckFromValue();
        }
        protected override void OnEditorButtonClick(EditorButton button) { ShowDropDown(); }
        void ShowDropDown()
        {
            var list = new CheckedListBox { CheckOnClick = true, BorderStyle = System.Windows.Forms.BorderStyle.None, Font = Inner.Font, IntegralHeight = false };
            foreach (var i in Properties.Items) list.Items.Add(i.Description ?? Convert.ToString(i.Value), i.CheckState == CheckState.Checked);
            list.Size = new Size(Width, Math.Min(list.Items.Count, 10) * (list.ItemHeight + 2) + 4);
            var host = new ToolStripControlHost(list) { AutoSize = false, Size = list.Size, Margin = Padding.Empty, Padding = Padding.Empty };
            var drop = new ToolStripDropDown { Padding = Padding.Empty };
            drop.Items.Add(host);
            drop.Closed += (s, e) =>
            {
                for (int k = 0; k < list.Items.Count && k < Properties.Items.Count; k++) Properties.Items[k].CheckState = list.GetItemChecked(k) ? CheckState.Checked : CheckState.Unchecked;
                RefreshEditValue();
            };
            drop.Show(this, 0, Height);
            list.Focus();
        }
    }
    /// <summary>A check box; EditValue is Properties.ValueChecked or ValueUnchecked, and setting it sets Checked.</summary>
    public class CheckEdit : BaseEdit
    {
        object value;
        bool sync, quiet;
        protected override RepositoryItem CreateProperties() { return new RepositoryItemCheckEdit(); }
        protected override Control CreateInner()
        {
            var c = new CheckBox();
            c.CheckedChanged += (s, e) =>
            {
                if (!sync) value = c.Checked ? Properties.ValueChecked : Properties.ValueUnchecked;
                if (quiet) return;
                CheckedChanged?.Invoke(this, EventArgs.Empty);
                RaiseEditValueChanged();
            };
            return c;
        }
        CheckBox Box { get { return (CheckBox)Inner; } }
        public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }
        public bool Checked { get { return Box.Checked; } set { Box.Checked = value; } }
        public event EventHandler CheckedChanged;
        public override object EditValue { get { return value ?? Properties.ValueUnchecked; } set { this.value = value; Sync(); } }
        public override string Text { get { return Properties.Caption; } set { Properties.Caption = value; } }
        void Sync() { sync = true; Box.Checked = ValuesEqual(value, Properties.ValueChecked); sync = false; }
        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Properties == null) return;
            Box.Text = Properties.Caption;
            quiet = true;
            if (value != null) Sync();
            quiet = false;
        }
    }
    /// <summary>An on/off switch (a check box captioned OnText/OffText); IsOn, Toggled.</summary>
    public class ToggleSwitch : BaseEdit
    {
        protected override RepositoryItem CreateProperties() { return new RepositoryItemToggleSwitch(); }
        protected override Control CreateInner()
        {
            var c = new CheckBox();
            c.CheckedChanged += (s, e) => { ApplyProperties(); Toggled?.Invoke(this, EventArgs.Empty); RaiseEditValueChanged(); };
            return c;
        }
        public new RepositoryItemToggleSwitch Properties { get { return (RepositoryItemToggleSwitch)base.Properties; } }
        public bool IsOn { get { return ((CheckBox)Inner).Checked; } set { ((CheckBox)Inner).Checked = value; } }
        public override object EditValue { get { return IsOn; } set { IsOn = ValuesEqual(value, true); } }
        public event EventHandler Toggled;
        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Properties != null) Inner.Text = IsOn ? Properties.OnText ?? "On" : Properties.OffText ?? "Off";
        }
    }
    /// <summary>Shows an image: EditValue (an Image or its bytes) or Image.</summary>
    public class PictureEdit : BaseEdit
    {
        object value;
        protected override RepositoryItem CreateProperties() { return new RepositoryItemPictureEdit(); }
        protected override Control CreateInner() { return new PictureBox(); }
        public new RepositoryItemPictureEdit Properties { get { return (RepositoryItemPictureEdit)base.Properties; } }
        public Image Image { get { return ((PictureBox)Inner).Image; } set { EditValue = value; } }
        public override object EditValue
        {
            get { return value; }
            set
            {
                this.value = value;
                var bytes = value as byte[];
                ((PictureBox)Inner).Image = bytes != null ? Image.FromStream(new System.IO.MemoryStream(bytes)) : value as Image;
                RaiseEditValueChanged();
            }
        }
        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            var pb = (PictureBox)Inner;
            if (Properties == null) return;
            pb.SizeMode = Properties.PictureAlignment == ContentAlignment.TopLeft ? PictureBoxSizeMode.Normal : PictureBoxSizeMode.CenterImage;
            pb.BorderStyle = Properties.BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
        }
    }
    /// <summary>Radio buttons for Properties.Items laid out in Columns; EditValue is the selected item's Value, Text that value as text.</summary>
    public class RadioGroup : BaseEdit
    {
        object value;
        int index = -1;
        int builtVersion = -1;
        protected override RepositoryItem CreateProperties() { return new RepositoryItemRadioGroup(); }
        protected override Control CreateInner() { var p = new Panel(); p.Resize += (s, e) => Arrange(); return p; }
        public new RepositoryItemRadioGroup Properties { get { return (RepositoryItemRadioGroup)base.Properties; } }
        public override object EditValue
        {
            get { return value; }
            set { this.value = value; SelectAt(Properties.Items.ToList().FindIndex(i => ValuesEqual(i.Value, value)), false, true); }
        }
        public override string Text { get { return value == null ? "" : value.ToString(); } set { EditValue = value; } }
        public int SelectedIndex
        {
            get { return index; }
            set { SelectAt(value, true, true); }
        }
        public event EventHandler SelectedIndexChanged;
        void SelectAt(int i, bool takeValue, bool notify)
        {
            if (i >= Properties.Items.Count) i = -1;
            if (takeValue) value = i >= 0 ? Properties.Items[i].Value : null;
            bool changed = i != index;
            index = i;
            for (int k = 0; k < Inner.Controls.Count; k++) ((RadioButton)Inner.Controls[k]).Checked = k == i;
            if (!notify) return;
            if (changed) SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            RaiseEditValueChanged();
        }
        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            var p = Properties;
            if (p == null) return;
            ((Panel)Inner).BorderStyle = p.BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            if (builtVersion == p.Items.Version) return;
            builtVersion = p.Items.Version;
            while (Inner.Controls.Count > 0) Inner.Controls[0].Dispose();
            for (int k = 0; k < p.Items.Count; k++)
            {
                int at = k;
                var r = new RadioButton { Text = p.Items[k].Description, AutoCheck = false };
                r.Click += (s, e) => { SelectAt(at, true, true); OnClick(e); };
                Inner.Controls.Add(r);
            }
            index = -1;
            SelectAt(p.Items.ToList().FindIndex(i => ValuesEqual(i.Value, value)), false, false);
            Arrange();
        }
        void Arrange()
        {
            int n = Inner.Controls.Count;
            if (n == 0) return;
            int cols = Properties.Columns > 0 ? Properties.Columns : n, rows = (n + cols - 1) / cols;
            int w = Inner.ClientSize.Width / cols, h = Inner.ClientSize.Height / rows;
            for (int k = 0; k < n; k++) Inner.Controls[k].Bounds = new Rectangle(k % cols * w + 4, k / cols * h, w - 4, h);
        }
    }
    public class MarqueeProgressBarControl : BaseEdit
    {
        protected override RepositoryItem CreateProperties() { return new RepositoryItemMarqueeProgressBar(); }
        protected override Control CreateInner() { return new ProgressBar { Style = ProgressBarStyle.Marquee, MarqueeAnimationSpeed = 30 }; }
        public new RepositoryItemMarqueeProgressBar Properties { get { return (RepositoryItemMarqueeProgressBar)base.Properties; } }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, UltraFlat }
    public enum ButtonPredefines { Glyph, Combo, Delete }
    public enum TextEditStyles { Standard, DisableTextEditor }

    public class EditorButton
    {
        public EditorButton() { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        /// <summary>
        /// This stub drops isLeft, imageLocation, shortcut, appearance, toolTip, superTip and
        /// enableImageTransparency. DevExpress keeps them, and puts an isLeft button at the
        /// editor's left. ButtonEdit here docks every button at the right.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, SerializableAppearanceObject appearance,
            string toolTip, object tag, object superTip, bool enableImageTransparency)
        { Kind = kind; Caption = caption; Width = width; Enabled = enabled; Visible = visible; Image = image; Tag = tag; }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public Image Image { get; set; }
        public object Tag { get; set; }
    }
    public class EditorButtonCollection : NotifyCollection<EditorButton> { }

    public class ImageComboBoxItem
    {
        public ImageComboBoxItem() { }
        public ImageComboBoxItem(string description, object value, int imageIndex) { Description = description; Value = value; ImageIndex = imageIndex; }
        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; } = -1;
        public override string ToString() { return Description ?? Convert.ToString(Value); }
    }
    public class ImageComboBoxItemCollection : NotifyCollection<ImageComboBoxItem>
    {
        public ImageComboBoxItemCollection(RepositoryItemImageComboBox owner) { }
        /// <summary>The first item whose Value equals value (null if none).</summary>
        public ImageComboBoxItem GetItem(object value) { return this.FirstOrDefault(i => XtraEditors.BaseEdit.ValuesEqual(i.Value, value)); }
    }
    public class ComboBoxItemCollection : NotifyCollection<object> { }

    public class CheckedListBoxItem
    {
        public CheckedListBoxItem(object value, string description, CheckState checkState) { Value = value; Description = description; CheckState = checkState; }
        public object Value { get; set; }
        public string Description { get; set; }
        public CheckState CheckState { get; set; }
    }
    public class CheckedListBoxItemCollection : NotifyCollection<CheckedListBoxItem> { }

    public class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
    }
    public class RadioGroupItemCollection : NotifyCollection<RadioGroupItem> { }

    public class OpenLinkEventArgs : EventArgs
    {
        public OpenLinkEventArgs() { }
        public OpenLinkEventArgs(object editValue) { EditValue = editValue; }
        public object EditValue { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);
}

namespace DevExpress.XtraEditors.Repository
{
    public class MaskProperties { public string EditMask { get; set; } }
    /// <summary>An editor's settings (also a grid column's in-place editor); Changed tells the editor to apply them.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        int initLevel;
        public RepositoryItem() { Appearance.Changed += (s, e) => OnChanged(); }
        public event EventHandler Changed;
        protected T Get<T>(T dflt = default(T), [CallerMemberName] string name = null) { object v; return values.TryGetValue(name, out v) ? (T)v : dflt; }
        protected void Set<T>(T value, [CallerMemberName] string name = null) { values[name] = value; OnChanged(); }
        protected void OnChanged() { if (initLevel == 0) Changed?.Invoke(this, EventArgs.Empty); }
        protected void Watch<T>(NotifyCollection<T> items) { items.Changed = OnChanged; }
        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public bool AllowFocused { get; set; } = true;
        public bool ReadOnly { get { return Get<bool>(); } set { Set(value); } }
        public BorderStyles BorderStyle { get { return Get<BorderStyles>(); } set { Set(value); } }
        public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public void BeginInit() { initLevel++; }
        public void EndInit() { if (initLevel > 0 && --initLevel == 0) OnChanged(); }
    }
    public class RepositoryItemTextEdit : RepositoryItem
    {
        public int MaxLength { get { return Get<int>(); } set { Set(value); } }
        public string NullText { get; set; }
        public string NullValuePrompt { get { return Get<string>(); } set { Set(value); } }
        public bool NullValuePromptShowForEmptyValue { get; set; }
        public bool UseSystemPasswordChar { get { return Get<bool>(); } set { Set(value); } }
        public MaskProperties Mask { get; } = new MaskProperties();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
    }
    public class RepositoryItemMemoEdit : RepositoryItemTextEdit { public ScrollBars ScrollBars { get { return Get(ScrollBars.Vertical); } set { Set(value); } } }
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public RepositoryItemButtonEdit() { Watch(Buttons); }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get { return Get<TextEditStyles>(); } set { Set(value); } }
    }
    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        public string Caption { get; set; }
        public bool SingleClick { get; set; }
        public Color LinkColor { get { return Get<Color>(); } set { Set(value); } }
        public Image Image { get { return Get<Image>(); } set { Set(value); } }
        public event OpenLinkEventHandler OpenLink;
        /// <summary>Raises OpenLink for an editor (or grid cell) whose link was clicked.</summary>
        public void RaiseOpenLink(object sender, OpenLinkEventArgs e) { OpenLink?.Invoke(sender, e); }
    }
    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public bool IsFloatValue { get { return Get(true); } set { Set(value); } }
        public decimal MaxValue { get { return Get<decimal>(); } set { Set(value); } }
        public decimal MinValue { get { return Get<decimal>(); } set { Set(value); } }
    }
    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit { }
    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
    }
    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox() { Watch(Items); }
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public int DropDownRows { get; set; }
    }
    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public RepositoryItemImageComboBox() { Items = new ImageComboBoxItemCollection(this); Watch(Items); }
        public new ImageComboBoxItemCollection Items { get; }
        public object SmallImages { get; set; }
        public object LargeImages { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
    }
    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemCheckedComboBoxEdit() { Watch(Items); }
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
    }
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public string Caption { get { return Get<string>(); } set { Set(value); } }
        public object ValueChecked { get { return Get<object>(true); } set { Set(value); } }
        public object ValueUnchecked { get { return Get<object>(false); } set { Set(value); } }
    }
    public class RepositoryItemToggleSwitch : RepositoryItemCheckEdit
    {
        public string OffText { get { return Get<string>(); } set { Set(value); } }
        public string OnText { get { return Get<string>(); } set { Set(value); } }
    }
    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public bool AllowScrollViaMouseDrag { get; set; }
        public ContentAlignment PictureAlignment { get { return Get(ContentAlignment.MiddleCenter); } set { Set(value); } }
        public bool ShowMenu { get; set; } = true;
        public DefaultBoolean ShowZoomSubMenu { get; set; } = DefaultBoolean.Default;
    }
    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup() { Watch(Items); }
        public int Columns { get { return Get<int>(); } set { Set(value); } }
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
    }
    public class RepositoryItemProgressBar : RepositoryItem
    {
        public int Maximum { get; set; } = 100;
        public bool ShowTitle { get; set; }
    }
    public class RepositoryItemMarqueeProgressBar : RepositoryItem { }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { Default, Information }
    public enum ConditionOperator { None, IsNotBlank }
    public enum CompareControlOperator { None, Equals }
    public class ValidationRule
    {
        public string ErrorText { get; set; }
        public ErrorType ErrorType { get; set; }
        public virtual bool Validate(Control control, object value) { return true; }
    }
    /// <summary>IsNotBlank: the value's text must not be empty.</summary>
    public class ConditionValidationRule : ValidationRule
    {
        public ConditionOperator ConditionOperator { get; set; }
        public override bool Validate(Control control, object value)
        {
            return ConditionOperator != ConditionOperator.IsNotBlank || (value != null && !(value is DBNull) && value.ToString().Trim().Length > 0);
        }
    }
    /// <summary>Equals: the value's text must equal the other control's text.</summary>
    public class CompareAgainstControlValidationRule : ValidationRule
    {
        public Control Control { get; set; }
        public CompareControlOperator CompareControlOperator { get; set; }
        public bool CaseSensitive { get; set; }
        public override bool Validate(Control control, object value)
        {
            if (CompareControlOperator != CompareControlOperator.Equals || Control == null) return true;
            return string.Equals(Convert.ToString(value), Control.Text, CaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);
        }
    }
    /// <summary>Checks each control against its rule and marks the failing ones with an error icon carrying the rule's ErrorText.</summary>
    public class DXValidationProvider : Component, ISupportInitialize
    {
        readonly Dictionary<Control, ValidationRule> rules = new Dictionary<Control, ValidationRule>();
        readonly ErrorProvider error = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
        readonly ErrorProvider info = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink, Icon = SystemIcons.Information };
        public DXValidationProvider() { }
        public DXValidationProvider(IContainer container) { container?.Add(this); }
        public void SetValidationRule(Control control, ValidationRule rule) { if (rule == null) rules.Remove(control); else rules[control] = rule; }
        public ValidationRule GetValidationRule(Control control) { ValidationRule r; return rules.TryGetValue(control, out r) ? r : null; }
        public bool Validate() { bool ok = true; foreach (var c in rules.Keys.ToList()) ok &= Validate(c); return ok; }
        public bool Validate(Control control)
        {
            var rule = GetValidationRule(control);
            if (rule == null) return true;
            object value = (control as BaseEdit)?.EditValue ?? control.Text ?? "";
            bool ok = rule.Validate(control, value);
            RemoveControlError(control);
            if (!ok) SetError(rule.ErrorType == ErrorType.Information ? info : error, control, rule.ErrorText ?? "");
            return ok;
        }
        // the icon sits inside the editor's right edge in front of the controls beside it, where DevExpress draws it
        // (Mono's ErrorProvider puts its icon window, an ErrorWindow, into the parent behind the other controls)
        static void SetError(ErrorProvider provider, Control control, string text)
        {
            provider.SetIconPadding(control, -18);
            provider.SetError(control, text);
            if (control.Parent != null)
                foreach (var c in control.Parent.Controls.Cast<Control>().Where(c => c.Visible && c.GetType().Name == "ErrorWindow" && c.Bounds.IntersectsWith(control.Bounds)).ToList()) c.BringToFront();
        }
        public void RemoveControlError(Control control) { error.SetError(control, ""); info.SetError(control, ""); }
        public void SetIconAlignment(Control control, ErrorIconAlignment alignment) { error.SetIconAlignment(control, alignment); info.SetIconAlignment(control, alignment); }
        public void BeginInit() { }
        public void EndInit() { }
        protected override void Dispose(bool disposing) { if (disposing) { error.Dispose(); info.Dispose(); } base.Dispose(disposing); }
    }
}
