// Stand-in for DevExpress.XtraEditors.Controls, .Repository, .Registrator, .ViewInfo, .Drawing and
// .Mask: editor settings (repository items), editor buttons and items, event arguments, the editor
// registry and hollow view-info/painter/mask classes that 022 subclasses. Own code from the callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Registrator;

namespace DevExpress.XtraEditors.Controls
{
    public delegate void BeforeShowMenuEventHandler(object sender, BeforeShowMenuEventArgs e);
    public class BeforeShowMenuEventArgs : EventArgs
    {
        public BeforeShowMenuEventArgs(DevExpress.Utils.Menu.DXPopupMenu menu) { Menu = menu; }
        public DevExpress.Utils.Menu.DXPopupMenu Menu { get; private set; }
        public bool RestoreMenu { get; set; }
        public Point Location { get; set; }
    }
    public enum ButtonPredefines { Glyph, Ellipsis, Down, Up, Left, Right, Combo, SpinUp, SpinDown, SpinLeft, SpinRight, Minus, Plus, Redo, Undo, Delete, OK, Close, Clear, DropDown, Search, Separator }
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum CheckStyles { Standard, Radio, UserDefined, Style1, Style2, Style3, Style4, Style5, Style6, Style7, Style8, Style9, Style10, Style11, Style12, Style13, Style14, Style15, Style16 }
    public enum StyleIndeterminate { Grayed, Unchecked, Inactive }
    public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze, StretchHorizontal, StretchVertical }
    public enum ProgressViewStyle { Broken, Solid }
    public enum ShowDropDown { SingleClick, DoubleClick, Never }
    public enum EditValueChangedFiringMode { Default, Buffered }
    public enum FilterButtonShowMode { Default, SmartTag, Button }
    public enum PopupCloseMode { Normal, Cancel, Immediate, ButtonClick, CloseUpKey }
    public enum TextEditAutoCompleteMode { None, Default }

    /// <summary>A button of a ButtonEdit.</summary>
    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public EditorButton(ButtonPredefines kind, Image image, SuperToolTip superTip) { Kind = kind; Image = image; SuperTip = superTip; }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation imageLocation, Image image, KeyShortcut shortcut, string toolTip)
            : this(kind, caption, width, enabled, visible, isLeft, imageLocation, image) { Shortcut = shortcut; ToolTip = toolTip; }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation imageLocation, Image image, KeyShortcut shortcut, SerializableAppearanceObject appearance)
            : this(kind, caption, width, enabled, visible, isLeft, imageLocation, image) { Shortcut = shortcut; }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation imageLocation, Image image)
        { Kind = kind; Caption = caption; Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft; ImageLocation = imageLocation; Image = image; }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation imageLocation, Image image, KeyShortcut shortcut, SerializableAppearanceObject appearance, string toolTip, object tag, SuperToolTip superTip, bool enableImageTransparency)
            : this(kind, caption, width, enabled, visible, isLeft, imageLocation, image) { Shortcut = shortcut; ToolTip = toolTip; Tag = tag; SuperTip = superTip; }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation imageLocation, Image image, KeyShortcut shortcut, SerializableAppearanceObject appearance, string toolTip)
            : this(kind, caption, width, enabled, visible, isLeft, imageLocation, image) { Shortcut = shortcut; ToolTip = toolTip; }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; } = -1;
        public bool Enabled { get; set; } = true;
        private bool fVisible = true;
        /// <summary>A button hidden or shown leaves or joins its editor at once, as DevExpress does.</summary>
        public bool Visible { get { return fVisible; } set { fVisible = value; Collection?.Changed(); } }
        public bool IsLeft { get; set; }
        public ImageLocation ImageLocation { get; set; }
        public Image Image { get; set; }
        public KeyShortcut Shortcut { get; set; }
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool IsDefaultButton { get; set; }
        public int Index { get { return Collection != null ? Collection.IndexOf(this) : -1; } }
        public EditorButtonCollection Collection { get; internal set; }
    }

    /// <summary>A list that tells when it changes.</summary>
    public class NotifyList<T> : IList<T>, IList
    {
        protected readonly List<T> Inner = new List<T>();
        public event EventHandler CollectionChanged;
        internal int UpdateCount;
        protected virtual void OnChanged() { if (UpdateCount == 0) CollectionChanged?.Invoke(this, EventArgs.Empty); }
        protected virtual void OnInsert(T item) { }
        public void BeginUpdate() { UpdateCount++; }
        public void EndUpdate() { if (UpdateCount > 0) UpdateCount--; OnChanged(); }
        public T this[int index] { get { return Inner[index]; } set { Inner[index] = value; OnChanged(); } }
        object IList.this[int index] { get { return Inner[index]; } set { this[index] = (T)value; } }
        public int Count { get { return Inner.Count; } }
        public bool IsReadOnly { get { return false; } }
        bool IList.IsFixedSize { get { return false; } }
        object ICollection.SyncRoot { get { return this; } }
        bool ICollection.IsSynchronized { get { return false; } }
        public virtual int Add(T item) { OnInsert(item); Inner.Add(item); OnChanged(); return Inner.Count - 1; }
        void ICollection<T>.Add(T item) { Add(item); }
        int IList.Add(object value) { return Add((T)value); }
        public void AddRange(T[] items) { foreach (var i in items) { OnInsert(i); Inner.Add(i); } OnChanged(); }
        public void AddRange(IEnumerable<T> items) { foreach (var i in items) { OnInsert(i); Inner.Add(i); } OnChanged(); }
        public void Clear() { Inner.Clear(); OnChanged(); }
        public bool Contains(T item) { return Inner.Contains(item); }
        bool IList.Contains(object value) { return value is T t && Inner.Contains(t); }
        public void CopyTo(T[] array, int arrayIndex) { Inner.CopyTo(array, arrayIndex); }
        void ICollection.CopyTo(Array array, int index) { ((ICollection)Inner).CopyTo(array, index); }
        public IEnumerator<T> GetEnumerator() { return Inner.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return Inner.GetEnumerator(); }
        public int IndexOf(T item) { return Inner.IndexOf(item); }
        int IList.IndexOf(object value) { return value is T t ? Inner.IndexOf(t) : -1; }
        public void Insert(int index, T item) { OnInsert(item); Inner.Insert(index, item); OnChanged(); }
        void IList.Insert(int index, object value) { Insert(index, (T)value); }
        public bool Remove(T item) { var r = Inner.Remove(item); OnChanged(); return r; }
        void IList.Remove(object value) { if (value is T t) Remove(t); }
        public void RemoveAt(int index) { Inner.RemoveAt(index); OnChanged(); }
        public T[] ToArray() { return Inner.ToArray(); }
    }

    public class EditorButtonCollection : NotifyList<EditorButton>
    {
        protected override void OnInsert(EditorButton item) { item.Collection = this; }
        public new EditorButton this[int index] { get { return base[index]; } }
        public EditorButton this[ButtonPredefines kind] { get { foreach (var b in Inner) if (b.Kind == kind) return b; return null; } }
        public int VisibleCount { get { int n = 0; foreach (var b in Inner) if (b.Visible) n++; return n; } }
        internal void Changed() { OnChanged(); }
        internal bool Loading;
        /// <summary>The designer's list (given between BeginInit and EndInit) takes the default button's place, as DevExpress does.</summary>
        public new void AddRange(EditorButton[] items) { if (Loading) Inner.RemoveAll(b => b.IsDefaultButton); base.AddRange(items); }
    }

    public class ComboBoxItemCollection : NotifyList<object>
    {
        public ComboBoxItemCollection() { }
        public ComboBoxItemCollection(DevExpress.XtraEditors.Repository.RepositoryItemComboBox owner) { }
        public void AddRange(ICollection items) { foreach (var i in items) Inner.Add(i); OnChanged(); }
        public new void AddRange(object[] items) { base.AddRange(items); }
    }

    public class ImageComboBoxItem
    {
        public ImageComboBoxItem() { }
        public ImageComboBoxItem(object value) { Value = value; Description = Convert.ToString(value); }
        public ImageComboBoxItem(string description) { Description = description; Value = description; }
        public ImageComboBoxItem(object value, int imageIndex) : this(value) { ImageIndex = imageIndex; }
        public ImageComboBoxItem(string description, int value) : this(description, (object)value) { } // every caller passes (text, value)
        public ImageComboBoxItem(string description, object value) { Description = description; Value = value; }
        public ImageComboBoxItem(string description, object value, int imageIndex) : this(description, value) { ImageIndex = imageIndex; }
        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; } = -1;
        public override string ToString() { return Description; }
    }

    public class ImageComboBoxItemCollection : ComboBoxItemCollection
    {
        public ImageComboBoxItemCollection() { }
        public ImageComboBoxItemCollection(DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox owner) { }
        public new ImageComboBoxItem this[int index] { get { return (ImageComboBoxItem)base[index]; } set { base[index] = value; } }
        public int Add(ImageComboBoxItem item) { return base.Add(item); }
        public void AddRange(ImageComboBoxItem[] items) { base.AddRange(items); }
        public void Add(string description, object value, int imageIndex) { Add(new ImageComboBoxItem(description, value, imageIndex)); }
        public void AddEnum(Type enumType) { AddEnum(enumType, false); }
        public void AddEnum(Type enumType, bool addEnumeratorIntegerValues)
        {
            BeginUpdate();
            foreach (var v in Enum.GetValues(enumType)) Add(new ImageComboBoxItem(v.ToString(), addEnumeratorIntegerValues ? (object)Convert.ToInt32(v) : v));
            EndUpdate();
        }
        public ImageComboBoxItem GetItem(object value) { foreach (ImageComboBoxItem i in Inner) if (Equals(i.Value, value)) return i; return null; }
    }

    public class CheckedListBoxItem
    {
        public CheckedListBoxItem() { }
        public CheckedListBoxItem(object value) { Value = value; }
        public CheckedListBoxItem(object value, bool isChecked) : this(value) { CheckState = isChecked ? CheckState.Checked : CheckState.Unchecked; }
        public CheckedListBoxItem(object value, CheckState state) : this(value) { CheckState = state; }
        public CheckedListBoxItem(object value, string description) : this(value) { Description = description; }
        public CheckedListBoxItem(object value, string description, CheckState state) : this(value, description) { CheckState = state; }
        public CheckedListBoxItem(object value, string description, CheckState state, bool enabled) : this(value, description, state) { Enabled = enabled; }
        public object Value { get; set; }
        public string Description { get; set; }
        public CheckState CheckState { get; set; }
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
        public override string ToString() { return Description ?? Convert.ToString(Value); }
    }

    public class CheckedListBoxItemCollection : NotifyList<CheckedListBoxItem>
    {
        public int Add(object value) { return base.Add(value as CheckedListBoxItem ?? new CheckedListBoxItem(value)); }
        public int Add(object value, bool isChecked) { return base.Add(new CheckedListBoxItem(value, isChecked)); }
        public int Add(object value, CheckState state, bool enabled) { return base.Add(new CheckedListBoxItem(value, state) { Enabled = enabled }); }
        public int Add(object value, string description) { return base.Add(new CheckedListBoxItem(value, description)); }
        public int Add(object value, string description, CheckState state, bool enabled) { return base.Add(new CheckedListBoxItem(value, description, state, enabled)); }
        public void AddRange(object[] items) { BeginUpdate(); foreach (var i in items) Add(i); EndUpdate(); }
        public CheckedListBoxItem this[object value] { get { foreach (var i in Inner) if (Equals(i.Value, value)) return i; return null; } }
        public IList<object> GetCheckedValues() { var l = new List<object>(); foreach (var i in Inner) if (i.CheckState == CheckState.Checked) l.Add(i.Value); return l; }
    }

    public class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public RadioGroupItem(object value, string description, bool enabled) : this(value, description) { Enabled = enabled; }
        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
    }
    public class RadioGroupItemCollection : NotifyList<RadioGroupItem>
    {
        public int GetItemIndexByValue(object value) { for (int i = 0; i < Inner.Count; i++) if (Equals(Inner[i].Value, value)) return i; return -1; }
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }
        public LookUpColumnInfo(string fieldName) { FieldName = fieldName; }
        public LookUpColumnInfo(string fieldName, string caption) : this(fieldName) { Caption = caption; }
        public LookUpColumnInfo(string fieldName, string caption, int width) : this(fieldName, caption) { Width = width; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; } = true;
    }
    public class LookUpColumnInfoCollection : NotifyList<LookUpColumnInfo>
    {
        public LookUpColumnInfo this[string fieldName] { get { foreach (var c in Inner) if (c.FieldName == fieldName) return c; return null; } }
    }

    // ---- event arguments ----
    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public ChangingEventArgs(object oldValue, object newValue, bool cancel) : this(oldValue, newValue) { Cancel = cancel; }
        public object OldValue { get; private set; }
        public object NewValue { get; set; }
    }
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; private set; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class CustomDisplayTextEventArgs : EventArgs
    {
        public CustomDisplayTextEventArgs(object value, string displayText) { Value = value; DisplayText = displayText; }
        public object Value { get; private set; }
        public string DisplayText { get; set; }
    }
    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);

    public class ConvertEditValueEventArgs : EventArgs
    {
        public ConvertEditValueEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void ConvertEditValueEventHandler(object sender, ConvertEditValueEventArgs e);

    public class OpenLinkEventArgs : EventArgs
    {
        public OpenLinkEventArgs(object editValue) { EditValue = editValue; }
        public object EditValue { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);

    public class ItemCheckEventArgs : EventArgs
    {
        public ItemCheckEventArgs(int index, CheckState state) { Index = index; State = state; }
        public int Index { get; private set; }
        public CheckState State { get; private set; }
    }
    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);

    public class ClosedEventArgs : EventArgs
    {
        public ClosedEventArgs(PopupCloseMode mode) { CloseMode = mode; }
        public PopupCloseMode CloseMode { get; private set; }
    }
    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);

    public class CloseUpEventArgs : EventArgs
    {
        public CloseUpEventArgs(object value) { Value = value; AcceptValue = true; }
        public object Value { get; set; }
        public bool AcceptValue { get; set; }
        public PopupCloseMode CloseMode { get; set; }
    }
    public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);

    public class SpinEventArgs : EventArgs
    {
        public SpinEventArgs(bool isSpinUp) { IsSpinUp = isSpinUp; }
        public bool IsSpinUp { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void SpinEventHandler(object sender, SpinEventArgs e);

    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value) { Value = value; Valid = true; }
        public object Value { get; set; }
        public bool Valid { get; set; }
        public string ErrorText { get; set; }
    }
    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);

    public class ExceptionEventArgs : EventArgs
    {
        public ExceptionEventArgs(string errorText, Exception e) { ErrorText = errorText; Exception = e; }
        public string ErrorText { get; set; }
        public Exception Exception { get; private set; }
        public ExceptionMode ExceptionMode { get; set; }
        public string WindowCaption { get; set; }
    }
    public enum ExceptionMode { DisplayError, ThrowException, NoAction, Ignore }
    public delegate void InvalidValueExceptionEventHandler(object sender, InvalidValueExceptionEventArgs e);
    public class InvalidValueExceptionEventArgs : ExceptionEventArgs
    {
        public InvalidValueExceptionEventArgs(string errorText, Exception e, object value) : base(errorText, e) { Value = value; }
        public object Value { get; private set; }
    }


}

