// Stand-in for DevExpress.XtraEditors (editors, buttons, labels, forms, message box) as 022 OBDETO.UI,
// 006 VeltaRio and 004 Psi call them. Each editor is a Control hosting the nearest Windows Forms
// control (TextBox, ComboBox, NumericUpDown, CheckBox, DateTimePicker, PictureBox, ProgressBar ...)
// and keeps EditValue in step with it; its settings live in a RepositoryItem (Properties).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Registrator;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { BeforeText, AfterText, Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }
    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum LabelLineOrientation { Default, Horizontal, Vertical }
    public enum LineLocation { Default, Left, Top, Right, Bottom, Center }
    public enum SplitPanelVisibility { Both, Panel1, Panel2 }
    public enum SplitFixedPanel { None, Panel1, Panel2 }

    /// <summary>Something that gives editors a common look (a LayoutControl or a StyleController).</summary>
    public interface IStyleController
    {
        AppearanceObject Appearance { get; }
    }

    public class StyleController : Component, IStyleController, ISupportInitialize
    {
        public StyleController() { }
        public StyleController(IContainer c) { c?.Add(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Base of the DevExpress controls: a Control with a tooltip, look-and-feel and style controller.</summary>
    public class BaseControl : Control, ISupportInitialize
    {
        /// <summary>An editor whose Text is null (allowed by WinForms on Windows) gets an empty window caption; Mono's X11 backend cannot take null.</summary>
        protected override CreateParams CreateParams { get { var cp = base.CreateParams; if (cp.Caption == null) cp.Caption = ""; return cp; } }
        internal static readonly ToolTip SharedToolTip = new ToolTip();
        private string fToolTip;
        public BaseControl() { SetStyle(ControlStyles.SupportsTransparentBackColor, true); }
        public string ToolTip { get { return fToolTip; } set { fToolTip = value; SharedToolTip.SetToolTip(this, value); } }
        public string ToolTipTitle { get; set; }
        public ToolTipIconType ToolTipIconType { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public DefaultBoolean AllowHtmlTextInToolTip { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public virtual IStyleController StyleController { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }

    /// <summary>
    /// Base editor: holds EditValue, raises EditValueChanging/EditValueChanged and shows the value in
    /// an inner Windows Forms control made by CreateInnerControl.
    /// </summary>
    [ToolboxItem(true)]
    public class BaseEdit : BaseControl
    {
        private RepositoryItem fProperties;
        protected object fEditValue;
        protected object fOldEditValue;
        private bool fUpdating;
        protected Control Inner;

        public BaseEdit()
        {
            Size = new Size(100, 20);
            Inner = CreateInnerControl();
            if (Inner != null)
            {
                Inner.Dock = DockStyle.Fill;
                Controls.Add(Inner);
                Inner.KeyDown += (s, e) => OnKeyDown(e);
                Inner.KeyUp += (s, e) => OnKeyUp(e);
                Inner.KeyPress += (s, e) => OnKeyPress(e);
                Inner.PreviewKeyDown += (s, e) => OnPreviewKeyDown(e);
                Inner.MouseDown += (s, e) => OnMouseDown(e);
                Inner.MouseUp += (s, e) => OnMouseUp(e);
                Inner.MouseMove += (s, e) => OnMouseMove(e);
                Inner.Click += (s, e) => OnClick(e);
                Inner.DoubleClick += (s, e) => OnDoubleClick(e);
                Inner.GotFocus += (s, e) => OnGotFocus(e);
                Inner.LostFocus += (s, e) => OnLostFocus(e);
            }
        }

        /// <summary>The inner control that shows the value; null for editors that paint themselves.</summary>
        protected virtual Control CreateInnerControl() { return null; }
        public Control InnerControl { get { return Inner; } }

        public virtual string EditorTypeName { get { return GetType().Name; } }

        /// <summary>Settings of this editor; made from the registered editor info or the stock item.</summary>
        public RepositoryItem Properties
        {
            get
            {
                if (fProperties == null)
                {
                    var info = EditorRegistrationInfo.Default.Editors[EditorTypeName];
                    fProperties = info != null && info.PropertiesType != null ? (RepositoryItem)Activator.CreateInstance(info.PropertiesType) : CreateStockProperties();
                    fProperties.SetOwnerEdit(this);
                }
                return fProperties;
            }
        }
        protected virtual RepositoryItem CreateStockProperties() { return new RepositoryItem(); }

        /// <summary>Called when a setting of Properties changed, so the inner control follows.</summary>
        protected internal virtual void OnPropertiesChanged()
        {
            if (Inner is TextBoxBase tb) tb.ReadOnly = Properties.ReadOnly;
            if (Properties.Appearance.Options.UseBackColor && Inner != null) SetBack(Inner, Properties.Appearance.BackColor);
            if (Properties.Appearance.Options.UseForeColor && Inner != null) Inner.ForeColor = Properties.Appearance.ForeColor;
            if (Properties.Appearance.Options.UseFont && Inner != null) Inner.Font = Properties.Appearance.Font;
            UpdateInner();
        }

        public virtual object EditValue
        {
            get { return fEditValue; }
            set
            {
                if (Equals(fEditValue, value)) { UpdateInner(); return; }
                var e = new ChangingEventArgs(fEditValue, value);
                OnEditValueChanging(e);
                if (e.Cancel) { UpdateInner(); return; }
                fOldEditValue = fEditValue;
                fEditValue = e.NewValue;
                IsModified = true;
                UpdateInner();
                OnEditValueChanged();
            }
        }
        /// <summary>Shows a value set in code on the bar item that hosts this editor, raising no editor event.</summary>
        internal void ShowValue(object value) { if (Equals(fEditValue, value)) return; fOldEditValue = fEditValue; fEditValue = value; UpdateInner(); }
        public object OldEditValue { get { return fOldEditValue; } }
        public bool IsModified { get; set; }
        public bool IsEditorActive { get { return ContainsFocus; } }
        public string ErrorText { get; set; }
        public Image ErrorIcon { get; set; }
        public ErrorIconAlignment ErrorIconAlignment { get; set; }
        public bool InplaceType { get; set; }
        public bool EnterMoveNextControl { get; set; }
        public virtual bool ReadOnly { get { return Properties.ReadOnly; } set { Properties.ReadOnly = value; } }
        public BorderStyles BorderStyle { get { return Properties.BorderStyle; } set { Properties.BorderStyle = value; } }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event EventHandler Modified;
        public event ConvertEditValueEventHandler ParseEditValue;
        public event ConvertEditValueEventHandler FormatEditValue;
        public event CustomDisplayTextEventHandler CustomDisplayText;

        protected virtual void OnEditValueChanging(ChangingEventArgs e)
        {
            EditValueChanging?.Invoke(this, e);
            Properties.RaiseEditValueChanging(this, e);
        }
        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseEditValueChanged(this, EventArgs.Empty);
            Modified?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Puts EditValue into the inner control.</summary>
        protected void UpdateInner()
        {
            if (fUpdating || Inner == null) return;
            fUpdating = true;
            try { UpdateInnerCore(); } finally { fUpdating = false; }
        }
        protected virtual void UpdateInnerCore() { Inner.Text = GetDisplayText(); }

        /// <summary>Takes a value typed or picked in the inner control.</summary>
        protected void SetValueFromInner(object value)
        {
            if (fUpdating) return;
            fUpdating = true;
            try { EditValue = value; } finally { fUpdating = false; }
        }

        protected internal string GetDisplayText()
        {
            var text = Properties.GetDisplayText(Properties.DisplayFormat, EditValue);
            var e = new CustomDisplayTextEventArgs(EditValue, text);
            CustomDisplayText?.Invoke(this, e);
            return e.DisplayText;
        }

        public override string Text
        {
            get { return Inner != null ? Inner.Text : (EditValue == null ? "" : Convert.ToString(EditValue)); }
            set { EditValue = value; }
        }
        public virtual void SelectAll() { (Inner as TextBoxBase)?.SelectAll(); }
        public virtual bool DoValidate() { var e = new CancelEventArgs(); OnValidating(e); if (!e.Cancel) OnValidated(EventArgs.Empty); return !e.Cancel; }
        public void SendKey(object message, KeyEventArgs e) { }
        public virtual void Reset() { EditValue = null; }
        public virtual void ShowPopup() { }
        public virtual void ClosePopup() { }
        public new bool Focus() { return Inner != null && Inner.Visible ? Inner.Focus() : base.Focus(); }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); if (Inner != null && !Inner.Focused) Inner.Focus(); }
        protected override void OnEnter(EventArgs e) { base.OnEnter(e); Properties?.RaiseEnterLeave(this, true); }
        protected override void OnLeave(EventArgs e) { base.OnLeave(e); Properties?.RaiseEnterLeave(this, false); }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); if (Inner != null) Inner.Enabled = Enabled; }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); if (Inner != null) Inner.Font = Font; }
        protected override void OnBackColorChanged(EventArgs e) { base.OnBackColorChanged(e); if (Inner != null) SetBack(Inner, BackColor); }
        /// <summary>Gives a control a background colour, skipping the transparent ones it cannot take.</summary>
        internal static void SetBack(Control c, Color color)
        {
            if (color.IsEmpty) return;
            if (color.A < 255) { try { c.BackColor = color; } catch (ArgumentException) { } return; }
            c.BackColor = color;
        }
        protected ViewInfo.BaseEditViewInfo ViewInfo { get { var v = GetViewInfo(); v.Focused = ContainsFocus; return v; } }
        public virtual ViewInfo.BaseEditViewInfo GetViewInfo()
        {
            var v = Properties.CreateViewInfo();
            v.Bounds = ClientRectangle; v.EditValue = EditValue; v.DisplayText = Text;
            return v;
        }
        public CultureInfo Culture { get { return CultureInfo.CurrentCulture; } }
        protected override void Dispose(bool disposing) { if (disposing && fProperties != null) fProperties.SetOwnerEdit(null); base.Dispose(disposing); }
    }

    /// <summary>Single-line text editor over a TextBox.</summary>
    public class TextEdit : BaseEdit
    {
        public TextEdit() { }
        protected override Control CreateInnerControl()
        {
            var tb = new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
            tb.TextChanged += (s, e) => { SetValueFromInner(tb.Text == "" && Properties.Mask.MaskType == MaskType.Numeric ? null : tb.Text); OnTextChanged(e); }; // a Numeric mask's emptied text is the value null
            tb.KeyPress += (s, e) => { if (Properties.Mask.MaskType == MaskType.Numeric && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && !(Culture.NumberFormat.NegativeSign + Culture.NumberFormat.NumberDecimalSeparator).Contains(e.KeyChar.ToString())) e.Handled = true; }; // a Numeric mask refuses other keys
            string kept = null;
            tb.Enter += (s, e) => kept = tb.Text;
            tb.Leave += (s, e) => { if (!MaskAllows(tb.Text)) tb.Text = kept; };
            return tb;
        }
        /// <summary>A RegEx mask takes an empty text or one its whole expression matches: DevExpress commits no incomplete value, so a text left so reverts.</summary>
        private bool MaskAllows(string text)
        {
            var m = Properties.Mask;
            return m.MaskType != MaskType.RegEx || m.EditMask == "" || text == "" || System.Text.RegularExpressions.Regex.IsMatch(text, "^(?:" + m.EditMask + ")$");
        }
        public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }
        protected override RepositoryItem CreateStockProperties() { return new RepositoryItemTextEdit(); }
        protected TextBox TextBox { get { return Inner as TextBox; } }
        protected override void UpdateInnerCore()
        {
            if (Inner is TextBox tb)
            {
                var text = ContainsFocus && !(EditValue is string) && Properties.EditFormat.FormatString != "" ? Properties.GetDisplayText(Properties.EditFormat, EditValue) : GetDisplayText();
                if (tb.Text != text) tb.Text = text;
                tb.ReadOnly = Properties.ReadOnly;
                if (Properties.MaxLength > 0) tb.MaxLength = Properties.MaxLength;
                if (Properties.PasswordChar != '\0') tb.PasswordChar = Properties.PasswordChar;
                if (Properties.UseSystemPasswordChar) tb.UseSystemPasswordChar = true;
                tb.CharacterCasing = Properties.CharacterCasing;
                if (Properties.Appearance.Options.UseTextOptions)
                    tb.TextAlign = Properties.Appearance.TextOptions.HAlignment == HorzAlignment.Far ? HorizontalAlignment.Right : Properties.Appearance.TextOptions.HAlignment == HorzAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
            }
            else if (Inner != null) Inner.Text = GetDisplayText();
        }
        public int SelectionStart { get { return (Inner as TextBoxBase)?.SelectionStart ?? 0; } set { if (Inner is TextBoxBase t) t.SelectionStart = value; } }
        public int SelectionLength { get { return (Inner as TextBoxBase)?.SelectionLength ?? 0; } set { if (Inner is TextBoxBase t) t.SelectionLength = value; } }
        public string SelectedText { get { return (Inner as TextBoxBase)?.SelectedText ?? ""; } set { if (Inner is TextBoxBase t) t.SelectedText = value; } }
        public void DeselectAll() { (Inner as TextBoxBase)?.DeselectAll(); }
        public void ScrollToCaret() { (Inner as TextBoxBase)?.ScrollToCaret(); }
        public int MaskBoxSelectionStart { get { return SelectionStart; } }
        protected virtual MaskManager CreateMaskManager(MaskProperties mask) { return null; }
        public virtual bool Multiline { get { return (Inner as TextBoxBase)?.Multiline ?? false; } set { if (Inner is TextBoxBase t) t.Multiline = value; } }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() { Size = new Size(100, 96); }
        protected override Control CreateInnerControl()
        {
            var tb = (TextBox)base.CreateInnerControl();
            tb.Multiline = true; tb.ScrollBars = ScrollBars.Both; tb.AcceptsReturn = true; tb.WordWrap = true;
            return tb;
        }
        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }
        protected override RepositoryItem CreateStockProperties() { return new RepositoryItemMemoEdit(); }
        protected override void UpdateInnerCore()
        {
            base.UpdateInnerCore();
            if (Inner is TextBox tb) { tb.ScrollBars = Properties.ScrollBars; tb.WordWrap = Properties.WordWrap; }
        }
        public TextBox MaskBox { get { return (TextBox)Inner; } }
        public string[] Lines { get { return ((TextBox)Inner).Lines; } set { EditValue = string.Join(Environment.NewLine, value ?? new string[0]); } }
    }

    /// <summary>Text editor with buttons at its side; a click raises ButtonClick.</summary>
    public class ButtonEdit : TextEdit
    {
        private readonly FlowLayoutPanel fButtons;
        public ButtonEdit()
        {
            fButtons = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Margin = Padding.Empty, Padding = Padding.Empty };
            Controls.Add(fButtons);
            if (Inner != null) Inner.BringToFront();
            Properties.Buttons.CollectionChanged += (s, e) => RebuildButtons();
            RebuildButtons();
        }
        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }
        protected override RepositoryItem CreateStockProperties() { return new RepositoryItemButtonEdit(); }
        protected bool ShowsOwnButtons { get; set; } = true;
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;

        protected internal void RebuildButtons()
        {
            if (fButtons == null) return;
            fButtons.Controls.Clear();
            if (!ShowsOwnButtons) return;
            foreach (EditorButton b in Properties.Buttons)
            {
                if (!b.Visible) continue;
                var btn = new Button { Text = b.Image == null ? ButtonText(b) : "", Image = b.Image, Enabled = b.Enabled, Width = b.Width > 0 ? b.Width : 22, Height = 20, Margin = Padding.Empty, Padding = Padding.Empty, Tag = b, FlatStyle = b.Image == null ? FlatStyle.System : FlatStyle.Standard, UseMnemonic = false }; // a System button draws no image
                if (!string.IsNullOrEmpty(b.ToolTip)) SharedToolTip.SetToolTip(btn, b.ToolTip);
                btn.Click += (s, e) => PerformClick(b);
                fButtons.Controls.Add(btn);
            }
        }
        private static string ButtonText(EditorButton b)
        {
            switch (b.Kind)
            {
                case ButtonPredefines.Glyph: return b.Caption ?? "";
                case ButtonPredefines.Ellipsis: return "...";
                case ButtonPredefines.Close: return "×";
                case ButtonPredefines.Delete: return "✕";
                case ButtonPredefines.Plus: return "+";
                case ButtonPredefines.Minus: return "-";
                case ButtonPredefines.OK: return "OK";
                case ButtonPredefines.Clear: return "C";
                case ButtonPredefines.Search: return "?";
                default: return "▾";
            }
        }
        protected override void UpdateInnerCore()
        {
            base.UpdateInnerCore();
            if (Inner is TextBox tb) { tb.Visible = Properties.TextEditStyle != TextEditStyles.HideTextEditor; if (Properties.TextEditStyle == TextEditStyles.DisableTextEditor) tb.ReadOnly = true; }
        }
        protected internal override void OnPropertiesChanged() { base.OnPropertiesChanged(); RebuildButtons(); }
        /// <summary>Raises ButtonPressed and ButtonClick for a button as a click on it does.</summary>
        public void PerformClick(EditorButton button)
        {
            if (button == null || !Enabled) return;
            var e = new ButtonPressedEventArgs(button);
            ButtonPressed?.Invoke(this, e);
            OnClickButton(new Drawing.EditorButtonObjectInfoArgs(button, null));
            ButtonClick?.Invoke(this, e);
            Properties.RaiseButtonClick(this, e);
        }
        protected virtual void OnClickButton(Drawing.EditorButtonObjectInfoArgs buttonInfo) { }
    }

    /// <summary>Base of drop-down editors.</summary>
    public class PopupBaseEdit : ButtonEdit
    {
        public new RepositoryItemPopupBase Properties { get { return (RepositoryItemPopupBase)base.Properties; } }
        protected override RepositoryItem CreateStockProperties() { return new RepositoryItemPopupBase(); }
        public bool IsPopupOpen { get; protected set; }
        public event EventHandler Popup;
        public event CloseUpEventHandler CloseUp;
        public event CancelEventHandler QueryPopUp;
        public event ClosedEventHandler Closed;
        protected void RaisePopup() { IsPopupOpen = true; Popup?.Invoke(this, EventArgs.Empty); }
        protected void RaiseCloseUp() { IsPopupOpen = false; var e = new CloseUpEventArgs(EditValue); CloseUp?.Invoke(this, e); Closed?.Invoke(this, new ClosedEventArgs(PopupCloseMode.Normal)); }
        public override void ShowPopup() { var e = new CancelEventArgs(); QueryPopUp?.Invoke(this, e); if (!e.Cancel) RaisePopup(); }
        public override void ClosePopup() { RaiseCloseUp(); }
    }

    /// <summary>Drop-down list editor over a ComboBox; EditValue is the chosen item (or the typed text).</summary>
    public class ComboBoxEdit : PopupBaseEdit
    {
        public ComboBoxEdit()
        {
            ShowsOwnButtons = false; RebuildButtons();
            Properties.Items.CollectionChanged += (s, e) => RefillItems();
        }
        protected override Control CreateInnerControl()
        {
            var cb = new ComboBox { DropDownStyle = ComboBoxStyle.DropDown, FlatStyle = FlatStyle.Flat };
            cb.SelectedIndexChanged += (s, e) => { if (!fFilling) { fPicking = true; try { SetValueFromInner(ItemValue(cb.SelectedItem is ItemBox b ? b.Item : cb.SelectedItem)); } finally { fPicking = false; } OnSelectedIndexChanged(); } };
            cb.TextChanged += (s, e) => { if (!fFilling && cb.SelectedIndex < 0 && cb.DropDownStyle == ComboBoxStyle.DropDown) SetValueFromInner(cb.Text); };
            cb.DropDown += (s, e) => RaisePopup();
            cb.DropDownClosed += (s, e) => RaiseCloseUp();
            return cb;
        }
        private bool fFilling, fPicking;
        protected ComboBox ComboBox { get { return (ComboBox)Inner; } }
        /// <summary>A value set in code that moves the selection raises SelectedIndexChanged too, as DevExpress does.</summary>
        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            if (!fPicking && IndexOfValue(OldEditValue) != IndexOfValue(EditValue)) OnSelectedIndexChanged();
        }
        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }
        protected override RepositoryItem CreateStockProperties() { return new RepositoryItemComboBox(); }
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;
        protected virtual void OnSelectedIndexChanged() { SelectedIndexChanged?.Invoke(this, EventArgs.Empty); SelectedValueChanged?.Invoke(this, EventArgs.Empty); Properties.RaiseSelectedIndexChanged(this); }
        protected virtual object ItemValue(object item) { return item; }
        protected virtual string ItemText(object item) { return Properties.GetDisplayText(Properties.DisplayFormat, item); }

        /// <summary>Copies Properties.Items into the inner ComboBox.</summary>
        protected internal void RefillItems()
        {
            if (!(Inner is ComboBox cb)) return;
            fFilling = true;
            try
            {
                cb.BeginUpdate();
                cb.Items.Clear();
                foreach (var i in Properties.Items) cb.Items.Add(new ItemBox(i, ItemText(i)));
                cb.EndUpdate();
            }
            finally { fFilling = false; }
            UpdateInner();
        }
        private sealed class ItemBox
        {
            public ItemBox(object item, string text) { Item = item; Text = text; }
            public readonly object Item; public readonly string Text;
            public override string ToString() { return Text; }
        }
        protected override void UpdateInnerCore()
        {
            if (!(Inner is ComboBox cb)) return;
            fFilling = true;
            try
            {
                if (cb.Items.Count != Properties.Items.Count) { cb.Items.Clear(); foreach (var i in Properties.Items) cb.Items.Add(new ItemBox(i, ItemText(i))); }
                cb.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
                cb.Enabled = Enabled && !Properties.ReadOnly;
                int idx = IndexOfValue(EditValue);
                cb.SelectedIndex = idx;
                if (idx < 0 && cb.DropDownStyle == ComboBoxStyle.DropDown) cb.Text = GetDisplayText();
                if (Properties.DropDownRows > 0) cb.MaxDropDownItems = Properties.DropDownRows;
            }
            finally { fFilling = false; }
        }
        protected virtual int IndexOfValue(object value)
        {
            for (int i = 0; i < Properties.Items.Count; i++) if (Equals(ItemValue(Properties.Items[i]), value)) return i;
            return -1;
        }
        public int SelectedIndex
        {
            get { return IndexOfValue(EditValue); }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? ItemValue(Properties.Items[value]) : null; }
        }
        public object SelectedItem
        {
            get { int i = SelectedIndex; return i >= 0 ? Properties.Items[i] : null; }
            set { int i = Properties.Items.IndexOf(value); if (i >= 0) SelectedIndex = i; else EditValue = value; }
        }
    }

    public class MRUEdit : ComboBoxEdit
    {
        public new RepositoryItemMRUEdit Properties { get { return (RepositoryItemMRUEdit)base.Properties; } }
        protected override RepositoryItem CreateStockProperties() { return new RepositoryItemMRUEdit(); }
    }

    /// <summary>Combo of ImageComboBoxItems; EditValue is the Value of the chosen item.</summary>
    public class ImageComboBoxEdit : ComboBoxEdit
    {
        public new RepositoryItemImageComboBox Properties { get { return (RepositoryItemImageComboBox)base.Properties; } }
        protected override RepositoryItem CreateStockProperties() { return new RepositoryItemImageComboBox(); }
        protected override object ItemValue(object item) { return item is ImageComboBoxItem i ? i.Value : item; }
        protected override string ItemText(object item) { return item is ImageComboBoxItem i ? i.Description : Convert.ToString(item); }
        protected override Control CreateInnerControl() { var cb = (ComboBox)base.CreateInnerControl(); cb.DropDownStyle = ComboBoxStyle.DropDownList; return cb; }
        public new ImageComboBoxItem SelectedItem
        {
            get { return base.SelectedItem as ImageComboBoxItem; }
            set { base.SelectedItem = value; }
        }
    }

    public class CheckedComboBoxEdit : PopupBaseEdit
    {
        public new RepositoryItemCheckedComboBoxEdit Properties { get { return (RepositoryItemCheckedComboBoxEdit)base.Properties; } }
        protected override RepositoryItem CreateStockProperties() { return new RepositoryItemCheckedComboBoxEdit(); }
        public void SetEditValue(object value) { EditValue = value; }
        public void RefreshEditValue() { }
    }

    /// <summary>Drop-down editor over a ComboBox bound to Properties.DataSource (ValueMember/DisplayMember).</summary>
    public class LookUpEdit : PopupBaseEdit
    {
        public LookUpEdit() { ShowsOwnButtons = false; RebuildButtons(); }
        protected override Control CreateInnerControl()
        {
            var cb = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            cb.SelectedIndexChanged += (s, e) => { if (!fBinding && cb.SelectedIndex >= 0) SetValueFromInner(string.IsNullOrEmpty(Properties.ValueMember) ? cb.SelectedItem : cb.SelectedValue); };
            return cb;
        }
        private bool fBinding;
        public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)base.Properties; } }
        protected override RepositoryItem CreateStockProperties() { return new RepositoryItemLookUpEdit(); }
        protected override void UpdateInnerCore()
        {
            var cb = (ComboBox)Inner;
            fBinding = true;
            try
            {
                if (!ReferenceEquals(cb.DataSource, Properties.DataSource))
                {
                    cb.DataSource = Properties.DataSource;
                    if (!string.IsNullOrEmpty(Properties.DisplayMember)) cb.DisplayMember = Properties.DisplayMember;
                    if (!string.IsNullOrEmpty(Properties.ValueMember)) cb.ValueMember = Properties.ValueMember;
                }
                if (EditValue == null) cb.SelectedIndex = -1;
                else if (!string.IsNullOrEmpty(Properties.ValueMember)) { try { cb.SelectedValue = EditValue; } catch { } }
                else cb.SelectedItem = EditValue;
            }
            finally { fBinding = false; }
        }
        public object GetSelectedDataRow() { return ((ComboBox)Inner).SelectedItem; }
        public int ItemIndex { get { return ((ComboBox)Inner).SelectedIndex; } set { ((ComboBox)Inner).SelectedIndex = value; } }
    }

    /// <summary>Date editor over a DateTimePicker.</summary>
    public class DateEdit : PopupBaseEdit
    {
        public DateEdit() { ShowsOwnButtons = false; RebuildButtons(); }
        protected override Control CreateInnerControl()
        {
            var p = new DateTimePicker { Format = DateTimePickerFormat.Short, ShowCheckBox = false };
            p.ValueChanged += (s, e) => SetValueFromInner(p.Value);
            return p;
        }
        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }
        protected override RepositoryItem CreateStockProperties() { return new RepositoryItemDateEdit(); }
        protected override void UpdateInnerCore()
        {
            var p = (DateTimePicker)Inner;
            if (Properties.VistaEditTime == DefaultBoolean.True || (Properties.Mask.EditMask ?? "").Contains("H"))
            { p.Format = DateTimePickerFormat.Custom; p.CustomFormat = string.IsNullOrEmpty(Properties.Mask.EditMask) ? "dd.MM.yyyy HH:mm:ss" : Properties.Mask.EditMask; }
            if (EditValue is DateTime d && d >= p.MinDate && d <= p.MaxDate) p.Value = d;
            p.Enabled = Enabled && !Properties.ReadOnly;
        }
        public DateTime DateTime { get { return EditValue is DateTime d ? d : DateTime.MinValue; } set { EditValue = value; } }
    }

    /// <summary>Spin editor base; shows a TextBox.</summary>
    public class BaseSpinEdit : ButtonEdit
    {
        public new RepositoryItemBaseSpinEdit Properties { get { return (RepositoryItemBaseSpinEdit)base.Properties; } }
        protected override RepositoryItem CreateStockProperties() { return new RepositoryItemBaseSpinEdit(); }
        public event SpinEventHandler Spin;
        protected void RaiseSpin(SpinEventArgs e) { Spin?.Invoke(this, e); }
    }

    /// <summary>Number editor over a NumericUpDown.</summary>
    public class SpinEdit : BaseSpinEdit
    {
        /// <summary>Starts at 0; a null given stays null (Value is then 0), as DevExpress keeps it.</summary>
        public SpinEdit() { ShowsOwnButtons = false; RebuildButtons(); fEditValue = 0m; }
        protected override Control CreateInnerControl()
        {
            var n = new NumericUpDown { Minimum = decimal.MinValue, Maximum = decimal.MaxValue }; // left-aligned: Mono draws right-aligned text under the up-down buttons
            n.ValueChanged += (s, e) => SetValueFromInner(n.Value);
            return n;
        }
        public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)base.Properties; } }
        protected override RepositoryItem CreateStockProperties() { return new RepositoryItemSpinEdit(); }
        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                if (value is string s) { decimal d; value = decimal.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out d) ? (object)d : null; }
                else if (value != null && value != DBNull.Value && !(value is decimal)) { try { value = Convert.ToDecimal(value); } catch { } }
                base.EditValue = value;
            }
        }
        public decimal Value { get { return EditValue is decimal d ? d : 0m; } set { EditValue = value; } }
        /// <summary>Takes the number typed in the box before validating: its Value checks typed text, raising ValueChanged.</summary>
        public override bool DoValidate() { _ = ((NumericUpDown)Inner).Value; return base.DoValidate(); }
        protected override void UpdateInnerCore()
        {
            var n = (NumericUpDown)Inner;
            var p = Properties;
            decimal min = p.MinValue, max = p.MaxValue;
            if (min == 0 && max == 0) { min = decimal.MinValue; max = decimal.MaxValue; }
            n.Minimum = min; n.Maximum = max;
            n.Increment = p.Increment;
            n.DecimalPlaces = p.IsFloatValue ? DecimalPlacesOf(p) : 0;
            n.ReadOnly = p.ReadOnly; n.InterceptArrowKeys = !p.ReadOnly;
            var v = Value;
            if (v < n.Minimum) v = n.Minimum; if (v > n.Maximum) v = n.Maximum;
            if (n.Value != v) n.Value = v;
        }
        private static int DecimalPlacesOf(RepositoryItemSpinEdit p)
        {
            var m = p.Mask.EditMask ?? "";
            int dot = m.IndexOf('.');
            if (dot >= 0) return Math.Min(10, m.Length - dot - 1);
            if (m.Length > 1 && (m[0] == 'n' || m[0] == 'N' || m[0] == 'f' || m[0] == 'F')) { int d; if (int.TryParse(m.Substring(1), out d)) return d; }
            return 2;
        }
    }

    /// <summary>Time editor; shows a TextBox and parses what is typed.</summary>
    public class TimeEdit : BaseSpinEdit
    {
        public TimeEdit() { ShowsOwnButtons = false; RebuildButtons(); }
        public new RepositoryItemTimeEdit Properties { get { return (RepositoryItemTimeEdit)base.Properties; } }
        protected override RepositoryItem CreateStockProperties() { return new RepositoryItemTimeEdit(); }
        public DateTime Time { get { return EditValue is DateTime d ? d : DateTime.MinValue; } set { EditValue = value; } }
    }

    /// <summary>Check box editor over a CheckBox; EditValue is Properties.ValueChecked/ValueUnchecked.</summary>
    public class CheckEdit : BaseEdit
    {
        public CheckEdit() { Size = new Size(75, 19); base.EditValue = false; }
        protected override Control CreateInnerControl()
        {
            var c = new CheckBox { AutoSize = false, UseVisualStyleBackColor = true };
            c.CheckStateChanged += (s, e) =>
            {
                var p = Properties;
                var v = c.CheckState == CheckState.Checked ? p.ValueChecked : c.CheckState == CheckState.Unchecked ? p.ValueUnchecked : p.ValueGrayed;
                SetValueFromInner(EditValue != null ? To(v, EditValue.GetType()) : v);
            };
            return c;
        }
        public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }
        protected override RepositoryItem CreateStockProperties() { return new RepositoryItemCheckEdit(); }
        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;
        public event CancelEventHandler QueryCheckStateByValue;
        protected override void OnEditValueChanged() { base.OnEditValueChanged(); CheckedChanged?.Invoke(this, EventArgs.Empty); CheckStateChanged?.Invoke(this, EventArgs.Empty); Properties.RaiseCheckedChanged(this); }
        public bool Checked { get { return CheckState == CheckState.Checked; } set { EditValue = value ? Properties.ValueChecked : Properties.ValueUnchecked; } }
        public CheckState CheckState
        {
            get
            {
                var p = Properties;
                if (Same(EditValue, p.ValueChecked)) return CheckState.Checked;
                if (Same(EditValue, p.ValueUnchecked)) return CheckState.Unchecked;
                return p.AllowGrayed ? CheckState.Indeterminate : CheckState.Unchecked;
            }
            set { EditValue = value == CheckState.Checked ? Properties.ValueChecked : value == CheckState.Unchecked ? Properties.ValueUnchecked : Properties.ValueGrayed; }
        }
        protected override void UpdateInnerCore()
        {
            var c = (CheckBox)Inner;
            c.Text = Properties.AllowHtmlString ? System.Text.RegularExpressions.Regex.Replace(Properties.Caption ?? "", "<[^<>]*>", "") : Properties.Caption ?? "";
            c.ThreeState = Properties.AllowGrayed;
            c.AutoCheck = !Properties.ReadOnly;
            c.CheckState = CheckState;
            if (Properties.Appearance.Options.UseBackColor) SetBack(c, Properties.Appearance.BackColor);
        }
        public override string Text { get { return Properties.Caption ?? ""; } set { Properties.Caption = value; UpdateInner(); } }
        public void Toggle() { Checked = !Checked; }
        // A value of another type than the state values (an RC5 check box holds 0/1 as an int) is
        // compared in their type and a click writes it back in its own type.
        static bool Same(object value, object state) { return Equals(value, state) || state != null && Equals(To(value, state.GetType()), state); }
        static object To(object v, Type t) { if (v == null || t.IsInstanceOfType(v) || !(v is IConvertible)) return v; try { return Convert.ChangeType(v, t); } catch (Exception) { return v; } }
    }

    /// <summary>Picture editor over a PictureBox.</summary>
    public class PictureEdit : BaseEdit
    {
        protected override Control CreateInnerControl() { return new PictureBox { SizeMode = PictureBoxSizeMode.Zoom }; }
        public new RepositoryItemPictureEdit Properties { get { return (RepositoryItemPictureEdit)base.Properties; } }
        protected override RepositoryItem CreateStockProperties() { return new RepositoryItemPictureEdit(); }
        public Image Image { get { return EditValue as Image; } set { EditValue = value; } }
        protected override void UpdateInnerCore()
        {
            var pb = (PictureBox)Inner;
            pb.Image = EditValue as Image ?? (EditValue is byte[] b && b.Length > 0 ? Image.FromStream(new System.IO.MemoryStream(b)) : null);
            pb.SizeMode = Properties.SizeMode == PictureSizeMode.Clip ? PictureBoxSizeMode.Normal : Properties.SizeMode == PictureSizeMode.Stretch ? PictureBoxSizeMode.StretchImage : Properties.SizeMode == PictureSizeMode.Zoom || Properties.SizeMode == PictureSizeMode.Squeeze ? PictureBoxSizeMode.Zoom : PictureBoxSizeMode.CenterImage;
            if (Properties.Appearance.Options.UseBackColor) SetBack(pb, Properties.Appearance.BackColor);
        }
    }

    /// <summary>Link editor over a LinkLabel; a click raises OpenLink.</summary>
    public class HyperLinkEdit : ButtonEdit
    {
        protected override Control CreateInnerControl()
        {
            var l = new LinkLabel { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft };
            l.LinkClicked += (s, e) => ShowBrowser();
            return l;
        }
        public new RepositoryItemHyperLinkEdit Properties { get { return (RepositoryItemHyperLinkEdit)base.Properties; } }
        protected override RepositoryItem CreateStockProperties() { return new RepositoryItemHyperLinkEdit(); }
        public event OpenLinkEventHandler OpenLink;
        public void ShowBrowser()
        {
            var e = new OpenLinkEventArgs(EditValue);
            OpenLink?.Invoke(this, e);
            Properties.RaiseOpenLink(this, e);
        }
        protected override void UpdateInnerCore()
        {
            var l = (LinkLabel)Inner;
            l.Text = !string.IsNullOrEmpty(Properties.Caption) ? Properties.Caption : GetDisplayText();
            l.Image = Properties.Image;
            if (l.Image != null) { l.ImageAlign = ContentAlignment.MiddleLeft; l.Padding = new Padding(l.Image.Width + 2, 0, 0, 0); }
        }
    }

    /// <summary>Progress bar over a ProgressBar.</summary>
    public class BaseProgressBarControl : BaseEdit
    {
        protected override Control CreateInnerControl() { return new ProgressBar { Minimum = 0, Maximum = 100 }; }
    }
    public class ProgressBarControl : BaseProgressBarControl
    {
        public new RepositoryItemProgressBar Properties { get { return (RepositoryItemProgressBar)base.Properties; } }
        protected override RepositoryItem CreateStockProperties() { return new RepositoryItemProgressBar(); }
        public int Position { get { return EditValue == null ? 0 : Convert.ToInt32(EditValue); } set { EditValue = value; } }
        public void PerformStep() { Position = Math.Min(Properties.Maximum, Position + Properties.Step); }
        public void Increment(int value) { Position = Math.Max(Properties.Minimum, Math.Min(Properties.Maximum, Position + value)); }
        public void Decrement(int value) { Increment(-value); }
        protected override void UpdateInnerCore()
        {
            var pb = (ProgressBar)Inner;
            pb.Minimum = Math.Min(Properties.Minimum, Properties.Maximum); pb.Maximum = Math.Max(Properties.Minimum, Properties.Maximum);
            int v = 0; try { v = EditValue == null ? 0 : Convert.ToInt32(EditValue); } catch { }
            pb.Value = Math.Max(pb.Minimum, Math.Min(pb.Maximum, v));
        }
    }
    public class MarqueeProgressBarControl : BaseProgressBarControl
    {
        public MarqueeProgressBarControl() { ((ProgressBar)Inner).Style = ProgressBarStyle.Marquee; }
        public new RepositoryItemMarqueeProgressBar Properties { get { return (RepositoryItemMarqueeProgressBar)base.Properties; } }
        protected override RepositoryItem CreateStockProperties() { return new RepositoryItemMarqueeProgressBar(); }
        protected override void UpdateInnerCore() { var pb = (ProgressBar)Inner; pb.MarqueeAnimationSpeed = Properties.Stopped ? 0 : Properties.MarqueeAnimationSpeed; }
    }

    /// <summary>Radio buttons from Properties.Items; EditValue is the Value of the chosen item.</summary>
    public class RadioGroup : BaseEdit
    {
        public RadioGroup() { Properties.Items.CollectionChanged += (s, e) => Rebuild(); }
        protected override Control CreateInnerControl() { return new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = true }; }
        public new RepositoryItemRadioGroup Properties { get { return (RepositoryItemRadioGroup)base.Properties; } }
        protected override RepositoryItem CreateStockProperties() { return new RepositoryItemRadioGroup(); }
        public event EventHandler SelectedIndexChanged;
        private bool fRebuilding;
        private void Rebuild()
        {
            var p = (FlowLayoutPanel)Inner;
            fRebuilding = true;
            p.Controls.Clear();
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                var item = Properties.Items[i];
                var rb = new RadioButton { Text = item.Description, AutoSize = true, Tag = item, Enabled = item.Enabled };
                rb.CheckedChanged += (s, e) => { if (!fRebuilding && rb.Checked) SetValueFromInner(((RadioGroupItem)rb.Tag).Value); };
                p.Controls.Add(rb);
            }
            fRebuilding = false;
            UpdateInner();
        }
        protected override void UpdateInnerCore()
        {
            var p = (FlowLayoutPanel)Inner;
            if (p.Controls.Count != Properties.Items.Count) { Rebuild(); return; }
            fRebuilding = true;
            foreach (RadioButton rb in p.Controls) rb.Checked = Equals(((RadioGroupItem)rb.Tag).Value, EditValue);
            fRebuilding = false;
        }
        protected override void OnEditValueChanged() { base.OnEditValueChanged(); SelectedIndexChanged?.Invoke(this, EventArgs.Empty); }
        public int SelectedIndex
        {
            get { for (int i = 0; i < Properties.Items.Count; i++) if (Equals(Properties.Items[i].Value, EditValue)) return i; return -1; }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null; }
        }
    }

    /// <summary>Colour editor; a button opens a ColorDialog.</summary>
    public class ColorEdit : PopupBaseEdit
    {
        public ColorEdit() { ShowsOwnButtons = false; RebuildButtons(); }
        protected override Control CreateInnerControl()
        {
            var b = new Button { FlatStyle = FlatStyle.Flat };
            b.Click += (s, e) => { using (var d = new ColorDialog { Color = Color }) if (d.ShowDialog() == DialogResult.OK) SetValueFromInner(d.Color); };
            return b;
        }
        public new RepositoryItemColorEdit Properties { get { return (RepositoryItemColorEdit)base.Properties; } }
        protected override RepositoryItem CreateStockProperties() { return new RepositoryItemColorEdit(); }
        public Color Color { get { return EditValue is Color c ? c : Color.Empty; } set { EditValue = value; } }
        protected override void UpdateInnerCore() { Inner.BackColor = Color.IsEmpty ? SystemColors.Control : Color; Inner.Text = Color.IsEmpty ? "" : Color.Name; }
    }

    public class TrackBarControl : BaseEdit
    {
        protected override Control CreateInnerControl() { var t = new TrackBar(); t.ValueChanged += (s, e) => SetValueFromInner(t.Value); return t; }
        public new RepositoryItemTrackBar Properties { get { return (RepositoryItemTrackBar)base.Properties; } }
        protected override RepositoryItem CreateStockProperties() { return new RepositoryItemTrackBar(); }
        public int Value { get { return EditValue == null ? 0 : Convert.ToInt32(EditValue); } set { EditValue = value; } }
        protected override void UpdateInnerCore() { var t = (TrackBar)Inner; t.Minimum = Properties.Minimum; t.Maximum = Math.Max(Properties.Minimum, Properties.Maximum); t.Value = Math.Max(t.Minimum, Math.Min(t.Maximum, Value)); }
    }

    /// <summary>Multi-line text with a drop-down; shown as a multi-line TextBox.</summary>
    public class MemoExEdit : PopupBaseEdit
    {
        public MemoExEdit() { ShowsOwnButtons = false; RebuildButtons(); }
        protected override Control CreateInnerControl()
        {
            var tb = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
            tb.TextChanged += (s, e) => { SetValueFromInner(tb.Text); OnTextChanged(e); };
            return tb;
        }
        public new RepositoryItemMemoExEdit Properties { get { return (RepositoryItemMemoExEdit)base.Properties; } }
        protected override RepositoryItem CreateStockProperties() { return new RepositoryItemMemoExEdit(); }
    }

    /// <summary>Label over a Windows Forms Label; Appearance sets its font and colours.</summary>
    public class LabelControl : Label, DevExpress.Utils.Controls.IXtraResizableControl
    {
        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed += (s, e) => ApplyAppearance();
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();
        public AppearanceObject AppearancePressed { get; } = new AppearanceObject();
        private void ApplyAppearance()
        {
            if (Appearance.Options.UseFont) base.Font = Appearance.Font;
            if (Appearance.Options.UseForeColor) ForeColor = Appearance.ForeColor;
            if (Appearance.Options.UseBackColor) BaseEdit.SetBack(this, Appearance.BackColor);
            if (Appearance.Image != null) Image = Appearance.Image;
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            ApplyAppearance();
            var h = Appearance.TextOptions.HAlignment; var v = Appearance.TextOptions.VAlignment;
            if (Appearance.Options.UseTextOptions)
                TextAlign = (ContentAlignment)((v == VertAlignment.Bottom ? 256 : v == VertAlignment.Top ? 1 : 16) * (h == HorzAlignment.Far ? 4 : h == HorzAlignment.Center ? 2 : 1));
            if (!AllowHtmlString) base.OnPaint(e); // HTML-style markup (<b>, <color=..>, <br>) is drawn as its plain text
            else TextRenderer.DrawText(e.Graphics, System.Text.RegularExpressions.Regex.Replace(System.Text.RegularExpressions.Regex.Replace(Text ?? "", "<br/?>", "\n"), "<[^<>]*>", ""), Font, ClientRectangle, ForeColor, TextFormatFlags.WordBreak);
            if (LineVisible && string.IsNullOrEmpty(Text))
                e.Graphics.DrawLine(SystemPens.ControlDark, 0, Height / 2, Width, Height / 2);
        }
        public bool AllowHtmlString { get; set; }
        private LabelAutoSizeMode fAutoSizeMode = LabelAutoSizeMode.Default;
        public new LabelAutoSizeMode AutoSizeMode { get { return fAutoSizeMode; } set { fAutoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; FitHeight(); } }
        /// <summary>Vertical: the label's height follows its text wrapped at its width (a layout item takes it as the minimum height).</summary>
        private int fTextHeight;
        private void FitHeight()
        {
            if (fAutoSizeMode != LabelAutoSizeMode.Vertical) return;
            var text = AllowHtmlString ? System.Text.RegularExpressions.Regex.Replace(System.Text.RegularExpressions.Regex.Replace(Text ?? "", "<br/?>", "\n"), "<[^<>]*>", "") : Text;
            int h = TextRenderer.MeasureText(text, Font, new Size(Math.Max(1, Width - Padding.Horizontal), 0), TextFormatFlags.WordBreak).Height + Padding.Vertical;
            if (h == fTextHeight) return;
            fTextHeight = h;
            Height = h;
            Changed?.Invoke(this, EventArgs.Empty);
        }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); FitHeight(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); FitHeight(); }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); FitHeight(); }
        public event EventHandler Changed;
        bool DevExpress.Utils.Controls.IXtraResizableControl.IsCaptionVisible { get { return false; } }
        Size DevExpress.Utils.Controls.IXtraResizableControl.MinSize { get { return new Size(0, fAutoSizeMode == LabelAutoSizeMode.Vertical ? fTextHeight : 0); } }
        Size DevExpress.Utils.Controls.IXtraResizableControl.MaxSize { get { return Size.Empty; } }
        public ImageAlignToText ImageAlignToText { get; set; }
        public LineLocation LineLocation { get; set; }
        public LabelLineOrientation LineOrientation { get; set; }
        public bool LineVisible { get; set; }
        public LineStyle LineStyle { get; set; }
        public IStyleController StyleController { get; set; }
        public string ToolTip { get { return BaseControl.SharedToolTip.GetToolTip(this); } set { BaseControl.SharedToolTip.SetToolTip(this, value); } }
        public SuperToolTip SuperTip { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
        public bool ShowLineShadow { get; set; }
    }
    public enum LineStyle { Solid, Dash, Dot }

    /// <summary>Push button over a Windows Forms Button.</summary>
    public class SimpleButton : Button, ISupportInitialize
    {
        public SimpleButton() { UseVisualStyleBackColor = true; Appearance.Changed += (s, e) => ApplyAppearance(); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();
        public AppearanceObject AppearancePressed { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        private void ApplyAppearance()
        {
            if (Appearance.Options.UseFont) Font = Appearance.Font;
            if (Appearance.Options.UseForeColor) ForeColor = Appearance.ForeColor;
            if (Appearance.Options.UseBackColor) BaseEdit.SetBack(this, Appearance.BackColor);
            else if (Appearance.BackColor.IsEmpty) ResetBackColor(); // Color.Empty gives the default look back
        }
        public bool AllowFocus { get { return GetStyle(ControlStyles.Selectable); } set { SetStyle(ControlStyles.Selectable, value); TabStop = value && TabStop; } }
        private ImageLocation fImageLocation;
        public ImageLocation ImageLocation
        {
            get { return fImageLocation; }
            set
            {
                fImageLocation = value;
                switch (value)
                {
                    case ImageLocation.MiddleLeft: ImageAlign = ContentAlignment.MiddleLeft; TextImageRelation = TextImageRelation.ImageBeforeText; break;
                    case ImageLocation.MiddleRight: ImageAlign = ContentAlignment.MiddleRight; TextImageRelation = TextImageRelation.TextBeforeImage; break;
                    case ImageLocation.TopCenter: ImageAlign = ContentAlignment.TopCenter; TextImageRelation = TextImageRelation.ImageAboveText; break;
                    default: ImageAlign = ContentAlignment.MiddleCenter; break;
                }
            }
        }
        public new object ImageList { get { return base.ImageList; } set { base.ImageList = value is ImageCollection ic ? ic.ImageList : value as ImageList; if (base.ImageList != null && ImageIndex >= base.ImageList.Images.Count) ImageIndex = base.ImageList.Images.Count - 1; } } // an index past the list shows its last image or none, as .NET does (Mono throws when painting)
        /// <summary>With MiddleCenter and an image DevExpress shows the image alone: the text Mono drew is covered.
        /// A button without an image shows its text on one line, trimmed to its width, as DevExpress draws it, where Mono drops a line that does not fit.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var image = Image;
            if (image == null && base.ImageList == null && Text.Length > 0 && (TextRenderer.MeasureText(Text, Font).Height > Height - 8 || TextRenderer.MeasureText(Text, Font).Width > Width - 8))
            {
                var r = Rectangle.Inflate(ClientRectangle, -3, -3);
                using (var b = new SolidBrush(BackColor)) e.Graphics.FillRectangle(b, r);
                var a = TextAlign;
                var f = TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.VerticalCenter
                    | (((int)a & 546) != 0 ? TextFormatFlags.HorizontalCenter : ((int)a & 1092) != 0 ? TextFormatFlags.Right : TextFormatFlags.Left);
                TextRenderer.DrawText(e.Graphics, Text, Font, r, Enabled ? ForeColor : SystemColors.GrayText, f);
                return;
            }
            if (fImageLocation != ImageLocation.MiddleCenter || image == null || Text.Length == 0)
                return;
            using (var b = new SolidBrush(BackColor))
                e.Graphics.FillRectangle(b, Rectangle.Inflate(ClientRectangle, -3, -3));
            if (Enabled)
                e.Graphics.DrawImage(image, (Width - image.Width) / 2, (Height - image.Height) / 2);
            else
                ControlPaint.DrawImageDisabled(e.Graphics, image, (Width - image.Width) / 2, (Height - image.Height) / 2, BackColor);
        }
        public IStyleController StyleController { get; set; }
        public string ToolTip { get { return BaseControl.SharedToolTip.GetToolTip(this); } set { BaseControl.SharedToolTip.SetToolTip(this, value); } }
        public string ToolTipTitle { get; set; }
        public ToolTipIconType ToolTipIconType { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
        public DevExpress.XtraEditors.Controls.BorderStyles ButtonStyle { get; set; }
        public bool AllowHtmlDraw { get; set; }
        public bool AutoWidthInLayoutControl { get; set; }
        public Size CalcBestSize() { return GetPreferredSize(Size.Empty); }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class CheckedChangingEventArgs : CancelEventArgs
    {
        public CheckedChangingEventArgs(bool oldValue, bool newValue) { OldValue = oldValue; NewValue = newValue; }
        public bool OldValue { get; private set; }
        public bool NewValue { get; private set; }
    }
    public delegate void CheckedChangingEventHandler(object sender, CheckedChangingEventArgs e);

    /// <summary>Toggle button: a SimpleButton that keeps a Checked state; CheckedChanging may cancel a change.</summary>
    public class CheckButton : SimpleButton
    {
        private bool fChecked;
        public bool Checked
        {
            get { return fChecked; }
            set
            {
                if (fChecked == value) return;
                var e = new CheckedChangingEventArgs(fChecked, value);
                CheckedChanging?.Invoke(this, e);
                if (e.Cancel) return;
                fChecked = value; FlatStyle = value ? FlatStyle.Flat : FlatStyle.Standard;
                CheckedChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public event CheckedChangingEventHandler CheckedChanging;
        public int GroupIndex { get; set; }
        public bool AllowAllUnchecked { get; set; }
        public event EventHandler CheckedChanged;
        protected override void OnClick(EventArgs e) { Checked = !Checked; base.OnClick(e); }
    }

    public class DropDownButton : SimpleButton
    {
        public object DropDownControl { get; set; }
        public bool ActAsDropDown { get; set; }
        public event EventHandler ArrowButtonClick;
    }

    /// <summary>Check list over a CheckedListBox with DevExpress-style items.</summary>
    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        private readonly CheckedListBoxItemCollection fItems;
        private bool fSync;
        public CheckedListBoxControl()
        {
            fItems = new CheckedListBoxItemCollection();
            fItems.CollectionChanged += (s, e) => Refill();
            base.ItemCheck += (s, e) =>
            {
                if (fSync) return;
                if (e.Index >= 0 && e.Index < fItems.Count) fItems[e.Index].CheckState = e.NewValue;
                ItemCheck?.Invoke(this, new DevExpress.XtraEditors.Controls.ItemCheckEventArgs(e.Index, e.NewValue));
            };
        }
        private void Refill()
        {
            if (fItems.UpdateCount > 0) return;
            fSync = true;
            BeginUpdate();
            base.Items.Clear();
            foreach (var i in fItems) base.Items.Add(i, i.CheckState);
            EndUpdate();
            fSync = false;
        }
        public new CheckedListBoxItemCollection Items { get { return fItems; } }
        public new event DevExpress.XtraEditors.Controls.ItemCheckEventHandler ItemCheck;
        public IStyleController StyleController { get; set; }
        public new void SetItemChecked(int index, bool value) { if (index >= 0 && index < fItems.Count) { fItems[index].CheckState = value ? CheckState.Checked : CheckState.Unchecked; fSync = true; base.SetItemChecked(index, value); fSync = false; } }
        public new bool GetItemChecked(int index) { return index >= 0 && index < fItems.Count && fItems[index].CheckState == CheckState.Checked; }
        public new CheckState GetItemCheckState(int index) { return index >= 0 && index < fItems.Count ? fItems[index].CheckState : CheckState.Unchecked; }
        public object GetItemValue(int index) { return fItems[index].Value; }
        public string GetItemText(int index) { return fItems[index].ToString(); }
        public void CheckAll() { for (int i = 0; i < fItems.Count; i++) SetItemChecked(i, true); }
        public void UnCheckAll() { for (int i = 0; i < fItems.Count; i++) SetItemChecked(i, false); }
        public List<object> CheckedItemsValues { get { var l = new List<object>(); foreach (var i in fItems) if (i.CheckState == CheckState.Checked) l.Add(i.Value); return l; } }
        public new List<CheckedListBoxItem> CheckedItems { get { var l = new List<CheckedListBoxItem>(); foreach (var i in fItems) if (i.CheckState == CheckState.Checked) l.Add(i); return l; } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public IStyleController StyleController { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Panel with a border.</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public new BorderStyles BorderStyle { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool ShowCaption { get; set; } = true;
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A scrolling panel.</summary>
    public class XtraScrollableControl : Panel
    {
        public XtraScrollableControl() { AutoScroll = true; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
    }

    /// <summary>A panel of a SplitContainerControl.</summary>
    public class SplitGroupPanel : Panel
    {
        public bool ShowCaption { get; set; }
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
    }

    /// <summary>Two panels with a splitter, over a SplitContainer.</summary>
    public class SplitContainerControl : Control, ISupportInitialize
    {
        private readonly SplitContainer fSplit = new SplitContainer { Dock = DockStyle.Fill };
        public SplitContainerControl()
        {
            Panel1 = new SplitGroupPanel { Dock = DockStyle.Fill };
            Panel2 = new SplitGroupPanel { Dock = DockStyle.Fill };
            fSplit.Panel1.Controls.Add(Panel1);
            fSplit.Panel2.Controls.Add(Panel2);
            Controls.Add(fSplit);
            fSplit.SplitterMoved += (s, e) => SplitterPositionChanged?.Invoke(this, EventArgs.Empty);
        }
        public SplitGroupPanel Panel1 { get; private set; }
        public SplitGroupPanel Panel2 { get; private set; }
        public bool Horizontal { get { return fSplit.Orientation == Orientation.Vertical; } set { fSplit.Orientation = value ? Orientation.Vertical : Orientation.Horizontal; } }
        public int SplitterPosition { get { return fSplit.SplitterDistance; } set { try { if (value > 0) fSplit.SplitterDistance = value; } catch (Exception) { } } }
        public SplitPanelVisibility PanelVisibility
        {
            get { return fSplit.Panel1Collapsed ? SplitPanelVisibility.Panel2 : fSplit.Panel2Collapsed ? SplitPanelVisibility.Panel1 : SplitPanelVisibility.Both; }
            set { fSplit.Panel1Collapsed = value == SplitPanelVisibility.Panel2; fSplit.Panel2Collapsed = value == SplitPanelVisibility.Panel1; }
        }
        public SplitFixedPanel FixedPanel { get { return (SplitFixedPanel)(int)fSplit.FixedPanel; } set { fSplit.FixedPanel = (FixedPanel)(int)value; } }
        public bool Collapsed { get { return fSplit.Panel1Collapsed; } set { fSplit.Panel1Collapsed = value; } }
        public bool IsSplitterFixed { get { return fSplit.IsSplitterFixed; } set { fSplit.IsSplitterFixed = value; } }
        public event EventHandler SplitterPositionChanged;
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Form base.</summary>
    public class XtraForm : Form
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        protected virtual bool AllowSkinForEmptyText { get { return false; } }
        public bool AllowFormSkin { get; set; }
        public Size MinimumClientSize { get; set; }
    }

    public class XtraUserControl : UserControl
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    /// <summary>What XtraMessageBox shows.</summary>
    public class XtraMessageBoxArgs
    {
        public XtraMessageBoxArgs() { }
        public XtraMessageBoxArgs(UserLookAndFeel lookAndFeel, IWin32Window owner, string text, string caption, DialogResult[] buttons, Icon icon, int defaultButtonIndex)
        { LookAndFeel = lookAndFeel; Owner = owner; Text = text; Caption = caption; Buttons = buttons; Icon = icon; DefaultButtonIndex = defaultButtonIndex; }
        public UserLookAndFeel LookAndFeel { get; set; }
        public IWin32Window Owner { get; set; }
        public string Text { get; set; }
        public string Caption { get; set; }
        public DialogResult[] Buttons { get; set; }
        public Icon Icon { get; set; }
        public int DefaultButtonIndex { get; set; }
        public bool AllowHtmlText { get; set; }
        public UserLookAndFeel GetLookAndFeel() { return LookAndFeel; }
    }

    /// <summary>Message box; hands on to MessageBox.</summary>
    public static class XtraMessageBox
    {
        public static bool AllowCustomLookAndFeel { get; set; }
        public static DefaultBoolean AllowHtmlText { get; set; }
        public static DialogResult Show(string text) { return MessageBox.Show(text); }
        public static DialogResult Show(string text, string caption) { return MessageBox.Show(text, caption); }
        public static DialogResult Show(IWin32Window owner, string text) { return MessageBox.Show(owner, text); }
        public static DialogResult Show(IWin32Window owner, string text, string caption) { return MessageBox.Show(owner, text, caption); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(text, caption, buttons); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(owner, text, caption, buttons); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(text, caption, buttons, icon); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(owner, text, caption, buttons, icon); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton def) { return MessageBox.Show(text, caption, buttons, icon, def); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton def) { return MessageBox.Show(owner, text, caption, buttons, icon, def); }
        public static DialogResult Show(UserLookAndFeel lf, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(text, caption, buttons, icon); }
        public static DialogResult Show(UserLookAndFeel lf, IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(owner, text, caption, buttons, icon); }
        public static DialogResult Show(XtraMessageBoxArgs args) { return MessageBox.Show(args.Owner, args.Text, args.Caption); }
    }
}

namespace DevExpress.XtraEditors.Container
{
    /// <summary>Base of the controls that host in-place editors (grid, tree list).</summary>
    public class EditorContainer : UserControl, ISupportInitialize
    {
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Default, Information, Warning, Critical, User1, User2, User3, User4, User5, User6, User7, User8, User9 }

    /// <summary>Error marks beside controls; over a Windows Forms ErrorProvider.</summary>
    public class DXErrorProvider : Component, ISupportInitialize
    {
        private readonly ErrorProvider fProvider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
        private readonly Dictionary<Control, string> fErrors = new Dictionary<Control, string>();
        public DXErrorProvider() { }
        public DXErrorProvider(IContainer container) { container?.Add(this); }
        public ContainerControl ContainerControl { get { return fProvider.ContainerControl; } set { fProvider.ContainerControl = value; } }
        public void SetError(Control control, string text) { SetError(control, text, ErrorType.Default); }
        public void SetError(Control control, string text, ErrorType type)
        {
            if (control == null) return;
            fProvider.SetError(control, text ?? "");
            if (string.IsNullOrEmpty(text)) fErrors.Remove(control); else fErrors[control] = text;
        }
        public string GetError(Control control) { return control != null && fErrors.TryGetValue(control, out var s) ? s : ""; }
        public ErrorType GetErrorType(Control control) { return fErrors.ContainsKey(control) ? ErrorType.Default : ErrorType.None; }
        public void ClearErrors() { foreach (var c in new List<Control>(fErrors.Keys)) fProvider.SetError(c, ""); fErrors.Clear(); }
        public bool HasErrors { get { return fErrors.Count > 0; } }
        public bool HasErrorsOfType(ErrorType type) { return fErrors.Count > 0 && type != ErrorType.None; }
        public void SetErrorType(Control control, ErrorType type) { if (type == ErrorType.None && control != null) SetError(control, null); }
        public Control[] GetControlsWithError() { return new List<Control>(fErrors.Keys).ToArray(); }
        public void SetIconAlignment(Control c, ErrorIconAlignment a) { fProvider.SetIconAlignment(c, a); }
        public void BeginInit() { }
        public void EndInit() { }
        protected override void Dispose(bool disposing) { if (disposing) fProvider.Dispose(); base.Dispose(disposing); }
    }
}
