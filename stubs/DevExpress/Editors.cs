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
    public enum FormBorderEffect { Default, Shadow }
    public enum ImageLocation { Default, MiddleCenter, MiddleRight, BottomCenter }
    public enum LabelAutoSizeMode { Default, None }
    public enum LabelLineOrientation { Default, Horizontal }
    public enum LineLocation { Default, Center }

    public class XtraForm : Form
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public FormBorderEffect FormBorderEffect { get; set; }
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(text, caption, buttons); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(text, caption, buttons, icon); }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public new BorderStyles BorderStyle { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public void BeginInit() { }
        public void EndInit() { }
    }
    public class GroupControl : PanelControl
    {
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
    }

    public class LabelControl : Control
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LabelAutoSizeMode AutoSizeMode { get; set; }
        public LineLocation LineLocation { get; set; }
        public LabelLineOrientation LineOrientation { get; set; }
        public bool LineVisible { get; set; }
        public bool ShowLineShadow { get; set; }
    }

    public class SimpleButton : Control, IButtonControl, ISupportInitialize
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool AllowFocus { get; set; }
        public BorderStyles ButtonStyle { get; set; }
        public DialogResult DialogResult { get; set; }
        public Image Image { get; set; }
        public ImageLocation ImageLocation { get; set; }
        public DefaultBoolean ShowFocusRectangle { get; set; }
        public void NotifyDefault(bool value) { }
        public void PerformClick() { OnClick(EventArgs.Empty); }
        public void BeginInit() { }
        public void EndInit() { }
    }
    public class CheckButton : SimpleButton
    {
        public bool Checked { get; set; }
    }

    public class BaseEdit : Control, ISupportInitialize
    {
        public virtual object EditValue { get; set; }
        public event EventHandler EditValueChanged;
        public bool EnterMoveNextControl { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
        protected void RaiseEditValueChanged() { EditValueChanged?.Invoke(this, EventArgs.Empty); }
    }
    public class TextEdit : BaseEdit
    {
        public RepositoryItemTextEdit Properties { get; } = new RepositoryItemTextEdit();
        public bool ReadOnly { get; set; }
        public void SelectAll() { }
    }
    public class MemoEdit : TextEdit
    {
        public new RepositoryItemMemoEdit Properties { get; } = new RepositoryItemMemoEdit();
        public string[] Lines { get; set; }
    }
    public class ButtonEdit : TextEdit
    {
        public new RepositoryItemButtonEdit Properties { get; } = new RepositoryItemButtonEdit();
    }
    public class HyperLinkEdit : ButtonEdit
    {
        public new RepositoryItemHyperLinkEdit Properties { get; } = new RepositoryItemHyperLinkEdit();
        public event OpenLinkEventHandler OpenLink;
    }
    public class SpinEdit : ButtonEdit
    {
        public new RepositoryItemSpinEdit Properties { get; } = new RepositoryItemSpinEdit();
        public decimal Value { get; set; }
    }
    public class TimeEdit : ButtonEdit
    {
        public new RepositoryItemTimeEdit Properties { get; } = new RepositoryItemTimeEdit();
        public DateTime Time { get; set; }
    }
    public class DateEdit : ButtonEdit
    {
        public new RepositoryItemDateEdit Properties { get; } = new RepositoryItemDateEdit();
    }
    public class ComboBoxEdit : ButtonEdit
    {
        public new RepositoryItemComboBox Properties { get; } = new RepositoryItemComboBox();
    }
    public class ImageComboBoxEdit : ComboBoxEdit
    {
        public new RepositoryItemImageComboBox Properties { get; } = new RepositoryItemImageComboBox();
        public int SelectedIndex { get; set; }
        public ImageComboBoxItem SelectedItem { get; set; }
        public event EventHandler SelectedIndexChanged;
    }
    public class CheckedComboBoxEdit : ButtonEdit
    {
        public new RepositoryItemCheckedComboBoxEdit Properties { get; } = new RepositoryItemCheckedComboBoxEdit();
        public void RefreshEditValue() { }
    }
    public class CheckEdit : BaseEdit
    {
        public RepositoryItemCheckEdit Properties { get; } = new RepositoryItemCheckEdit();
        public bool Checked { get; set; }
        public event EventHandler CheckedChanged;
    }
    public class ToggleSwitch : BaseEdit
    {
        public RepositoryItemToggleSwitch Properties { get; } = new RepositoryItemToggleSwitch();
        public bool IsOn { get; set; }
        public event EventHandler Toggled;
    }
    public class PictureEdit : BaseEdit
    {
        public RepositoryItemPictureEdit Properties { get; } = new RepositoryItemPictureEdit();
        public Image Image { get; set; }
    }
    public class RadioGroup : BaseEdit
    {
        public RepositoryItemRadioGroup Properties { get; } = new RepositoryItemRadioGroup();
        public int SelectedIndex { get; set; }
        public event EventHandler SelectedIndexChanged;
    }
    public class MarqueeProgressBarControl : BaseEdit
    {
        public RepositoryItemMarqueeProgressBar Properties { get; } = new RepositoryItemMarqueeProgressBar();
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
        public EditorButton(ButtonPredefines kind) { }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, SerializableAppearanceObject appearance,
            string toolTip, object tag, object superTip, bool enableImageTransparency) { }
    }
    public class EditorButtonCollection { public void AddRange(EditorButton[] buttons) { } }

    public class ImageComboBoxItem
    {
        public ImageComboBoxItem() { }
        public ImageComboBoxItem(string description, object value, int imageIndex) { Description = description; Value = value; }
        public string Description { get; set; }
        public object Value { get; set; }
    }
    public class ImageComboBoxItemCollection : IEnumerable
    {
        public ImageComboBoxItemCollection(RepositoryItemImageComboBox owner) { }
        public int Count { get { return 0; } }
        public void Add(ImageComboBoxItem item) { }
        public void AddRange(ImageComboBoxItem[] items) { }
        public void AddRange(ImageComboBoxItemCollection items) { }
        public void Clear() { }
        public IEnumerator GetEnumerator() { yield break; }
    }
    public class ComboBoxItemCollection { public void Add(object item) { } }

    public class CheckedListBoxItem
    {
        public CheckedListBoxItem(object value, string description, CheckState checkState) { }
    }
    public class CheckedListBoxItemCollection { public void AddRange(CheckedListBoxItem[] items) { } }

    public class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
    }
    public class RadioGroupItemCollection : IEnumerable
    {
        public RadioGroupItem this[int index] { get { return null; } }
        public void AddRange(RadioGroupItem[] items) { }
        public IEnumerator GetEnumerator() { yield break; }
    }

    public class OpenLinkEventArgs : EventArgs { }
    public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);
}