namespace DevExpress.XtraEditors.Repository
{
    public enum ExportMode { Default, Value, DisplayText }
    /// <summary>Settings of an editor, shared with grid/tree columns that edit with it.</summary>
    [ToolboxItem(false)]
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool fReadOnly;
        private BaseEdit fOwner;
        public RepositoryItem()
        {
            Appearance.Changed += (s, e) => fOwner?.OnPropertiesChanged();
        }
        internal void SetOwnerEdit(BaseEdit edit) { fOwner = edit; }
        public BaseEdit OwnerEdit { get { return fOwner; } }
        public virtual string EditorTypeName { get { return GetType().Name.Replace("RepositoryItem", ""); } }
        public string Name { get; set; }
        public object Tag { get; set; }
        public bool ReadOnly { get { return fReadOnly; } set { fReadOnly = value; fOwner?.OnPropertiesChanged(); } }
        public bool Enabled { get; set; } = true;
        public bool AllowFocused { get; set; } = true;
        public bool AutoHeight { get; set; } = true;
        public bool UseParentBackground { get; set; }
        public bool AllowHtmlDraw { get; set; }
        public bool AllowMouseWheel { get; set; } = true;
        public BorderStyles BorderStyle { get; set; }
        public string NullText { get; set; } = "";
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public ExportMode ExportMode { get; set; }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel(null);
        public bool IsDesignMode { get { return DesignMode; } }
        public bool IsLoading { get { return false; } }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event CustomDisplayTextEventHandler CustomDisplayText;
        public event ConvertEditValueEventHandler ParseEditValue;
        public event ConvertEditValueEventHandler FormatEditValue;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event EventHandler Enter;
        public event EventHandler Leave;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event EventHandler MouseEnter;
        public event EventHandler MouseLeave;
        public event CancelEventHandler Validating;
        public event EventHandler PropertiesChanged;
        public event BeforeShowMenuEventHandler BeforeShowMenu;
        public event SpinEventHandler Spin;
        public event ClosedEventHandler Closed;
        public DefaultBoolean AllowNullInput { get; set; }
        public virtual string EditMask { get { return (this as RepositoryItemTextEdit)?.Mask.EditMask ?? ""; } set { if (this is RepositoryItemTextEdit t) t.Mask.EditMask = value; } }
        /// <summary>The view info of this kind of editor (registered type, else the stock one).</summary>
        public virtual DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo CreateViewInfo()
        {
            var info = EditorRegistrationInfo.Default.Editors[EditorTypeName];
            if (info?.ViewInfoType != null) { try { return (DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo)Activator.CreateInstance(info.ViewInfoType, this); } catch (MissingMethodException) { } }
            if (this is RepositoryItemPictureEdit) return new DevExpress.XtraEditors.ViewInfo.PictureEditViewInfo(this);
            if (this is RepositoryItemCheckEdit) return new DevExpress.XtraEditors.ViewInfo.CheckEditViewInfo(this);
            if (this is RepositoryItemHyperLinkEdit) return new DevExpress.XtraEditors.ViewInfo.HyperLinkEditViewInfo(this);
            if (this is RepositoryItemImageComboBox) return new DevExpress.XtraEditors.ViewInfo.ImageComboBoxEditViewInfo(this);
            if (this is RepositoryItemComboBox) return new DevExpress.XtraEditors.ViewInfo.ComboBoxViewInfo(this);
            if (this is RepositoryItemMemoEdit) return new DevExpress.XtraEditors.ViewInfo.MemoEditViewInfo(this);
            if (this is RepositoryItemButtonEdit) return new DevExpress.XtraEditors.ViewInfo.ButtonEditViewInfo(this);
            if (this is RepositoryItemTextEdit) return new DevExpress.XtraEditors.ViewInfo.TextEditViewInfo(this);
            return new DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo(this);
        }
        /// <summary>The painter of this kind of editor (registered one, else the stock one).</summary>
        public virtual DevExpress.XtraEditors.Drawing.BaseEditPainter CreatePainter()
        {
            var info = EditorRegistrationInfo.Default.Editors[EditorTypeName];
            if (info?.Painter is DevExpress.XtraEditors.Drawing.BaseEditPainter p) return p;
            if (this is RepositoryItemPictureEdit) return new DevExpress.XtraEditors.Drawing.PictureEditPainter();
            if (this is RepositoryItemCheckEdit) return new DevExpress.XtraEditors.Drawing.CheckEditPainter();
            if (this is RepositoryItemHyperLinkEdit) return new DevExpress.XtraEditors.Drawing.HyperLinkEditPainter();
            if (this is RepositoryItemButtonEdit) return new DevExpress.XtraEditors.Drawing.ButtonEditPainter();
            if (this is RepositoryItemTextEdit) return new DevExpress.XtraEditors.Drawing.TextEditPainter();
            return new DevExpress.XtraEditors.Drawing.BaseEditPainter();
        }
        public DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo GetViewInfo() { return CreateViewInfo(); }
        public EditorHandler Handler { get { return new EditorHandler(CreatePainter()); } }
        public void LockEvents() { }
        public void UnLockEvents() { }

