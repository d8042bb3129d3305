// Stand-in for DevExpress.XtraBars (BarManager, bars, bar items, popup menus) and
// DevExpress.XtraBars.Docking (DockManager, DockPanel). Bars become MenuStrip/ToolStrip/StatusStrip in
// the BarDockControls; each bar item link becomes a ToolStripItem that raises the item's ItemClick.
// Dock panels are Panels docked to the form. Own code written from the callers in 022/006/004.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
    public enum BarItemLinkAlignment { Default, Left, Right }
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    [Flags] public enum BarCanDockStyle { None = 0, Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }
    public enum BarLinkUserDefines { None = 0, Caption = 1, Glyph = 2, PaintStyle = 4, Width = 8, KeyTip = 16, DropDownKeyTip = 32 }
    public enum BarStaticItemSize { None, Content, Spring }
    public enum BarItemBorderStyle { Default, None, Single, Lowered, Raised }
    public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }
    public enum PopupMenuDrawMode { Default, SimpleMenu }
    public enum BarItemCaptionAlignment { Default, Left, Right, Top, Bottom }

    /// <summary>A keyboard shortcut of a bar item.</summary>
    public class BarShortcut
    {
        public static readonly BarShortcut Empty = new BarShortcut(Keys.None);
        public BarShortcut(Keys key) { Key = key; }
        public BarShortcut(Keys key1, Keys key2) { Key = key1; SecondKey = key2; }
        public BarShortcut(Shortcut shortcut) { Key = (Keys)shortcut; }
        public Keys Key { get; private set; }
        public Keys SecondKey { get; private set; }
        public bool IsExist { get { return Key != Keys.None; } }
        public override string ToString() { return IsExist ? new KeysConverter().ConvertToString(Key) : ""; }
    }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; private set; }
        public BarItemLink Link { get; private set; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class HighlightedLinkChangedEventArgs : EventArgs
    {
        public HighlightedLinkChangedEventArgs(BarItemLink link, BarItemLink prevLink) { Link = link; PrevLink = prevLink; }
        public BarItemLink Link { get; private set; }
        public BarItemLink PrevLink { get; private set; }
    }
    public delegate void HighlightedLinkChangedEventHandler(object sender, HighlightedLinkChangedEventArgs e);

    public class ShortcutItemClickEventArgs : CancelEventArgs
    {
        public ShortcutItemClickEventArgs(BarItem item, BarShortcut shortcut) { Item = item; Shortcut = shortcut; }
        public BarItem Item { get; private set; }
        public BarShortcut Shortcut { get; private set; }
    }
    public delegate void ShortcutItemClickEventHandler(object sender, ShortcutItemClickEventArgs e);

    public class ListItemClickEventArgs : EventArgs
    {
        public ListItemClickEventArgs(int index) { Index = index; }
        public int Index { get; private set; }
    }
    public delegate void ListItemClickEventHandler(object sender, ListItemClickEventArgs e);

    public class BarManagerCategory
    {
        public BarManagerCategory() { Guid = Guid.NewGuid(); }
        public BarManagerCategory(string name) : this() { Name = name; }
        public BarManagerCategory(string name, Guid guid) { Name = name; Guid = guid; }
        public string Name { get; set; }
        public string Caption { get { return Name; } set { Name = value; } }
        public Guid Guid { get; set; }
        public bool Visible { get; set; } = true;
    }

    /// <summary>One appearance of a bar item on a bar or in a menu.</summary>
    public class BarItemLink
    {
        internal BarItemLink(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarManager Manager { get { return Item.Manager; } }
        public BarItem Item { get; private set; }
        public bool BeginGroup { get; set; }
        public string Caption { get { return UserCaption ?? Item.Caption; } set { UserCaption = value; } }
        private string fUserCaption;
        public string UserCaption { get { return fUserCaption; } set { fUserCaption = value; foreach (var t in Item.ToolItems) if (t.Tag == this) Item.ApplyCaption(t); } }
        public BarItemPaintStyle PaintStyle { get; set; }
        public int Width { get; set; }
        private bool fVisible = true;
        public bool Visible { get { return fVisible; } set { fVisible = value; foreach (var t in Item.ToolItems) if (t.Tag == this) t.Visible = value && Item.IsShown; } }
        public object Data { get; set; }
        public bool Enabled { get { return Item.Enabled; } }
        public Rectangle ScreenBounds { get { var t = Item.ToolItems.Count > 0 ? Item.ToolItems[0] : null; return t?.Owner != null ? t.Owner.RectangleToScreen(t.Bounds) : Rectangle.Empty; } }
        public Rectangle Bounds { get { var t = Item.ToolItems.Count > 0 ? Item.ToolItems[0] : null; return t?.Bounds ?? Rectangle.Empty; } }
        public void Focus() { }
    }

    /// <summary>Designer record of a link: which item, with what caption/width/group start.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption) : this(item) { UserDefine = userDefine; Caption = caption; }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup) : this(item, beginGroup) { UserDefine = userDefine; Caption = caption; }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool visible, bool mostRecentlyUsed, int width)
            : this(userDefine, item, caption, beginGroup) { Visible = visible; Width = width; }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool visible, bool mostRecentlyUsed, int width, Image glyph, BarItemPaintStyle paintStyle)
            : this(userDefine, item, caption, beginGroup, visible, mostRecentlyUsed, width) { PaintStyle = paintStyle; }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, bool beginGroup, BarItemPaintStyle paintStyle) : this(item, beginGroup) { UserDefine = userDefine; PaintStyle = paintStyle; }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, BarItemPaintStyle paintStyle) : this(item) { UserDefine = userDefine; PaintStyle = paintStyle; }
        public BarItem Item { get; private set; }
        public bool BeginGroup { get; set; }
        public BarLinkUserDefines UserDefine { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
        public int Width { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public BarItemLink Link { get; internal set; }
        public string UserCaption { get { return Caption; } set { Caption = value; UserDefine |= BarLinkUserDefines.Caption; if (Link != null) Link.UserCaption = value; } }
    }

    public class LinksInfo : List<LinkPersistInfo>
    {
        internal LinkContainer Owner;
        public new void Add(LinkPersistInfo info) { base.Add(info); Owner?.AddLink(info); }
        public new void AddRange(IEnumerable<LinkPersistInfo> infos) { foreach (var i in infos) Add(i); }
        public void AddRange(LinkPersistInfo[] infos) { foreach (var i in infos) Add(i); }
    }

    /// <summary>Something that holds item links (bar, sub-menu, popup menu).</summary>
    public abstract class LinkContainer
    {
        internal readonly BarItemLinkCollection Links;
        protected LinkContainer() { Links = new BarItemLinkCollection(this); }
        internal void AddLink(LinkPersistInfo info)
        {
            var l = info.Item.CreateLink(info.BeginGroup);
            if ((info.UserDefine & BarLinkUserDefines.Caption) != 0 && !string.IsNullOrEmpty(info.Caption)) l.UserCaption = info.Caption;
            if ((info.UserDefine & BarLinkUserDefines.Width) != 0) l.Width = info.Width;
            if ((info.UserDefine & BarLinkUserDefines.PaintStyle) != 0) l.PaintStyle = info.PaintStyle;
            info.Link = l;
            Links.AddCore(l);
        }
        internal abstract void OnLinksChanged();
    }

    public class BarItemLinkCollection : IEnumerable<BarItemLink>
    {
        private readonly LinkContainer fOwner;
        private readonly List<BarItemLink> fList = new List<BarItemLink>();
        internal BarItemLinkCollection(LinkContainer owner) { fOwner = owner; }
        internal void AddCore(BarItemLink l) { fList.Add(l); fOwner.OnLinksChanged(); }
        public BarItemLink this[int index] { get { return fList[index]; } }
        public int Count { get { return fList.Count; } }
        public BarItemLink Add(BarItem item) { var l = item.CreateLink(false); AddCore(l); return l; }
        public BarItemLink Add(BarItem item, bool beginGroup) { var l = item.CreateLink(beginGroup); AddCore(l); return l; }
        public void Insert(int index, BarItem item) { fList.Insert(Math.Min(index, fList.Count), item.CreateLink(false)); fOwner.OnLinksChanged(); }
        public void Remove(BarItemLink link) { fList.Remove(link); fOwner.OnLinksChanged(); }
        public void Remove(BarItem item) { fList.RemoveAll(l => l.Item == item); fOwner.OnLinksChanged(); }
        public void Clear() { fList.Clear(); fOwner.OnLinksChanged(); }
        public IEnumerator<BarItemLink> GetEnumerator() { return fList.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return fList.GetEnumerator(); }
    }

    /// <summary>A command of a bar or menu. Every link of it is a ToolStripItem kept in step with it.</summary>
    public class BarItem : Component
    {
        internal readonly List<ToolStripItem> ToolItems = new List<ToolStripItem>();
        private string fCaption = "";
        private bool fEnabled = true;
        private BarItemVisibility fVisibility;
        private Image fGlyph;
        private string fHint;
        private BarManager fManager;
        public BarItem() { }
        public BarItem(BarManager manager) { Manager = manager; }
        public BarManager Manager { get { return fManager; } set { fManager = value; } }
        public int Id { get; set; }
        public string Name { get; set; }
        public string Caption { get { return fCaption; } set { fCaption = value ?? ""; foreach (var t in ToolItems) ApplyCaption(t); } }
        public bool Enabled { get { return fEnabled; } set { fEnabled = value; foreach (var t in ToolItems) t.Enabled = value; } }
        public BarItemVisibility Visibility { get { return fVisibility; } set { fVisibility = value; foreach (var t in ToolItems) t.Visible = IsShown; } }
        internal bool IsShown { get { return fVisibility == BarItemVisibility.Always || fVisibility == BarItemVisibility.OnlyInRuntime; } }
        public Image Glyph { get { return fGlyph; } set { fGlyph = value; foreach (var t in ToolItems) ApplyCaption(t); } }
        public Image LargeGlyph { get; set; }
        public int ImageIndex { get; set; } = -1;
        public int LargeImageIndex { get; set; } = -1;
        public string Hint { get { return fHint; } set { fHint = value; foreach (var t in ToolItems) t.ToolTipText = value; } }
        public string Description { get; set; }
        public BarShortcut ItemShortcut { get; set; } = BarShortcut.Empty;
        public BarItemPaintStyle PaintStyle { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        public Guid CategoryGuid { get; set; }
        public BarManagerCategory Category { get; set; }
        public object Tag { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public DevExpress.XtraEditors.Controls.BorderStyles Border { get; set; }
        public int Width { get; set; }
        public bool UseOwnFont { get; set; }
        public Font OwnFont { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject ItemAppearance { get { return Appearance; } }
        public BarItemCaptionAlignment CaptionAlignment { get; set; }
        internal readonly List<BarItemLink> LinkList = new List<BarItemLink>();
        /// <summary>The links that show this item on bars and menus.</summary>
        public List<BarItemLink> Links { get { return new List<BarItemLink>(LinkList); } }
        internal virtual BarItemLink CreateLink(bool beginGroup) { var l = new BarItemLink(this, beginGroup); LinkList.Add(l); return l; }
        public event ItemClickEventHandler ItemClick;
        public event ItemClickEventHandler ItemDoubleClick;
        public event ItemClickEventHandler ItemPress;

        /// <summary>Raises ItemClick (the item's and the manager's) as a click on a link does, enabled or not.</summary>
        public virtual void PerformClick() { PerformClick(null); }
        public void PerformClick(BarItemLink link)
        {
            var e = new ItemClickEventArgs(this, link);
            ItemPress?.Invoke(this, e);
            OnClick(link);
            ItemClick?.Invoke(this, e);
            fManager?.RaiseItemClick(e);
        }
        protected virtual void OnClick(BarItemLink link) { }
        public void Refresh() { }

        internal void ApplyCaption(ToolStripItem t)
        {
            t.Text = t.Tag is BarItemLink l && l.UserCaption != null ? l.UserCaption : fCaption;
            t.Image = fGlyph;
            var ps = t.Tag is BarItemLink l2 && l2.PaintStyle != BarItemPaintStyle.Standard ? l2.PaintStyle : PaintStyle;
            if (!(t is ToolStripMenuItem))
                t.DisplayStyle = fGlyph == null ? ToolStripItemDisplayStyle.Text : ps == BarItemPaintStyle.Caption || ps == BarItemPaintStyle.CaptionGlyph ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image;
            if (t.DisplayStyle == ToolStripItemDisplayStyle.Image && string.IsNullOrEmpty(fHint)) t.ToolTipText = fCaption;
        }
        /// <summary>Makes the ToolStripItem of one link, on a toolbar or in a menu.</summary>
        internal ToolStripItem CreateToolItem(BarItemLink link, bool inMenu)
        {
            var t = CreateToolItemCore(link, inMenu);
            t.Tag = link;
            t.Enabled = fEnabled;
            t.Visible = IsShown && (link == null || link.Visible);
            t.ToolTipText = fHint;
            if (Alignment == BarItemLinkAlignment.Right) t.Alignment = ToolStripItemAlignment.Right;
            if (link != null && link.Width > 0 && !(t is ToolStripMenuItem) && !(this is BarEditItem)) { t.AutoSize = false; t.Width = link.Width; } // an editor's link width is its editor's, beside its caption
            ApplyCaption(t);
            if (t is ToolStripMenuItem mi && ItemShortcut != null && ItemShortcut.IsExist)
            {
                // Plain keys (Delete, letters) stay with the focused editor; the form's key handler runs them.
                if (BarManager.IsCommandKey(ItemShortcut.Key)) { try { mi.ShortcutKeys = ItemShortcut.Key; } catch (Exception) { } }
                mi.ShortcutKeyDisplayString = ItemShortcut.ToString();
            }
            ToolItems.Add(t);
            t.Disposed += (s, e) => ToolItems.Remove(t);
            return t;
        }
        internal virtual ToolStripItem CreateToolItemCore(BarItemLink link, bool inMenu)
        {
            ToolStripItem t = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            t.Click += (s, e) => PerformClick(link);
            return t;
        }
        internal void ForgetToolItems() { ToolItems.Clear(); }
    }

    public class BarButtonItem : BarItem
    {
        private bool fDown;
        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption) : base(manager) { Caption = caption; }
        public BarButtonItem(BarManager manager, string caption, int imageIndex) : this(manager, caption) { ImageIndex = imageIndex; }
        public BarButtonStyle ButtonStyle { get; set; }
        public bool Down { get { return fDown; } set { fDown = value; foreach (var t in ToolItems) { if (t is ToolStripButton b) b.Checked = value; else if (t is ToolStripMenuItem m) m.Checked = value; } DownChanged?.Invoke(this, new ItemClickEventArgs(this, null)); } }
        public int GroupIndex { get; set; }
        public bool AllowAllUp { get; set; }
        public bool ActAsDropDown { get; set; }
        public PopupControl DropDownControl { get; set; }
        public bool DropDownEnabled { get; set; } = true;
        public string ShortcutKeyDisplayString { get; set; }
        public event ItemClickEventHandler DownChanged;
        protected override void OnClick(BarItemLink link)
        {
            if (ButtonStyle == BarButtonStyle.Check || ButtonStyle == BarButtonStyle.CheckDropDown) Down = !(fDown && (AllowAllUp || GroupIndex == 0)) || !fDown;
        }
        internal override ToolStripItem CreateToolItemCore(BarItemLink link, bool inMenu)
        {
            if (DropDownControl is PopupMenu pm && !inMenu)
            {
                var split = new ToolStripSplitButton();
                split.ButtonClick += (s, e) => { if (ActAsDropDown) split.ShowDropDown(); else PerformClick(link); };
                split.DropDownOpening += (s, e) => pm.FillDropDown(split.DropDownItems);
                split.DropDownItems.Add(new ToolStripMenuItem(""));
                return split;
            }
            var t = base.CreateToolItemCore(link, inMenu);
            if (t is ToolStripButton b) b.Checked = fDown; else if (t is ToolStripMenuItem m) m.Checked = fDown;
            return t;
        }
    }

    public class BarCheckItem : BarItem
    {
        private bool fChecked;
        public BarCheckItem() { }
        public BarCheckItem(BarManager manager) : base(manager) { }
        public BarCheckItem(BarManager manager, bool check) : base(manager) { fChecked = check; }
        public bool Checked
        {
            get { return fChecked; }
            set
            {
                if (fChecked == value) return;
                fChecked = value;
                foreach (var t in ToolItems) { if (t is ToolStripButton b) b.Checked = value; else if (t is ToolStripMenuItem m) m.Checked = value; }
                CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, null));
            }
        }
        public int GroupIndex { get; set; }
        public DefaultBoolean CheckBoxVisibility { get; set; }
        public BarCheckStyles CheckStyle { get; set; }
        public event ItemClickEventHandler CheckedChanged;
        protected override void OnClick(BarItemLink link) { Checked = !Checked; }
        internal override ToolStripItem CreateToolItemCore(BarItemLink link, bool inMenu)
        {
            var t = base.CreateToolItemCore(link, inMenu);
            if (t is ToolStripButton b) b.Checked = fChecked; else if (t is ToolStripMenuItem m) m.Checked = fChecked;
            return t;
        }
    }
    public enum BarCheckStyles { Standard, Radio }

    public class BarStaticItem : BarItem
    {
        public StringAlignment TextAlignment { get; set; }
        public BarStaticItemSize AutoSize { get; set; } = BarStaticItemSize.Content;
        public int LeftIndent { get; set; }
        public int RightIndent { get; set; }
        public bool AllowHtmlText { get; set; }
        internal override ToolStripItem CreateToolItemCore(BarItemLink link, bool inMenu)
        {
            if (inMenu) return new ToolStripMenuItem { Enabled = false };
            var l = new ToolStripStatusLabel();
            if (AutoSize == BarStaticItemSize.Spring) l.Spring = true;
            else if (AutoSize == BarStaticItemSize.None && Width > 0) { l.AutoSize = false; l.Width = Width; }
            l.TextAlign = TextAlignment == StringAlignment.Far ? ContentAlignment.MiddleRight : TextAlignment == StringAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
            l.Click += (s, e) => PerformClick(link);
            return l;
        }
    }

    /// <summary>A link of a BarEditItem: its own editor on the bar.</summary>
    public class BarEditItemLink : BarItemLink
    {
        internal BarEditItemLink(BarEditItem item, bool beginGroup) : base(item, beginGroup) { }
        internal BaseEdit Editor;
        public BaseEdit ActiveEditor { get { return Editor; } }
        public BarEditItem EditItem { get { return (BarEditItem)Item; } }
        public new void Focus() { Editor?.Focus(); }
        public void ShowEditor() { Editor?.Focus(); }
        public void CloseEditor() { if (Editor != null) EditItem.EditValue = Editor.EditValue; }
        public void HideEditor() { }
        public object EditValue { get { return EditItem.EditValue; } set { EditItem.EditValue = value; } }
    }

    /// <summary>A bar item hosting an editor (made from Edit) whose value is EditValue.</summary>
    public class BarEditItem : BarItem
    {
        private object fEditValue;
        private RepositoryItem fEdit;
        private readonly List<BaseEdit> fEditors = new List<BaseEdit>();
        private bool fSync;
        public BarEditItem() { }
        public BarEditItem(BarManager manager, RepositoryItem edit) : base(manager) { Edit = edit; }
        public RepositoryItem Edit { get { return fEdit; } set { fEdit = value; } }
        public object EditValue
        {
            get { return fEditValue; }
            set
            {
                if (Equals(fEditValue, value)) return;
                fEditValue = value;
                if (!fSync) { fSync = true; try { foreach (var e in fEditors) e.ShowValue(value); } finally { fSync = false; } } // no editor event, as a value set in code raises none
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public int EditWidth { get { return Width; } set { Width = value; } }
        public int EditHeight { get; set; }
        public bool CanOpenEdit { get; set; } = true;
        public bool AutoFillWidth { get; set; }
        public event EventHandler EditValueChanged;
        public event CancelEventHandler ShowingEditor;
        public event ItemClickEventHandler ShownEditor;
        public event ItemClickEventHandler HiddenEditor;
        public BaseEdit ActiveEditor { get { return fEditors.Count > 0 ? fEditors[0] : null; } }
        internal override BarItemLink CreateLink(bool beginGroup) { var l = new BarEditItemLink(this, beginGroup); LinkLinkAdd(l); return l; }
        private void LinkLinkAdd(BarItemLink l) { LinkList.Add(l); }
        internal override ToolStripItem CreateToolItemCore(BarItemLink link, bool inMenu)
        {
            BaseEdit editor = fEdit != null ? fEdit.CreateEditor() : new TextEdit();
            if (fEdit != null) { editor.Properties.Assign(fEdit); }
            if (fEdit is RepositoryItemComboBox combo) { EventHandler follow = (s, e) => editor.Properties.Assign(fEdit); combo.Items.CollectionChanged += follow; editor.Disposed += (s, e) => combo.Items.CollectionChanged -= follow; } // the list filled later, as the repository item is shared
            editor.ShowValue(fEditValue);
            editor.EditValueChanged += (s, e) => { if (fSync) return; fSync = true; try { EditValue = editor.EditValue; foreach (var o in fEditors) if (o != editor) o.EditValue = fEditValue; } finally { fSync = false; } };
            fEditors.Add(editor);
            if (link is BarEditItemLink el) el.Editor = editor;
            editor.Disposed += (s, e) => fEditors.Remove(editor);
            int w = link != null && link.Width > 0 ? link.Width : Width > 0 ? Width : 100;
            editor.Size = new Size(w, 21);
            var host = new ToolStripControlHost(editor) { AutoSize = false, Width = w };
            if (inMenu)
            {
                var mi = new ToolStripMenuItem();
                mi.DropDownItems.Add(host);
                return mi;
            }
            return new CaptionedHost(this, host);
        }
        /// <summary>A ToolStripControlHost whose caption is shown by a label before it.</summary>
        private sealed class CaptionedHost : ToolStripControlHost
        {
            public CaptionedHost(BarEditItem item, ToolStripControlHost inner) : base(MakePanel(item, inner)) { AutoSize = false; Width = Control.Width; Control.Layout += (s, e) => Width = Control.PreferredSize.Width; } // its caption in the bar's font is wider than in the default one (the combo's arrow was cut off)
            private static Control MakePanel(BarEditItem item, ToolStripControlHost inner)
            {
                var editor = inner.Control;
                var p = new FlowLayoutPanel { WrapContents = false, AutoSize = false, Margin = Padding.Empty, Padding = Padding.Empty, Height = 23, BackColor = Color.Transparent };
                if (!string.IsNullOrEmpty(item.Caption) && item.PaintStyle != BarItemPaintStyle.Standard)
                    p.Controls.Add(new Label { Text = item.Caption, AutoSize = true, Margin = new Padding(2, 5, 2, 0) });
                editor.Margin = new Padding(1);
                p.Controls.Add(editor);
                int w = 0; foreach (Control c in p.Controls) w += c.PreferredSize.Width > 0 && c is Label ? c.PreferredSize.Width + 4 : c.Width + 2;
                p.Width = w;
                return p;
            }
        }
    }

    public class BarSubItem : BarItem
    {
        private readonly SubLinks fLinks;
        public BarSubItem() { fLinks = new SubLinks(this); LinksPersistInfo = new LinksInfo { Owner = fLinks }; }
        public BarSubItem(BarManager manager, string caption) : this() { Manager = manager; Caption = caption; }
        public LinksInfo LinksPersistInfo { get; private set; }
        public BarItemLinkCollection ItemLinks { get { return fLinks.Links; } }
        public BarItemLink AddItem(BarItem item) { return fLinks.Links.Add(item); }
        public void AddItems(BarItem[] items) { foreach (var i in items) fLinks.Links.Add(i); }
        public void ClearLinks() { fLinks.Links.Clear(); }
        public MenuDrawMode MenuDrawMode { get; set; }
        public bool AllowDrawArrow { get; set; } = true;
        public event EventHandler Popup;
        public event EventHandler CloseUp;
        private sealed class SubLinks : LinkContainer
        {
            private readonly BarSubItem fOwner;
            public SubLinks(BarSubItem owner) { fOwner = owner; }
            internal override void OnLinksChanged() { }
        }
        internal override ToolStripItem CreateToolItemCore(BarItemLink link, bool inMenu)
        {
            ToolStripDropDownItem t = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            t.DropDownItems.Add(new ToolStripMenuItem(""));
            t.DropDownOpening += (s, e) => { Popup?.Invoke(this, EventArgs.Empty); BarManager.Fill(t.DropDownItems, fLinks.Links); };
            t.DropDownClosed += (s, e) => CloseUp?.Invoke(this, EventArgs.Empty);
            return t;
        }
    }
    public enum MenuDrawMode { Default, LargeImagesText, SmallImagesText }

    public class BarLinkContainerItem : BarSubItem { }

    /// <summary>A list of strings shown as menu entries; a click raises ListItemClick with its index.</summary>
    public class BarListItem : BarItem
    {
        public StringCollection Strings { get; } = new StringCollection();
        public int DataIndex { get; set; } = -1;
        public int ItemIndex { get { return DataIndex; } set { DataIndex = value; } }
        public bool ShowChecks { get; set; }
        public bool ShowNumbers { get; set; }
        public event ListItemClickEventHandler ListItemClick;
        internal override ToolStripItem CreateToolItemCore(BarItemLink link, bool inMenu)
        {
            ToolStripDropDownItem t = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            t.DropDownItems.Add(new ToolStripMenuItem(""));
            t.DropDownOpening += (s, e) =>
            {
                t.DropDownItems.Clear();
                for (int i = 0; i < Strings.Count; i++)
                {
                    int index = i;
                    var mi = new ToolStripMenuItem((ShowNumbers ? (i + 1) + " " : "") + Strings[i]) { Checked = ShowChecks && i == DataIndex };
                    mi.Click += (s2, e2) => { DataIndex = index; ListItemClick?.Invoke(this, new ListItemClickEventArgs(index)); PerformClick(link); };
                    t.DropDownItems.Add(mi);
                }
            };
            return t;
        }
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DrawDragBorder { get; set; } = true;
        public bool DrawSizeGrip { get; set; }
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
        public bool AllowRename { get; set; }
        public bool DisableClose { get; set; }
        public bool DisableCustomization { get; set; }
        public bool RotateWhenVertical { get; set; } = true;
        public bool Hidden { get; set; }
        public bool DrawBorder { get; set; } = true;
    }

    /// <summary>A toolbar, main menu or status bar; shown as a ToolStrip/MenuStrip/StatusStrip.</summary>
    public class Bar : LinkContainer
    {
        private bool fVisible = true;
        internal ToolStrip Strip;
        public Bar() { LinksPersistInfo = new LinksInfo { Owner = this }; }
        public Bar(BarManager manager) : this() { Manager = manager; }
        public Bar(BarManager manager, string name) : this(manager) { BarName = name; }
        public BarManager Manager { get; set; }
        public string BarName { get; set; }
        public string Text { get; set; }
        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
        public Point Offset { get; set; }
        public Point FloatLocation { get; set; }
        public Size FloatSize { get; set; }
        public bool Visible { get { return fVisible; } set { fVisible = value; if (Strip != null) Strip.Visible = value; } }
        public BarOptions OptionsBar { get; } = new BarOptions();
        public LinksInfo LinksPersistInfo { get; private set; }
        public BarItemLinkCollection ItemLinks { get { return Links; } }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public BarItemLink AddItem(BarItem item) { return Links.Add(item); }
        public void AddItems(BarItem[] items) { foreach (var i in items) Links.Add(i); }
        public void ClearLinks() { Links.Clear(); }
        public void BeginUpdate() { fUpdate++; }
        public void EndUpdate() { if (fUpdate > 0) fUpdate--; OnLinksChanged(); }
        private int fUpdate;
        public bool IsMainMenu { get { return Manager != null && Manager.MainMenu == this; } }
        public bool IsStatusBar { get { return Manager != null && Manager.StatusBar == this; } }
        internal override void OnLinksChanged() { if (fUpdate == 0 && Strip != null) Manager?.FillStrip(this); }
    }

    public class BarItems : List<BarItem>
    {
        internal BarManager Owner;
        public new void Add(BarItem item) { base.Add(item); item.Manager = Owner; }
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
        public BarItem this[string name] { get { foreach (var i in this) if (i.Name == name) return i; return null; } }
        public BarItem FindById(int id) { foreach (var i in this) if (i.Id == id) return i; return null; }
    }
    public class Bars : List<Bar>
    {
        internal BarManager Owner;
        public new void Add(Bar bar) { base.Add(bar); bar.Manager = Owner; }
        public void AddRange(Bar[] bars) { foreach (var b in bars) Add(b); }
        public Bar this[string name] { get { foreach (var b in this) if (b.BarName == name) return b; return null; } }
    }
    public class BarManagerCategoryCollection : List<BarManagerCategory>
    {
        public void AddRange(BarManagerCategory[] c) { base.AddRange(c); }
        public BarManagerCategory this[string name] { get { foreach (var c in this) if (c.Name == name) return c; return null; } }
    }
    public class BarDockControls : List<BarDockControl>
    {
        internal BarManager Owner;
        public new void Add(BarDockControl c) { base.Add(c); c.Manager = Owner; }
    }

    /// <summary>The strip area at one side of the form that holds the bars docked there.</summary>
    public class BarDockControl : Panel
    {
        public BarDockControl() { AutoSize = true; AutoSizeMode = AutoSizeMode.GrowAndShrink; }
        public BarManager Manager { get; set; }
        public BarDockStyle DockStyle { get { return (BarDockStyle)(int)Dock; } }
        public bool IsVertical { get { return Dock == System.Windows.Forms.DockStyle.Left || Dock == System.Windows.Forms.DockStyle.Right; } }
    }

    public class BarAndDockingController : Component, ISupportInitialize
    {
        public BarAndDockingController() { }
        public BarAndDockingController(IContainer c) { c?.Add(this); }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel(null);
        public BarPropertiesBar PropertiesBar { get; } = new BarPropertiesBar();
        public BarPropertiesDocking PropertiesDocking { get; } = new BarPropertiesDocking();
        public BarPaintStyle PaintStyleName { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
    public enum BarPaintStyle { Default, Office2003, Skin }
    public class BarPropertiesBar { public bool AllowLinkLighting { get; set; } public bool ScaleIcons { get; set; } public DefaultBoolean MarqueeProgressBar { get; set; } }
    public class BarPropertiesDocking { public bool ShowCaptionImage { get; set; } public bool ViewStyle { get; set; } }

    /// <summary>Owner of the bars and items of a form or control; builds the strips at EndInit.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        private Control fForm;
        private int fInit;
        private DevExpress.XtraBars.ViewInfo.BarSelectionInfo selectionInfo = new DevExpress.XtraBars.ViewInfo.BarSelectionInfo();
        private bool fBuilt;
        public BarManager() { Items = new BarItems { Owner = this }; Bars = new Bars { Owner = this }; DockControls = new BarDockControls { Owner = this }; }
        public BarManager(IContainer container) : this() { container?.Add(this); }
        public BarItems Items { get; private set; }
        public Bars Bars { get; private set; }
        public BarManagerCategoryCollection Categories { get; } = new BarManagerCategoryCollection();
        public BarDockControls DockControls { get; private set; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public Control Form
        {
            get { return fForm; }
            set
            {
                fForm = value;
                // A manager made in code (no EndInit) builds its strips when the form gets its window.
                if (value != null) value.HandleCreated += (s, e) => { if (fInit == 0) Build(); };
            }
        }
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public int MaxItemId { get; set; }
        public BarAndDockingController Controller { get; set; }
        public DevExpress.XtraBars.Docking.DockManager DockManager { get; set; }
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public bool AllowCustomization { get; set; } = true;
        public bool AllowQuickCustomization { get; set; } = true;
        public bool AllowMoveBarOnToolbar { get; set; } = true;
        public bool AllowShowToolbarsPopup { get; set; } = true;
        public bool CloseButtonAffectAllTabs { get; set; }
        public bool ShowScreenTipsInToolbars { get; set; } = true;
        public bool ShowFullMenus { get; set; }
        public bool ShowFullMenusAfterDelay { get; set; }
        public bool UseAltKeyForMenu { get; set; } = true;
        public ToolTipController ToolTipController { get; set; }
        public event ItemClickEventHandler ItemClick;
        public event HighlightedLinkChangedEventHandler HighlightedLinkChanged;
        public event ShortcutItemClickEventHandler ShortcutItemClick;
        internal void RaiseItemClick(ItemClickEventArgs e) { ItemClick?.Invoke(this, e); }
        public void BeginUpdate() { fInit++; }
        public void EndUpdate() { if (fInit > 0) fInit--; Build(); }
        public int GetNewItemId() { return ++MaxItemId; }
        public void BeginInit() { fInit++; }
        public void EndInit() { if (fInit > 0) fInit--; Build(); }
        public void ForceInitialize() { Build(); }
        public void ForceLinkCreate() { Build(); }

        /// <summary>Puts each bar, as a strip, into the BarDockControl at its side, and hooks the form's key shortcuts.</summary>
        private void Build()
        {
            if (fInit > 0 || fForm == null) return;
            foreach (var bar in Bars)
            {
                if (bar.Strip == null)
                {
                    bar.Strip = bar == MainMenu ? new MenuStrip() : bar == StatusBar ? new StatusStrip() : (ToolStrip)new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
                    bar.Strip.Dock = DockStyle.Top;
                    bar.Strip.Text = bar.Text;
                    bar.Strip.Visible = bar.Visible;
                    var host = FindDockControl(bar.DockStyle);
                    if (host != null) { host.Controls.Add(bar.Strip); bar.Strip.BringToFront(); }
                    else { fForm.Controls.Add(bar.Strip); bar.Strip.Dock = bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : DockStyle.Top; }
                }
                FillStrip(bar);
            }
            if (!fBuilt)
            {
                fBuilt = true;
                if (fForm is Form f) { f.KeyPreview = true; f.KeyDown += Form_KeyDown; }
                else fForm.KeyDown += Form_KeyDown;
            }
            DevExpress.XtraBars.Docking.DockManager.FixDockOrder(fForm);
        }
        private BarDockControl FindDockControl(BarDockStyle side)
        {
            var want = side == BarDockStyle.Bottom ? DockStyle.Bottom : side == BarDockStyle.Left ? DockStyle.Left : side == BarDockStyle.Right ? DockStyle.Right : DockStyle.Top;
            foreach (var c in DockControls) if (c.Dock == want) return c;
            return null;
        }
        internal static bool IsCommandKey(Keys k)
        {
            var code = k & Keys.KeyCode;
            return (k & (Keys.Control | Keys.Alt)) != 0 || (code >= Keys.F1 && code <= Keys.F24);
        }
        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Handled) return;
            var focused = fForm is ContainerControl cc ? cc.ActiveControl : null;
            while (focused is ContainerControl inner && inner.ActiveControl != null) focused = inner.ActiveControl;
            if (focused is TextBoxBase && !IsCommandKey(e.KeyData)) return;
            foreach (var item in Items)
            {
                if (item.ItemShortcut == null || !item.ItemShortcut.IsExist || item.ItemShortcut.Key != e.KeyData) continue;
                if (!item.Enabled || !item.IsShown) continue;
                bool onMenu = false;
                foreach (var t in item.ToolItems) if (t is ToolStripMenuItem m && m.ShortcutKeys == e.KeyData) onMenu = true;
                if (onMenu) continue; // a menu item handles its own ShortcutKeys
                var a = new ShortcutItemClickEventArgs(item, item.ItemShortcut);
                ShortcutItemClick?.Invoke(this, a);
                if (a.Cancel) continue;
                item.PerformClick();
                e.Handled = true;
                return;
            }
        }
        internal void FillStrip(Bar bar)
        {
            if (bar.Strip == null) return;
            bar.Strip.SuspendLayout();
            var old = new List<ToolStripItem>();
            foreach (ToolStripItem t in bar.Strip.Items) old.Add(t);
            bar.Strip.Items.Clear();
            foreach (var t in old) t.Dispose();
            bool inMenu = false;
            foreach (var l in bar.Links)
            {
                if (l.BeginGroup && bar.Strip.Items.Count > 0) bar.Strip.Items.Add(new ToolStripSeparator());
                var t = bar == MainMenu && (l.Item is BarSubItem) ? l.Item.CreateToolItem(l, true) : l.Item.CreateToolItem(l, inMenu);
                bar.Strip.Items.Add(t);
            }
            bar.Strip.ResumeLayout();
        }
        internal static void Fill(ToolStripItemCollection items, BarItemLinkCollection links)
        {
            var old = new List<ToolStripItem>();
            foreach (ToolStripItem t in items) old.Add(t);
            items.Clear();
            foreach (var t in old) t.Dispose();
            foreach (var l in links)
            {
                if (l.BeginGroup && items.Count > 0) items.Add(new ToolStripSeparator());
                items.Add(l.Item.CreateToolItem(l, true));
            }
        }
        public BarItem PressedLink { get { return null; } }
        public BarItemLink HighlightedLink { get { return null; } }
        public void HideCustomization() { }
        public void SetPopupContextMenu(Control control, PopupMenu menu) { if (control != null && menu != null) control.MouseUp += (s, e) => { if (e.Button == MouseButtons.Right) menu.ShowPopup(control.PointToScreen(e.Location)); }; }
        public PopupMenu GetPopupContextMenu(Control control) { return null; }
    }

    public class PopupControl : Component { }

    /// <summary>A context menu of item links; shown as a ContextMenuStrip.</summary>
    public class PopupMenu : PopupControl, ISupportInitialize
    {
        private readonly MenuLinks fLinks;
        private ContextMenuStrip fStrip;
        public PopupMenu() { fLinks = new MenuLinks(); LinksPersistInfo = new LinksInfo { Owner = fLinks }; }
        public PopupMenu(IContainer container) : this() { container?.Add(this); }
        public PopupMenu(BarManager manager) : this() { Manager = manager; }
        public BarManager Manager { get; set; }
        public string Name { get; set; }
        public LinksInfo LinksPersistInfo { get; private set; }
        public BarItemLinkCollection ItemLinks { get { return fLinks.Links; } }
        public PopupMenuDrawMode DrawMenuSideStrip { get; set; }
        public MenuDrawMode MenuDrawMode { get; set; }
        public string MenuCaption { get; set; }
        public bool ShowCaption { get; set; }
        public bool Visible { get { return fStrip != null && fStrip.Visible; } }
        public event CancelEventHandler BeforePopup;
        public event EventHandler Popup;
        public event EventHandler CloseUp;
        public BarItemLink AddItem(BarItem item) { return fLinks.Links.Add(item); }
        public void AddItems(BarItem[] items) { foreach (var i in items) fLinks.Links.Add(i); }
        public void ClearLinks() { fLinks.Links.Clear(); }
        public void ShowPopup(Point screenPoint) { ShowPopup(Manager, screenPoint); }
        public void ShowPopup(BarManager manager, Point screenPoint)
        {
            var e = new CancelEventArgs();
            BeforePopup?.Invoke(this, e);
            if (e.Cancel) return;
            if (fStrip == null)
            {
                fStrip = new ContextMenuStrip();
                fStrip.Closed += (s, a) => CloseUp?.Invoke(this, EventArgs.Empty);
            }
            FillDropDown(fStrip.Items);
            Popup?.Invoke(this, EventArgs.Empty);
            if (fStrip.Items.Count > 0) fStrip.Show(screenPoint);
        }
        internal void FillDropDown(ToolStripItemCollection items) { BarManager.Fill(items, fLinks.Links); }
        public void HidePopup() { fStrip?.Close(); }
        public void BeginInit() { }
        public void EndInit() { }
        private sealed class MenuLinks : LinkContainer { internal override void OnLinksChanged() { } }
    }
}

namespace DevExpress.XtraBars.Helpers
{
    /// <summary>Skin menu helper; the stand-in has no skins.</summary>
    public static class SkinHelper
    {
        public static void InitSkinPopupMenu(object link) { }
    }
}

namespace DevExpress.XtraBars.ViewInfo
{
    public class BarLinkViewInfo { }
    /// <summary>Hover/selection state of a bar manager; its timer delays the tooltips.</summary>
    public class BarSelectionInfo
    {
        public Timer ToolTipTimer { get; } = new Timer { Interval = 500 };
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonControl : Control { }
    public class RibbonStatusBar : Control { }
    public class RibbonForm : DevExpress.XtraEditors.XtraForm { }
}

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }
    public enum DockVisibility { Visible, Hidden, AutoHide }

    public class DockPanelEventArgs : EventArgs
    {
        public DockPanelEventArgs(DockPanel panel) { Panel = panel; }
        public DockPanel Panel { get; private set; }
    }
    public delegate void DockPanelEventHandler(object sender, DockPanelEventArgs e);
    public class DockPanelCancelEventArgs : DockPanelEventArgs
    {
        public DockPanelCancelEventArgs(DockPanel panel) : base(panel) { }
        public bool Cancel { get; set; }
    }
    public delegate void DockPanelCancelEventHandler(object sender, DockPanelCancelEventArgs e);
    public class VisibilityChangedEventArgs : DockPanelEventArgs
    {
        public VisibilityChangedEventArgs(DockPanel panel, DockVisibility visibility, DockVisibility oldVisibility) : base(panel) { Visibility = visibility; OldVisibility = oldVisibility; }
        public DockVisibility Visibility { get; private set; }
        public DockVisibility OldVisibility { get; private set; }
    }
    public delegate void VisibilityChangedEventHandler(object sender, VisibilityChangedEventArgs e);
    public class SizingEventArgs : DockPanelEventArgs
    {
        public SizingEventArgs(DockPanel panel, Point pt, Size newSize) : base(panel) { Pt = pt; NewSize = newSize; }
        public Point Pt { get; private set; }
        public Size NewSize { get; private set; }
        public bool Cancel { get; set; }
    }
    public delegate void SizingEventHandler(object sender, SizingEventArgs e);

    public class DockPanelOptions
    {
        public bool AllowDockBottom { get; set; } = true;
        public bool AllowDockFill { get; set; } = true;
        public bool AllowDockLeft { get; set; } = true;
        public bool AllowDockRight { get; set; } = true;
        public bool AllowDockTop { get; set; } = true;
        public bool AllowFloating { get; set; } = true;
        public bool FloatOnDblClick { get; set; } = true;
        public bool ShowAutoHideButton { get; set; } = true;
        public bool ShowCloseButton { get; set; } = true;
        public bool ShowMaximizeButton { get; set; } = true;
    }
    public class DockingOptions
    {
        public bool CloseActiveTabOnly { get; set; } = true;
        public bool FloatOnDblClick { get; set; } = true;
        public bool HideImmediatelyOnAutoHide { get; set; }
        public bool ShowAutoHideButton { get; set; } = true;
        public bool ShowCaptionImage { get; set; }
        public bool ShowCloseButton { get; set; } = true;
        public bool ShowMaximizeButton { get; set; } = true;
        public bool ShowCaptionOnMouseHover { get; set; }
    }
    public class SerializationOptions
    {
        public bool RestoreDockPanelsText { get; set; } = true;
    }

    /// <summary>The client area of a DockPanel.</summary>
    public class ControlContainer : Panel
    {
        public ControlContainer() { Dock = DockStyle.Fill; }
    }

    /// <summary>A panel docked to a side of the form, with a caption bar; Visibility hides or shows it.</summary>
    public class DockPanel : Panel
    {
        private readonly Label fCaption = new Label { Dock = DockStyle.Top, Height = 20, BackColor = SystemColors.ActiveCaption, ForeColor = SystemColors.ActiveCaptionText, TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(4, 0, 0, 0) };
        private readonly Splitter fSplitter = new Splitter();
        private DockingStyle fDock = DockingStyle.Left;
        private DockVisibility fVisibility = DockVisibility.Visible;
        public DockPanel() { Controls.Add(fCaption); Width = 200; }
        public DockPanel(bool createControlContainer, DockingStyle dock, DockManager manager) : this() { Dock = dock; DockManager = manager; if (createControlContainer) Controls.Add(new ControlContainer()); }
        public DockManager DockManager { get; internal set; }
        public Guid ID { get; set; } = Guid.NewGuid();
        public new DockingStyle Dock
        {
            get { return fDock; }
            set
            {
                fDock = value;
                base.Dock = value == DockingStyle.Left ? DockStyle.Left : value == DockingStyle.Right ? DockStyle.Right : value == DockingStyle.Top ? DockStyle.Top : value == DockingStyle.Bottom ? DockStyle.Bottom : value == DockingStyle.Fill ? DockStyle.Fill : DockStyle.None;
                UpdateSplitter();
            }
        }
        public override string Text { get { return fCaption.Text; } set { fCaption.Text = value; base.Text = value; } }
        public DockPanelOptions Options { get; } = new DockPanelOptions();
        public DockVisibility Visibility
        {
            get { return fVisibility; }
            set
            {
                if (fVisibility == value) return;
                var old = fVisibility; fVisibility = value;
                Visible = value != DockVisibility.Hidden;
                fSplitter.Visible = Visible;
                VisibilityChanged?.Invoke(this, new VisibilityChangedEventArgs(this, value, old));
                DockManager?.RaiseVisibilityChanged(this, value, old);
            }
        }
        public bool FloatVertical { get; set; }
        public DefaultBoolean DockVertical { get; set; }
        public int Count { get { int n = 0; foreach (Control c in Controls) if (c is DockPanel) n++; return n; } }
        public bool Tabbed { get; set; }
        public DockPanel ActiveChild { get; set; }
        public int ImageIndex { get; set; } = -1;
        public Image Image { get; set; }
        public Size OriginalSize { get; set; }
        public Point FloatLocation { get; set; }
        public Size FloatSize { get; set; }
        public string Hint { get; set; }
        public string TabText { get; set; }
        public DockingStyle SavedDock { get; set; }
        public ControlContainer ControlContainer { get { foreach (Control c in Controls) if (c is ControlContainer cc) return cc; return null; } }
        public DockPanel ParentPanel { get { return Parent as DockPanel; } }
        public int Index { get; set; }
        public event VisibilityChangedEventHandler VisibilityChanged;
        public event DockPanelCancelEventHandler ClosingPanel;
        public event DockPanelEventHandler ClosedPanel;
        public void Show() { Visibility = DockVisibility.Visible; }
        public new void Hide() { Visibility = DockVisibility.Hidden; }
        public void Close()
        {
            var e = new DockPanelCancelEventArgs(this);
            ClosingPanel?.Invoke(this, e);
            if (e.Cancel) return;
            Visibility = DockVisibility.Hidden;
            ClosedPanel?.Invoke(this, new DockPanelEventArgs(this));
            DockManager?.RaiseClosedPanel(this);
        }
        public void DockTo(DockingStyle style) { Dock = style; }
        public void DockTo(DockPanel panel) { }
        public void MakeFloat() { }
        public DockPanel AddPanel() { var p = new DockPanel(true, DockingStyle.Fill, DockManager); Controls.Add(p); return p; }
        protected override void OnParentChanged(EventArgs e) { base.OnParentChanged(e); UpdateSplitter(); }
        protected override void OnVisibleChanged(EventArgs e) { base.OnVisibleChanged(e); fSplitter.Visible = Visible && fSplitter.Parent != null; }
        /// <summary>Puts a splitter beside the panel so the user can resize it.</summary>
        private void UpdateSplitter()
        {
            if (Parent == null || base.Dock == DockStyle.Fill || base.Dock == DockStyle.None) { fSplitter.Parent?.Controls.Remove(fSplitter); return; }
            fSplitter.Dock = base.Dock;
            if (fSplitter.Parent != Parent) { Parent.Controls.Add(fSplitter); }
            int i = Parent.Controls.GetChildIndex(this);
            Parent.Controls.SetChildIndex(fSplitter, Math.Max(0, i));
        }
        protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); fCaption.SendToBack(); if (!(e.Control is Label)) e.Control.BringToFront(); }
    }

    public class DockPanelCollection : List<DockPanel>
    {
        internal DockManager Owner;
        public void AddRange(DockPanel[] panels) { foreach (var p in panels) { p.DockManager = Owner; Add(p); Owner?.Attach(p); } }
        public DockPanel this[string name] { get { foreach (var p in this) if (p.Name == name) return p; return null; } }
    }

    /// <summary>Owner of the dock panels of a form: puts its root panels on the form docked at their side.</summary>
    public class DockManager : Component, ISupportInitialize
    {
        private ContainerControl fForm;
        public DockManager() { RootPanels = new DockPanelCollection { Owner = this }; Panels = new DockPanelCollection(); }
        public DockManager(IContainer container) : this() { container?.Add(this); }
        public ContainerControl Form { get { return fForm; } set { fForm = value; foreach (var p in RootPanels) Attach(p); } }
        public DockPanelCollection RootPanels { get; private set; }
        public DockPanelCollection Panels { get; private set; }
        public List<string> TopZIndexControls { get; } = new TopZList();
        public BarAndDockingController Controller { get; set; }
        public object Images { get; set; }
        public int AutoHideSpeed { get; set; }
        public int DockModeVS2005FadeFramesCount { get; set; }
        public int DockModeVS2005FadeSpeed { get; set; }
        public DockingOptions DockingOptions { get; } = new DockingOptions();
        public SerializationOptions SerializationOptions { get; } = new SerializationOptions();
        public string LayoutVersion { get; set; }
        public DockPanel ActivePanel { get; set; }
        public event LayoutAllowEventHandler BeforeLoadLayout;
        public event SizingEventHandler Sizing;
        public event VisibilityChangedEventHandler VisibilityChanged;
        public event DockPanelEventHandler ClosedPanel;
        internal void RaiseVisibilityChanged(DockPanel p, DockVisibility v, DockVisibility old) { VisibilityChanged?.Invoke(this, new VisibilityChangedEventArgs(p, v, old)); }
        internal void RaiseClosedPanel(DockPanel p) { ClosedPanel?.Invoke(this, new DockPanelEventArgs(p)); }
        internal void Attach(DockPanel p)
        {
            if (!Panels.Contains(p)) { Panels.Add(p); RegisterDockPanel?.Invoke(this, new DockPanelEventArgs(p)); }
            if (fForm != null && p.Parent == null) { fForm.Controls.Add(p); FixDockOrder(fForm); }
        }
        /// <summary>A panel was taken under this manager.</summary>
        public event DockPanelEventHandler RegisterDockPanel;
        public DockPanel AddPanel(DockingStyle dock) { var p = new DockPanel(true, dock, this); RootPanels.AddRange(new[] { p }); return p; }
        public void RemovePanel(DockPanel panel) { RootPanels.Remove(panel); Panels.Remove(panel); panel.Parent?.Controls.Remove(panel); }
        public void SaveLayoutToXml(string path) { }
        public void RestoreLayoutFromXml(string path) { }
        public void SaveLayoutToStream(System.IO.Stream s) { }
        public void RestoreLayoutFromStream(System.IO.Stream s) { }
        public void BeginUpdate() { }
        public void EndUpdate() { }
        public void BeginInit() { }
        public void EndInit() { if (fForm != null) FixDockOrder(fForm); }

        /// <summary>Orders the form's children so bars dock first, then dock panels, then the rest (fill content).</summary>
        internal static void FixDockOrder(Control form)
        {
            if (form == null) return;
            var panels = new List<Control>(); var docks = new List<Control>();
            foreach (Control c in form.Controls)
            {
                if (c is DockPanel || (c is Splitter && panels.Count >= 0)) panels.Add(c);
                else if (c is BarDockControl) docks.Add(c);
            }
            form.SuspendLayout();
            foreach (var c in panels) c.SendToBack();
            foreach (var c in docks) c.SendToBack();
            form.ResumeLayout();
        }
        private sealed class TopZList : List<string> { public void AddRange(string[] s) { base.AddRange(s); } }
    }
}