namespace DevExpress.XtraEditors.Repository
{
    public class MaskProperties { public string EditMask { get; set; } }
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public bool AutoHeight { get; set; }
        public bool AllowFocused { get; set; }
        public bool ReadOnly { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public DefaultBoolean AllowNullInput { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public void BeginInit() { }
        public void EndInit() { }
    }
    public class RepositoryItemTextEdit : RepositoryItem
    {
        public int MaxLength { get; set; }
        public string NullText { get; set; }
        public string NullValuePrompt { get; set; }
        public bool NullValuePromptShowForEmptyValue { get; set; }
        public bool UseSystemPasswordChar { get; set; }
        public MaskProperties Mask { get; } = new MaskProperties();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
    }
    public class RepositoryItemMemoEdit : RepositoryItemTextEdit { public ScrollBars ScrollBars { get; set; } }
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get; set; }
    }
    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        public string Caption { get; set; }
        public bool SingleClick { get; set; }
        public Color LinkColor { get; set; }
        public Image Image { get; set; }
        public event OpenLinkEventHandler OpenLink;
    }
    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public bool IsFloatValue { get; set; }
        public decimal MaxValue { get; set; }
        public decimal MinValue { get; set; }
    }
    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit { }
    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
    }
    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public int DropDownRows { get; set; }
    }
    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public RepositoryItemImageComboBox() { Items = new ImageComboBoxItemCollection(this); }
        public new ImageComboBoxItemCollection Items { get; }
        public object SmallImages { get; set; }
        public object LargeImages { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
    }
    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemButtonEdit
    {
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
    }
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public string Caption { get; set; }
        public object ValueChecked { get; set; }
        public object ValueUnchecked { get; set; }
    }
    public class RepositoryItemToggleSwitch : RepositoryItemCheckEdit
    {
        public string OffText { get; set; }
        public string OnText { get; set; }
    }
    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public bool AllowScrollViaMouseDrag { get; set; }
        public ContentAlignment PictureAlignment { get; set; }
        public bool ShowMenu { get; set; }
        public DefaultBoolean ShowZoomSubMenu { get; set; }
    }
    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public int Columns { get; set; }
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
    }
    public class RepositoryItemProgressBar : RepositoryItem
    {
        public int Maximum { get; set; }
        public bool ShowTitle { get; set; }
    }
    public class RepositoryItemMarqueeProgressBar : RepositoryItem { }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Information }
    public enum ConditionOperator { None, IsNotBlank }
    public enum CompareControlOperator { None, Equals }
    public class ValidationRule
    {
        public string ErrorText { get; set; }
        public ErrorType ErrorType { get; set; }
        public virtual bool Validate(Control control, object value) { return true; }
    }
    public class ConditionValidationRule : ValidationRule
    {
        public ConditionOperator ConditionOperator { get; set; }
    }
    public class CompareAgainstControlValidationRule : ValidationRule
    {
        public Control Control { get; set; }
        public CompareControlOperator CompareControlOperator { get; set; }
        public bool CaseSensitive { get; set; }
    }
    public class DXValidationProvider : Component, ISupportInitialize
    {
        public DXValidationProvider() { }
        public DXValidationProvider(IContainer container) { }
        public void SetValidationRule(Control control, ValidationRule rule) { }
        public ValidationRule GetValidationRule(Control control) { return null; }
        public bool Validate() { return true; }
        public bool Validate(Control control) { return true; }
        public void RemoveControlError(Control control) { }
        public void SetIconAlignment(Control control, ErrorIconAlignment alignment) { }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