        internal void RaiseEditValueChanged(object sender, EventArgs e) { EditValueChanged?.Invoke(sender, e); }
        internal void RaiseEditValueChanging(object sender, ChangingEventArgs e) { EditValueChanging?.Invoke(sender, e); }

        /// <summary>The text shown for a value: CustomDisplayText handlers may change it.</summary>
        public virtual string GetDisplayText(FormatInfo format, object editValue)
        {
            string text;
            if (editValue == null || editValue == DBNull.Value) text = NullText ?? "";
            else text = (format ?? DisplayFormat).GetDisplayText(editValue);
            var h = CustomDisplayText;
            if (h != null) { var e = new CustomDisplayTextEventArgs(editValue, text); h(fOwner ?? (object)this, e); text = e.DisplayText; }
            return text;
        }
        public virtual string GetDisplayText(object editValue) { return GetDisplayText(DisplayFormat, editValue); }

        /// <summary>Makes an editor of this kind for in-place editing.</summary>
        public virtual BaseEdit CreateEditor()
        {
            var info = EditorRegistrationInfo.Default.Editors[EditorTypeName];
            var edit = info != null && info.EditorType != null ? (BaseEdit)Activator.CreateInstance(info.EditorType) : CreateStockEditor();
            edit.Properties.Assign(this);
            return edit;
        }
        /// <summary>The stock editor of this kind of settings (walking up to the nearest stock item class).</summary>
        private BaseEdit CreateStockEditor()
        {
            for (var t = GetType(); t != null && t != typeof(object); t = t.BaseType)
            {
                Type e;
                if (StockEditors.TryGetValue(t, out e)) return (BaseEdit)Activator.CreateInstance(e);
            }
            return new TextEdit();
        }
        private static readonly Dictionary<Type, Type> StockEditors = new Dictionary<Type, Type>
        {
            { typeof(RepositoryItemTextEdit), typeof(TextEdit) }, { typeof(RepositoryItemMemoEdit), typeof(MemoEdit) },
            { typeof(RepositoryItemButtonEdit), typeof(ButtonEdit) }, { typeof(RepositoryItemPopupBase), typeof(PopupBaseEdit) },
            { typeof(RepositoryItemComboBox), typeof(ComboBoxEdit) }, { typeof(RepositoryItemMRUEdit), typeof(MRUEdit) },
            { typeof(RepositoryItemImageComboBox), typeof(ImageComboBoxEdit) }, { typeof(RepositoryItemCheckedComboBoxEdit), typeof(CheckedComboBoxEdit) },
            { typeof(RepositoryItemLookUpEdit), typeof(LookUpEdit) }, { typeof(RepositoryItemDateEdit), typeof(DateEdit) },
            { typeof(RepositoryItemBaseSpinEdit), typeof(BaseSpinEdit) }, { typeof(RepositoryItemSpinEdit), typeof(SpinEdit) },
            { typeof(RepositoryItemTimeEdit), typeof(TimeEdit) }, { typeof(RepositoryItemCheckEdit), typeof(CheckEdit) },
            { typeof(RepositoryItemPictureEdit), typeof(PictureEdit) }, { typeof(RepositoryItemHyperLinkEdit), typeof(HyperLinkEdit) },
            { typeof(RepositoryItemProgressBar), typeof(ProgressBarControl) }, { typeof(RepositoryItemMarqueeProgressBar), typeof(MarqueeProgressBarControl) },
            { typeof(RepositoryItemTrackBar), typeof(TrackBarControl) }, { typeof(RepositoryItemRadioGroup), typeof(RadioGroup) },
            { typeof(RepositoryItemColorEdit), typeof(ColorEdit) }, { typeof(RepositoryItemMemoExEdit), typeof(MemoExEdit) },
        };
        public virtual RepositoryItem Clone() { var r = (RepositoryItem)Activator.CreateInstance(GetType()); r.Assign(this); return r; }
        public virtual void Assign(RepositoryItem item)
        {
            if (item == null) return;
            fReadOnly = item.fReadOnly; AllowFocused = item.AllowFocused; AutoHeight = item.AutoHeight; BorderStyle = item.BorderStyle;
            NullText = item.NullText; Appearance.Assign(item.Appearance); DisplayFormat.Assign(item.DisplayFormat); EditFormat.Assign(item.EditFormat);
            Name = item.Name; Tag = item.Tag;
            EditValueChanged = item.EditValueChanged; EditValueChanging = item.EditValueChanging; CustomDisplayText = item.CustomDisplayText;
            KeyDown = item.KeyDown; Click = item.Click; DoubleClick = item.DoubleClick; Validating = item.Validating;
            Enter = item.Enter; Leave = item.Leave;
        }
        internal void RaiseEnterLeave(object sender, bool enter) { (enter ? Enter : Leave)?.Invoke(sender, EventArgs.Empty); }
        public void BeginUpdate() { }
        public void EndUpdate() { fOwner?.OnPropertiesChanged(); PropertiesChanged?.Invoke(this, EventArgs.Empty); }
        public void CancelUpdate() { }
        public virtual void BeginInit() { }
        public virtual void EndInit() { fOwner?.OnPropertiesChanged(); }
        protected void OnPropertiesChanged() { fOwner?.OnPropertiesChanged(); }
    }

    public class EditorHandler
    {
        internal EditorHandler(DevExpress.XtraEditors.Drawing.BaseEditPainter painter) { Painter = painter; }
        public DevExpress.XtraEditors.Drawing.BaseEditPainter Painter { get; private set; }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int fMaxLength;
        public MaskProperties Mask { get; } = new MaskProperties();
        public int MaxLength { get { return fMaxLength; } set { fMaxLength = value; OnPropertiesChanged(); } }
        public char PasswordChar { get; set; }
        public bool UseSystemPasswordChar { get; set; }
        public CharacterCasing CharacterCasing { get; set; }
        public bool HideSelection { get; set; } = true;
        public bool ValidateOnEnterKey { get; set; }
        public string NullValuePrompt { get; set; }
        public bool NullValuePromptShowForEmptyValue { get; set; }
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
        public int EditValueChangedDelay { get; set; }
        public TextEditAutoCompleteMode AutoComplete { get; set; }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemTextEdit t) { fMaxLength = t.fMaxLength; PasswordChar = t.PasswordChar; Mask.Assign(t.Mask); CharacterCasing = t.CharacterCasing; }
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public ScrollBars ScrollBars { get; set; } = ScrollBars.Vertical;
        public bool WordWrap { get; set; } = true;
        public bool AcceptsTab { get; set; }
        public bool AcceptsReturn { get; set; } = true;
        public int LinesCount { get; set; }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles fTextEditStyle;
        public RepositoryItemButtonEdit() { Buttons = new EditorButtonCollection(); CreateDefaultButton(); Buttons.CollectionChanged += (s, e) => OnPropertiesChanged(); }
        public EditorButtonCollection Buttons { get; private set; }
        public TextEditStyles TextEditStyle { get { return fTextEditStyle; } set { fTextEditStyle = value; OnPropertiesChanged(); } }
        public BorderStyles ButtonsStyle { get; set; }
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) { ButtonClick?.Invoke(sender, e); }
        public virtual void CreateDefaultButton() { if (Buttons != null) Buttons.Add(new EditorButton { IsDefaultButton = true }); }
        public override void BeginInit() { base.BeginInit(); Buttons.Loading = true; }
        public override void EndInit() { Buttons.Loading = false; base.EndInit(); }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemButtonEdit b && !ReferenceEquals(b, this))
            {
                Buttons.BeginUpdate(); Buttons.Clear();
                foreach (var x in b.Buttons) Buttons.Add(new EditorButton(x.Kind, x.Caption, x.Width, x.Enabled, x.Visible, x.IsLeft, x.ImageLocation, x.Image) { ToolTip = x.ToolTip, Tag = x.Tag });
                Buttons.EndUpdate();
                fTextEditStyle = b.fTextEditStyle; ButtonClick = b.ButtonClick; ButtonPressed = b.ButtonPressed;
            }
        }
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public RepositoryItemPopupBase() { Buttons.Clear(); Buttons.Add(new EditorButton(ButtonPredefines.Combo)); }
        public override void CreateDefaultButton() { }
        public bool PopupSizeable { get; set; }
        public bool ShowPopupCloseButton { get; set; }
        public Size PopupFormMinSize { get; set; }
        public Size PopupFormSize { get; set; }
        public Size PopupStartSize { get; set; }
        public ShowDropDown ShowDropDown { get; set; }
        public bool CloseOnLostFocus { get; set; } = true;
        public bool CloseOnOuterMouseClick { get; set; } = true;
        public bool ImmediatePopup { get; set; }
        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
        public event CloseUpEventHandler CloseUp;
        public event EventHandler Popup;
        public event CancelEventHandler QueryPopUp;
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox() { Items = new ComboBoxItemCollection(this); Items.CollectionChanged += (s, e) => OnPropertiesChanged(); }
        protected RepositoryItemComboBox(ComboBoxItemCollection items) { Items = items; Items.CollectionChanged += (s, e) => OnPropertiesChanged(); }
        public ComboBoxItemCollection Items { get; private set; }
        public int DropDownRows { get; set; } = 7;
        public bool Sorted { get; set; }
        public bool CycleOnDblClick { get; set; } = true;
        public bool UseCtrlScroll { get; set; }
        public HorzAlignment HighlightedItemStyle { get; set; }
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;
        internal void RaiseSelectedIndexChanged(object sender) { SelectedIndexChanged?.Invoke(sender, EventArgs.Empty); SelectedValueChanged?.Invoke(sender, EventArgs.Empty); }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemComboBox c && !ReferenceEquals(c, this)) { Items.BeginUpdate(); Items.Clear(); foreach (var i in c.Items) Items.Add(i); Items.EndUpdate(); DropDownRows = c.DropDownRows; SelectedIndexChanged = c.SelectedIndexChanged; }
        }
        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            return base.GetDisplayText(format, editValue);
        }
    }

    public class RepositoryItemMRUEdit : RepositoryItemComboBox
    {
        public int MaxItemCount { get; set; }
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public RepositoryItemImageComboBox() : base(new ImageComboBoxItemCollection()) { TextEditStyle = TextEditStyles.DisableTextEditor; }
        public new ImageComboBoxItemCollection Items { get { return (ImageComboBoxItemCollection)base.Items; } }
        public object SmallImages { get; set; }
        public object LargeImages { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            var i = Items.GetItem(editValue);
            return i != null ? base.GetDisplayText(format, i.Description) : base.GetDisplayText(format, editValue);
        }
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupBase
    {
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public char SeparatorChar { get; set; } = ',';
        public bool SelectAllItemVisible { get; set; } = true;
        public int DropDownRows { get; set; } = 7;
    }

    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        public object DataSource { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public bool ShowHeader { get; set; } = true;
        public bool ShowFooter { get; set; } = true;
        public bool ShowLines { get; set; } = true;
        public int DropDownRows { get; set; } = 7;
        public void PopulateColumns() { }
        public object GetDisplayValueByKeyValue(object keyValue)
        {
            if (DataSource is IEnumerable e && !string.IsNullOrEmpty(ValueMember))
                foreach (var row in e)
                {
                    var props = TypeDescriptor.GetProperties(row);
                    var vp = props[ValueMember]; var dp = string.IsNullOrEmpty(DisplayMember) ? null : props[DisplayMember];
                    if (vp != null && Equals(vp.GetValue(row), keyValue)) return dp != null ? dp.GetValue(row) : row;
                }
            return keyValue;
        }
        public override string GetDisplayText(FormatInfo format, object editValue) { return base.GetDisplayText(format, GetDisplayValueByKeyValue(editValue)); }
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public DefaultBoolean VistaDisplayMode { get; set; }
        public DefaultBoolean VistaEditTime { get; set; }
        public RepositoryItemTimeEdit VistaTimeProperties { get; } = new RepositoryItemTimeEdit();
        public bool ShowToday { get; set; } = true;
        public bool ShowClear { get; set; } = true;
        public DateTime MinValue { get; set; }
        public DateTime MaxValue { get; set; }
        public DefaultBoolean CalendarTimeEditing { get; set; }
    }

    public class RepositoryItemBaseSpinEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemBaseSpinEdit() { Buttons.Clear(); Buttons.Add(new EditorButton(ButtonPredefines.SpinUp)); }
        public override void CreateDefaultButton() { }
        public SpinStyles SpinStyle { get; set; }
    }
    public enum SpinStyles { Vertical, Horizontal }

    public class RepositoryItemSpinEdit : RepositoryItemBaseSpinEdit
    {
        private decimal fMin, fMax, fIncrement = 1m;
        private bool fIsFloat = true;
        public decimal MinValue { get { return fMin; } set { fMin = value; OnPropertiesChanged(); } }
        public decimal MaxValue { get { return fMax; } set { fMax = value; OnPropertiesChanged(); } }
        public decimal Increment { get { return fIncrement; } set { fIncrement = value; OnPropertiesChanged(); } }
        public bool IsFloatValue { get { return fIsFloat; } set { fIsFloat = value; OnPropertiesChanged(); } }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemSpinEdit s) { fMin = s.fMin; fMax = s.fMax; fIncrement = s.fIncrement; fIsFloat = s.fIsFloat; }
        }
    }

    public class RepositoryItemTimeEdit : RepositoryItemBaseSpinEdit
    {
        public TimeEditStyle TimeEditStyle { get; set; }
        public HourFormat TimeFormat { get; set; }
        public bool ShowMilliseconds { get; set; }
    }
    public enum TimeEditStyle { SpinButtons, TouchUI }
    public enum HourFormat { Default, Hour12, Hour24 }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string fCaption = "Check";
        public string Caption { get { return fCaption; } set { fCaption = value; OnPropertiesChanged(); } }
        public CheckStyles CheckStyle { get; set; }
        public StyleIndeterminate NullStyle { get; set; }
        public Image PictureChecked { get; set; }
        public Image PictureUnchecked { get; set; }
        public Image PictureGrayed { get; set; }
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public object ValueGrayed { get; set; }
        public bool AllowGrayed { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
        public int RadioGroupIndex { get; set; } = -1;
        public bool AutoWidth { get; set; }
        public bool AllowHtmlString { get; set; }
        public bool FullFocusRect { get; set; }
        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;
        public event CancelEventHandler QueryCheckStateByValue;
        internal void RaiseCheckedChanged(object sender) { CheckedChanged?.Invoke(sender, EventArgs.Empty); CheckStateChanged?.Invoke(sender, EventArgs.Empty); }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemCheckEdit c) { fCaption = c.fCaption; CheckStyle = c.CheckStyle; ValueChecked = c.ValueChecked; ValueUnchecked = c.ValueUnchecked; ValueGrayed = c.ValueGrayed; AllowGrayed = c.AllowGrayed; CheckedChanged = c.CheckedChanged; }
        }
        public override string GetDisplayText(FormatInfo format, object editValue) { return Equals(editValue, ValueChecked) ? "Checked" : "Unchecked"; }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public PictureSizeMode SizeMode { get; set; }
        public bool ShowMenu { get; set; } = true;
        public ContentAlignment PictureAlignment { get; set; } = ContentAlignment.MiddleCenter;
        public int PictureInterpolationMode { get; set; }
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemHyperLinkEdit() { Buttons.Clear(); }
        public override void CreateDefaultButton() { }
        public string Caption { get; set; }
        public Image Image { get; set; }
        public HorzAlignment ImageAlignment { get; set; }
        public bool SingleClick { get; set; }
        public Color LinkColor { get; set; }
        public string StartKey { get; set; }
        public event OpenLinkEventHandler OpenLink;
        internal void RaiseOpenLink(object sender, OpenLinkEventArgs e) { OpenLink?.Invoke(sender, e); }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemHyperLinkEdit h) { Caption = h.Caption; SingleClick = h.SingleClick; OpenLink = h.OpenLink; }
        }
    }

    public class RepositoryItemBaseProgressBar : RepositoryItem
    {
        public bool ShowTitle { get; set; }
        public Color StartColor { get; set; }
        public Color EndColor { get; set; }
        public ProgressViewStyle ProgressViewStyle { get; set; }
        public ProgressKind ProgressKind { get; set; }
        public bool PercentView { get; set; } = true;
    }
    public enum ProgressKind { Horizontal, Vertical }

    public class RepositoryItemProgressBar : RepositoryItemBaseProgressBar
    {
        public int Minimum { get; set; }
        public int Maximum { get; set; } = 100;
        public int Step { get; set; } = 10;
        public bool FlowAnimationEnabled { get; set; }
        public override string GetDisplayText(FormatInfo format, object editValue) { return editValue == null ? "" : editValue + (PercentView ? "%" : ""); }
    }

    public class RepositoryItemMarqueeProgressBar : RepositoryItemBaseProgressBar
    {
        public int MarqueeAnimationSpeed { get; set; } = 100;
        public bool Stopped { get; set; }
        public int MarqueeWidth { get; set; }
    }

    public class RepositoryItemTrackBar : RepositoryItem
    {
        public int Minimum { get; set; }
        public int Maximum { get; set; } = 10;
        public int TickFrequency { get; set; } = 1;
        public int SmallChange { get; set; } = 1;
        public int LargeChange { get; set; } = 5;
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public int Columns { get; set; }
        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            foreach (var i in Items) if (Equals(i.Value, editValue)) return i.Description;
            return base.GetDisplayText(format, editValue);
        }
    }

    public class RepositoryItemColorEdit : RepositoryItemPopupBase
    {
        public bool ShowCustomColors { get; set; } = true;
        public bool ShowSystemColors { get; set; } = true;
        public bool ShowWebColors { get; set; } = true;
        public bool StoreColorAsInteger { get; set; }
    }

    public class RepositoryItemMemoExEdit : RepositoryItemPopupBase
    {
        public ScrollBars ScrollBars { get; set; } = ScrollBars.Both;
        public bool ShowIcon { get; set; } = true;
        public bool WordWrap { get; set; } = true;
    }

    /// <summary>Repository items kept by a grid/tree/bar manager for its columns and items.</summary>
    public class RepositoryItemCollection : NotifyList<RepositoryItem>
    {
        public RepositoryItem this[string name] { get { foreach (var r in Inner) if (r.Name == name) return r; return null; } }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class UserRepositoryItemAttribute : Attribute
    {
        public UserRepositoryItemAttribute(string registerMethodName) { RegisterMethodName = registerMethodName; }
        public string RegisterMethodName { get; private set; }
    }
}

namespace DevExpress.XtraEditors.Registrator
{
    public enum EditImageIndexes { TextEdit, ButtonEdit, ComboBoxEdit, MemoEdit, CheckEdit, HyperLinkEdit, PictureEdit, SpinEdit, DateEdit, TimeEdit }

    /// <summary>One editor kind: its name, editor class and settings class.</summary>
    public class EditorClassInfo
    {
        public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, object painter, bool designTimeVisible)
        { Name = name; EditorType = editorType; PropertiesType = propertiesType; ViewInfoType = viewInfoType; Painter = painter; DesignTimeVisible = designTimeVisible; }
        public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, object painter, bool designTimeVisible, Image image)
            : this(name, editorType, propertiesType, viewInfoType, painter, designTimeVisible) { Image = image; }
        public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, object painter, bool designTimeVisible, EditImageIndexes imageIndex)
            : this(name, editorType, propertiesType, viewInfoType, painter, designTimeVisible) { }
        public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, object painter, bool designTimeVisible, Image image, Type accessibleType)
            : this(name, editorType, propertiesType, viewInfoType, painter, designTimeVisible) { Image = image; }
        public string Name { get; private set; }
        public Type EditorType { get; private set; }
        public Type PropertiesType { get; private set; }
        public Type ViewInfoType { get; private set; }
        public object Painter { get; private set; }
        public bool DesignTimeVisible { get; private set; }
        public Image Image { get; private set; }
    }

    public class EditorClassInfoCollection : List<EditorClassInfo>
    {
        public EditorClassInfo this[string name] { get { if (name == null) return null; foreach (var i in this) if (i.Name == name) return i; return null; } }
        public new void Add(EditorClassInfo info) { RemoveAll(i => i.Name == info.Name); base.Add(info); }
        public bool Contains(string name) { return this[name] != null; }
    }

    /// <summary>The registry of custom editor kinds.</summary>
    public class EditorRegistrationInfo
    {
        public static EditorRegistrationInfo Default { get; } = new EditorRegistrationInfo();
        public EditorClassInfoCollection Editors { get; } = new EditorClassInfoCollection();
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    /// <summary>Border geometry: the stand-in draws no own borders, so client and outer bounds are the same.</summary>
    public class BorderPainter
    {
        public Rectangle CalcBoundsByClientRectangle(DevExpress.Utils.Drawing.ObjectInfoArgs info) { return info.Bounds; }
    }
    /// <summary>Geometry of an editor (the stand-in paints with Windows Forms controls, so this is informational).</summary>
    public class BaseEditViewInfo
    {
        public BaseEditViewInfo(DevExpress.XtraEditors.Repository.RepositoryItem item) { Item = item; PaintAppearance = new AppearanceObject(item?.Appearance); }
        public DevExpress.XtraEditors.Repository.RepositoryItem Item { get; private set; }
        public Rectangle Bounds { get; set; }
        public Rectangle ClientRect { get { return Bounds; } }
        public Rectangle ContentRect { get { return Bounds; } }
        public object EditValue { get; set; }
        public string DisplayText { get; set; }
        public AppearanceObject PaintAppearance { get; set; }
        public AppearanceObject Appearance { get { return PaintAppearance; } }
        public DevExpress.Utils.Drawing.ObjectState State { get; set; }
        public virtual bool IsRequiredUpdateOnMouseMove { get { return false; } }
        public bool Focused { get; set; }
        public TextOptions DefaultTextOptions { get; } = new TextOptions();
        public BorderPainter BorderPainter { get; } = new BorderPainter();
        public int CalcHeight(GraphicsCache cache, int width) { var t = DisplayText ?? (Item?.OwnerEdit?.Text ?? ""); return (int)Math.Ceiling(cache.Graphics.MeasureString(t, PaintAppearance.Font, Math.Max(1, width)).Height) + 4; }
        public virtual Cursor GetMouseCursor(Point point) { return Cursors.Default; }
        public virtual bool UpdateObjectState(MouseButtons mouseButtons, Point mousePosition) { return false; }
        public virtual void CalcViewInfo(Graphics g) { }
        public virtual void CalcViewInfo(Graphics g, MouseButtons buttons, Point mousePosition, Rectangle bounds) { Bounds = bounds; }
    }
    public class TextEditViewInfo : BaseEditViewInfo
    {
        public TextEditViewInfo(DevExpress.XtraEditors.Repository.RepositoryItem item) : base(item) { }
        public Rectangle MaskBoxRect { get { return Bounds; } }
    }
    public class MemoEditViewInfo : TextEditViewInfo { public MemoEditViewInfo(DevExpress.XtraEditors.Repository.RepositoryItem item) : base(item) { } }
    public class ButtonEditViewInfo : TextEditViewInfo
    {
        public ButtonEditViewInfo(DevExpress.XtraEditors.Repository.RepositoryItem item) : base(item) { }
        public List<DevExpress.XtraEditors.Drawing.EditorButtonObjectInfoArgs> RightButtons { get; } = new List<DevExpress.XtraEditors.Drawing.EditorButtonObjectInfoArgs>();
        public List<DevExpress.XtraEditors.Drawing.EditorButtonObjectInfoArgs> LeftButtons { get; } = new List<DevExpress.XtraEditors.Drawing.EditorButtonObjectInfoArgs>();
    }
    public class CheckEditViewInfo : BaseEditViewInfo
    {
        public CheckEditViewInfo(DevExpress.XtraEditors.Repository.RepositoryItem item) : base(item) { }
        public CheckState CheckState { get; set; }
        public CheckObjectInfoArgs CheckInfo { get; } = new CheckObjectInfoArgs();
        public Rectangle CheckRect { get; set; }
        public Rectangle CaptionRect { get; set; }
    }
    public class CheckObjectInfoArgs : DevExpress.Utils.Drawing.StyleObjectInfoArgs { public string Caption { get; set; } }
    public class HyperLinkEditViewInfo : ButtonEditViewInfo
    {
        public HyperLinkEditViewInfo(DevExpress.XtraEditors.Repository.RepositoryItem item) : base(item) { }
        public bool IsCellSelected { get; set; }
        public Color GetTextColor() { var c = (Item as DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit)?.LinkColor ?? Color.Empty; return c.IsEmpty ? Color.Blue : c; }
        public Rectangle TextRect { get; set; }
        public bool IsLinkHot { get; set; }
    }
    public class PictureEditViewInfo : BaseEditViewInfo
    {
        public PictureEditViewInfo(DevExpress.XtraEditors.Repository.RepositoryItem item) : base(item) { }
        public Image Image { get; set; }
        public Rectangle PictureRect { get; set; }
        public Rectangle PictureScreenBounds { get; set; }
    }
    public class ImageComboBoxEditViewInfo : ButtonEditViewInfo { public ImageComboBoxEditViewInfo(DevExpress.XtraEditors.Repository.RepositoryItem item) : base(item) { } }
    public class ComboBoxViewInfo : ButtonEditViewInfo { public ComboBoxViewInfo(DevExpress.XtraEditors.Repository.RepositoryItem item) : base(item) { } }
}

namespace DevExpress.XtraEditors.Drawing
{
    /// <summary>Graphics and view info handed to an editor painter.</summary>
    public class ControlGraphicsInfoArgs
    {
        public ControlGraphicsInfoArgs(DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo viewInfo, GraphicsCache cache, Rectangle bounds) { ViewInfo = viewInfo; Cache = cache; Bounds = bounds; }
        public DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo ViewInfo { get; private set; }
        public GraphicsCache Cache { get; private set; }
        public Graphics Graphics { get { return Cache?.Graphics; } }
        public Rectangle Bounds { get; private set; }
    }
    public class EditorButtonObjectInfoArgs : DevExpress.Utils.Drawing.StyleObjectInfoArgs
    {
        public EditorButtonObjectInfoArgs(DevExpress.XtraEditors.Controls.EditorButton button, AppearanceObject appearance) { Button = button; if (appearance != null) Appearance = appearance; }
        public EditorButtonObjectInfoArgs(GraphicsCache cache, DevExpress.XtraEditors.Controls.EditorButton button, AppearanceObject appearance) : this(button, appearance) { Cache = cache; }
        public DevExpress.XtraEditors.Controls.EditorButton Button { get; private set; }
    }
    /// <summary>
    /// Editor painters, used when code draws an editor into a grid cell itself (custom draw): background,
    /// text, buttons, check box or picture of the view info, with System.Drawing.
    /// </summary>
    public class BaseEditPainter
    {
        public virtual void Draw(ControlGraphicsInfoArgs info)
        {
            if (info?.Graphics == null) return;
            var app = info.ViewInfo?.PaintAppearance;
            if (app != null && app.Options.UseBackColor && app.BackColor.A > 0)
                using (var b = new SolidBrush(app.BackColor)) info.Graphics.FillRectangle(b, info.Bounds);
            DrawContent(info);
        }
        protected virtual void DrawContent(ControlGraphicsInfoArgs info) { }
        protected static string TextOf(DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo vi)
        {
            if (vi == null) return "";
            if (vi.DisplayText != null) return vi.DisplayText;
            return vi.Item != null ? vi.Item.GetDisplayText(vi.EditValue) : Convert.ToString(vi.EditValue);
        }
        protected virtual void DrawString(ControlGraphicsInfoArgs info, Rectangle bounds, string text, AppearanceObject appearance)
        {
            if (info?.Cache != null && appearance != null) appearance.DrawString(info.Cache, text, bounds);
        }
    }
    public class TextEditPainter : BaseEditPainter
    {
        protected override void DrawContent(ControlGraphicsInfoArgs info)
        {
            var r = info.Bounds; r.Inflate(-2, 0);
            DrawString(info, r, TextOf(info.ViewInfo), info.ViewInfo?.PaintAppearance ?? new AppearanceObject());
        }
    }
    public class MemoEditPainter : TextEditPainter { }
    public class ButtonEditPainter : TextEditPainter
    {
        /// <summary>Draws the visible buttons at the right (IsLeft ones at the left) and the text between them.</summary>
        protected override void DrawContent(ControlGraphicsInfoArgs info)
        {
            var r = info.Bounds;
            var item = info.ViewInfo?.Item as DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit;
            if (item != null)
            {
                foreach (var b in item.Buttons)
                {
                    if (!b.Visible) continue;
                    int w = b.Width > 0 ? b.Width : (b.Image != null ? b.Image.Width + 6 : !string.IsNullOrEmpty(b.Caption) ? TextRenderer.MeasureText(b.Caption, Control.DefaultFont).Width + 8 : 18);
                    w = Math.Min(w, r.Width);
                    var br = b.IsLeft ? new Rectangle(r.Left, r.Top, w, r.Height) : new Rectangle(r.Right - w, r.Top, w, r.Height);
                    if (b.IsLeft) { r.X += w; r.Width -= w; } else r.Width -= w;
                    var bi = new EditorButtonObjectInfoArgs(info.Cache, b, b.Appearance) { Bounds = br, State = b.Enabled ? DevExpress.Utils.Drawing.ObjectState.Normal : DevExpress.Utils.Drawing.ObjectState.Disabled };
                    DrawButton(info, bi);
                }
            }
            if (item == null || item.TextEditStyle != TextEditStyles.HideTextEditor)
            {
                var tr = r; tr.Inflate(-2, 0);
                DrawString(info, tr, TextOf(info.ViewInfo), info.ViewInfo?.PaintAppearance ?? new AppearanceObject());
            }
        }
        protected virtual void DrawButton(ControlGraphicsInfoArgs info, EditorButtonObjectInfoArgs button) { new EditorButtonPainter().DrawObject(button); }
    }
    public class CheckEditPainter : BaseEditPainter
    {
        protected override void DrawContent(ControlGraphicsInfoArgs info) { DrawCheck(info); DrawCaption(info); }
        protected virtual void DrawCheck(ControlGraphicsInfoArgs info)
        {
            var vi = info.ViewInfo as DevExpress.XtraEditors.ViewInfo.CheckEditViewInfo;
            var item = info.ViewInfo?.Item as DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit;
            var state = vi != null ? vi.CheckState : CheckState.Unchecked;
            if (item != null && vi != null && vi.EditValue != null) state = Equals(vi.EditValue, item.ValueChecked) ? CheckState.Checked : Equals(vi.EditValue, item.ValueUnchecked) ? CheckState.Unchecked : CheckState.Indeterminate;
            int size = Math.Min(13, info.Bounds.Height);
            var cr = new Rectangle(info.Bounds.X + 2, info.Bounds.Y + (info.Bounds.Height - size) / 2, size, size);
            if (vi != null) vi.CheckRect = cr;
            var img = state == CheckState.Checked ? item?.PictureChecked : state == CheckState.Unchecked ? item?.PictureUnchecked : item?.PictureGrayed;
            if (img != null) info.Graphics.DrawImage(img, cr.X, info.Bounds.Y + (info.Bounds.Height - img.Height) / 2);
            else if (item != null && item.CheckStyle == CheckStyles.Radio) ControlPaint.DrawRadioButton(info.Graphics, cr, state == CheckState.Checked ? ButtonState.Checked : ButtonState.Normal);
            else ControlPaint.DrawCheckBox(info.Graphics, cr, state == CheckState.Checked ? ButtonState.Checked : state == CheckState.Indeterminate ? ButtonState.Checked | ButtonState.Inactive : ButtonState.Normal);
        }
        protected virtual void DrawCaption(ControlGraphicsInfoArgs info)
        {
            var item = info.ViewInfo?.Item as DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit;
            var vi = info.ViewInfo as DevExpress.XtraEditors.ViewInfo.CheckEditViewInfo;
            var caption = item?.Caption;
            if (string.IsNullOrEmpty(caption) || info.Bounds.Width < 20) return;
            var r = new Rectangle(info.Bounds.X + 18, info.Bounds.Y, info.Bounds.Width - 18, info.Bounds.Height);
            DrawString(info, r, caption, vi?.CheckInfo?.Appearance ?? info.ViewInfo?.PaintAppearance ?? new AppearanceObject());
        }
    }
    public class HyperLinkEditPainter : ButtonEditPainter { }
    /// <summary>Draws an editor button (a push button with its caption or glyph).</summary>
    public class EditorButtonPainter : DevExpress.Utils.Drawing.ObjectPainter
    {
        public override void DrawObject(DevExpress.Utils.Drawing.ObjectInfoArgs e)
        {
            if (e?.Graphics == null || e.Bounds.Width <= 0 || e.Bounds.Height <= 0) return;
            var state = e.State == DevExpress.Utils.Drawing.ObjectState.Pressed ? ButtonState.Pushed : e.State == DevExpress.Utils.Drawing.ObjectState.Disabled ? ButtonState.Inactive : ButtonState.Normal;
            ControlPaint.DrawButton(e.Graphics, e.Bounds, state);
            var bi = e as EditorButtonObjectInfoArgs;
            var b = bi?.Button;
            if (b == null) return;
            if (b.Image != null) e.Graphics.DrawImage(b.Image, e.Bounds.X + (e.Bounds.Width - b.Image.Width) / 2, e.Bounds.Y + (e.Bounds.Height - b.Image.Height) / 2);
            else if (!string.IsNullOrEmpty(b.Caption)) TextRenderer.DrawText(e.Graphics, b.Caption, bi.Appearance?.Font ?? Control.DefaultFont, e.Bounds, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
    public static class EditorButtonHelper
    {
        public static EditorButtonPainter GetPainter(BorderStyles style, DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel) { return new EditorButtonPainter(); }
        public static EditorButtonPainter GetPainter(BorderStyles style) { return new EditorButtonPainter(); }
    }
    public class PictureEditPainter : BaseEditPainter
    {
        /// <summary>Draws the picture scaled to fit the bounds, keeping its proportions.</summary>
        protected override void DrawContent(ControlGraphicsInfoArgs info)
        {
            var img = (info.ViewInfo as DevExpress.XtraEditors.ViewInfo.PictureEditViewInfo)?.Image ?? info.ViewInfo?.EditValue as Image;
            if (img == null || img.Width == 0 || img.Height == 0) return;
            var b = info.Bounds;
            double k = Math.Min(1.0, Math.Min(b.Width / (double)img.Width, b.Height / (double)img.Height));
            int w = (int)(img.Width * k), h = (int)(img.Height * k);
            info.Graphics.DrawImage(img, new Rectangle(b.X + (b.Width - w) / 2, b.Y + (b.Height - h) / 2, w, h));
        }
    }
    public class ImageComboBoxEditPainter : ButtonEditPainter { }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom, TimeSpan }
    public enum AutoCompleteType { Default, None, Strong, Optimistic }
    public enum DateTimePart { None = 0, Date = 1, Time = 2, Both = 3 }

    /// <summary>Input mask of an editor; a text editor applies a RegEx mask (TextEdit), the stand-in uses EditMask as a display format too.</summary>
    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public bool UseMaskAsDisplayFormat { get; set; }
        public bool SaveLiteral { get; set; } = true;
        public bool ShowPlaceHolders { get; set; } = true;
        public char PlaceHolder { get; set; } = '_';
        public bool IgnoreMaskBlank { get; set; } = true;
        public bool BeepOnError { get; set; }
        public AutoCompleteType AutoComplete { get; set; }
        public CultureInfo Culture { get; set; }
        public void Assign(MaskProperties m) { if (m == null) return; MaskType = m.MaskType; EditMask = m.EditMask; UseMaskAsDisplayFormat = m.UseMaskAsDisplayFormat; SaveLiteral = m.SaveLiteral; }
        public virtual MaskManager CreateDefaultMaskManager() { return null; }
    }

    public class TimeEditMaskProperties : MaskProperties
    {
        public TimeEditMaskProperties() { MaskType = MaskType.DateTime; }
    }

    /// <summary>Base of the mask managers.</summary>
    public abstract class MaskManager
    {
        public virtual void SetInitialEditText(string initialEditText) { }
        public virtual void SetInitialEditValue(object initialEditValue) { }
        public virtual string DisplayText { get { return ""; } }
        public virtual object GetCurrentEditValue() { return null; }
    }

    /// <summary>Edits a DateTime one element (day, hour, minute ...) at a time.</summary>
    public class DateTimeMaskManager : MaskManager
    {
        protected DateTimeMaskFormatInfo fFormatInfo;
        protected DateTimeFormatInfo fInitialDateTimeFormatInfo;
        protected DateTime? fEditValue;
        public DateTimeMaskManager(string mask, bool isOperatorMask, CultureInfo culture) : this(mask, isOperatorMask, culture, false) { }
        public DateTimeMaskManager(string mask, bool isOperatorMask, CultureInfo culture, bool allowNull)
        {
            fInitialDateTimeFormatInfo = (culture ?? CultureInfo.CurrentCulture).DateTimeFormat;
            fFormatInfo = new DateTimeMaskFormatInfo(mask, fInitialDateTimeFormatInfo);
        }
        public override void SetInitialEditText(string initialEditText) { DateTime d; if (DateTime.TryParse(initialEditText, out d)) fEditValue = d; }
        public override void SetInitialEditValue(object initialEditValue) { if (initialEditValue is DateTime d) fEditValue = d; else fEditValue = null; }
        public void SetInitialEditValue(DateTime? value) { fEditValue = value; }
        public override object GetCurrentEditValue() { return fEditValue; }
        protected void KillCurrentElementEditor() { }
        public override string DisplayText { get { return fEditValue.HasValue ? fFormatInfo.Format(fEditValue.Value) : ""; } }
    }

    /// <summary>The elements a DateTime mask is made of.</summary>
    public class DateTimeMaskFormatInfo : IEnumerable<DateTimeMaskFormatElement>
    {
        protected List<DateTimeMaskFormatElement> innerList = new List<DateTimeMaskFormatElement>();
        public DateTimeMaskFormatInfo(string mask, DateTimeFormatInfo dateTimeFormatInfo) { Mask = mask; }
        public string Mask { get; private set; }
        public int Count { get { return innerList.Count; } }
        public DateTimeMaskFormatElement this[int index] { get { return innerList[index]; } }
        public string Format(DateTime d) { var sb = new System.Text.StringBuilder(); foreach (var e in innerList) sb.Append(e.Format(d)); return sb.Length > 0 ? sb.ToString() : d.ToString(Mask); }
        public IEnumerator<DateTimeMaskFormatElement> GetEnumerator() { return innerList.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return innerList.GetEnumerator(); }
    }

    public abstract class DateTimeMaskFormatElement
    {
        public abstract string Format(DateTime formattedDateTime);
        public virtual bool Editable { get { return false; } }
    }
    public class DateTimeMaskFormatElementLiteral : DateTimeMaskFormatElement
    {
        public DateTimeMaskFormatElementLiteral(string literal) { Literal = literal; }
        public string Literal { get; private set; }
        public override string Format(DateTime d) { return Literal; }
    }
    public abstract class DateTimeMaskFormatElementEditable : DateTimeMaskFormatElement
    {
        protected DateTimeMaskFormatElementEditable(string mask, DateTimeFormatInfo dateTimeFormatInfo, DateTimePart dateTimePart) { Mask = mask; DateTimeFormatInfo = dateTimeFormatInfo; DateTimePart = dateTimePart; }
        public string Mask { get; private set; }
        public DateTimeFormatInfo DateTimeFormatInfo { get; private set; }
        public DateTimePart DateTimePart { get; private set; }
        public override bool Editable { get { return true; } }
        public abstract DateTimeElementEditor CreateElementEditor(DateTime editedDateTime);
        public abstract DateTime ApplyElement(int result, DateTime editedDateTime);
    }
    public abstract class DateTimeNumericRangeFormatElementEditable : DateTimeMaskFormatElementEditable
    {
        protected DateTimeNumericRangeFormatElementEditable(string mask, DateTimeFormatInfo dateTimeFormatInfo, DateTimePart dateTimePart) : base(mask, dateTimeFormatInfo, dateTimePart) { }
    }

    /// <summary>The stock numeric elements of a date-time mask (day, 24/12-hour, minute); 022 replaces them with its own.</summary>
    public abstract class DateTimeMaskFormatElementStockNumeric : DateTimeNumericRangeFormatElementEditable
    {
        private readonly int fMin, fMax;
        protected DateTimeMaskFormatElementStockNumeric(string mask, DateTimeFormatInfo dtfi, DateTimePart part, int min, int max) : base(mask, dtfi, part) { fMin = min; fMax = max; }
        protected abstract int Get(DateTime d);
        protected abstract DateTime Set(DateTime d, int value);
        public override DateTimeElementEditor CreateElementEditor(DateTime editedDateTime) { return new DateTimeNumericRangeElementEditor(Get(editedDateTime), fMin, fMax, 2, 2); }
        public override DateTime ApplyElement(int result, DateTime editedDateTime) { return Set(editedDateTime, result); }
        public override string Format(DateTime formattedDateTime) { return Get(formattedDateTime).ToString("00"); }
    }
    public class DateTimeMaskFormatElement_d : DateTimeMaskFormatElementStockNumeric
    {
        public DateTimeMaskFormatElement_d(string mask, DateTimeFormatInfo dtfi) : base(mask, dtfi, DateTimePart.Date, 1, 31) { }
        protected override int Get(DateTime d) { return d.Day; }
        protected override DateTime Set(DateTime d, int v) { return d.AddDays(Math.Min(v, DateTime.DaysInMonth(d.Year, d.Month)) - d.Day); }
    }
    public class DateTimeMaskFormatElement_H24 : DateTimeMaskFormatElementStockNumeric
    {
        public DateTimeMaskFormatElement_H24(string mask, DateTimeFormatInfo dtfi) : base(mask, dtfi, DateTimePart.Time, 0, 23) { }
        protected override int Get(DateTime d) { return d.Hour; }
        protected override DateTime Set(DateTime d, int v) { return d.AddHours(v - d.Hour); }
    }
    public class DateTimeMaskFormatElement_h12 : DateTimeMaskFormatElementStockNumeric
    {
        public DateTimeMaskFormatElement_h12(string mask, DateTimeFormatInfo dtfi) : base(mask, dtfi, DateTimePart.Time, 1, 12) { }
        protected override int Get(DateTime d) { int h = d.Hour % 12; return h == 0 ? 12 : h; }
        protected override DateTime Set(DateTime d, int v) { int h = (v % 12) + (d.Hour >= 12 ? 12 : 0); return d.AddHours(h - d.Hour); }
    }
    public class DateTimeMaskFormatElement_Min : DateTimeMaskFormatElementStockNumeric
    {
        public DateTimeMaskFormatElement_Min(string mask, DateTimeFormatInfo dtfi) : base(mask, dtfi, DateTimePart.Time, 0, 59) { }
        protected override int Get(DateTime d) { return d.Minute; }
        protected override DateTime Set(DateTime d, int v) { return d.AddMinutes(v - d.Minute); }
    }

    /// <summary>Edits one numeric element of a DateTime mask.</summary>
    public abstract class DateTimeElementEditor
    {
        public abstract string DisplayText { get; }
        public abstract bool FinalOperatorInsert { get; }
        public abstract int GetResult();
        public abstract bool Insert(string inserted);
        public abstract bool Delete();
        public abstract bool SpinUp();
        public abstract bool SpinDown();
    }
    public class DateTimeNumericRangeElementEditor : DateTimeElementEditor
    {
        protected int fValue; protected readonly int fMin, fMax, fDigits;
        public DateTimeNumericRangeElementEditor(int initialValue, int minValue, int maxValue, int minDigits, int maxDigits)
        { fValue = initialValue; fMin = minValue; fMax = maxValue; fDigits = minDigits; }
        public override string DisplayText { get { return fValue.ToString(new string('0', Math.Max(1, fDigits))); } }
        public override bool FinalOperatorInsert { get { return false; } }
        public override int GetResult() { return fValue; }
        public override bool Insert(string inserted) { int v; if (!int.TryParse(inserted, out v)) return false; fValue = Math.Max(fMin, Math.Min(fMax, v)); return true; }
        public override bool Delete() { fValue = fMin; return true; }
        public override bool SpinUp() { if (fValue >= fMax) return false; fValue++; return true; }
        public override bool SpinDown() { if (fValue <= fMin) return false; fValue--; return true; }
    }
}
