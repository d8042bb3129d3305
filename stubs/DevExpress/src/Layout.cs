// Stand-in for DevExpress.XtraLayout: LayoutControl over a Panel that places each item's control (and
// a caption label) at the item's designer Location/Size inside its groups; groups, tabbed groups,
// empty space, separators and splitters. Own code written from the callers in 022/006/004.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }
    public enum LayoutType { Horizontal, Vertical }

    /// <summary>Item padding (left, right, top, bottom).</summary>
    public struct Padding
    {
        public Padding(int all) : this(all, all, all, all) { }
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        public int All { get { return Left; } set { Left = Right = Top = Bottom = value; } }
        public int Width { get { return Left + Right; } }
        public int Height { get { return Top + Bottom; } }
        public static readonly Padding Empty = new Padding(0);
    }

    public class LayoutGroupEventArgs : EventArgs
    {
        public LayoutGroupEventArgs(LayoutControlGroup group) { Group = group; }
        public LayoutControlGroup Group { get; private set; }
    }
    public delegate void LayoutGroupEventHandler(object sender, LayoutGroupEventArgs e);

    public static class LayoutVisibilityConvertor
    {
        public static LayoutVisibility FromBoolean(bool visible) { return visible ? LayoutVisibility.Always : LayoutVisibility.Never; }
        public static bool ToBoolean(LayoutVisibility v) { return v == LayoutVisibility.Always || v == LayoutVisibility.OnlyInRuntime; }
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }
    public enum TextAlignModeItem { UseParentOptions, AutoSize, CustomSize }
    public enum TextAlignModeGroup { UseParentOptions, AlignLocal, AlignWithChildren, AutoSize, CustomSize }
    public enum TextAlignMode { AlignInLayoutControl, AlignInGroups, AlignInGroupsRecursive, CustomSize, AutoSize }
    public enum ItemLocation { Default, Top, Left, Bottom, Right }
    public enum InsertType { Top, Bottom, Left, Right }

    public class OptionsToolTip
    {
        public string ToolTip { get; set; }
        public string ToolTipTitle { get; set; }
        public ToolTipIconType ToolTipIconType { get; set; }
    }

    /// <summary>An item of a layout: position, size, caption and visibility.</summary>
    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        private LayoutVisibility fVisibility;
        private string fText = "";
        private bool fTextVisible = true;
        internal Label CaptionLabel;
        public LayoutControlGroup Parent { get; internal set; }
        public LayoutControl Owner { get { return Parent != null ? Parent.Owner : OwnerCore; } set { OwnerCore = value; } }
        internal LayoutControl OwnerCore;
        public string Name { get; set; }
        public string Text { get { return fText; } set { fText = value ?? ""; if (CaptionLabel != null) CaptionLabel.Text = fText; } }
        public string CustomizationFormText { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public int X { get { return Location.X; } set { Location = new Point(value, Location.Y); } }
        public int Y { get { return Location.Y; } set { Location = new Point(Location.X, value); } }
        public int Width { get { return Size.Width; } set { Size = new Size(value, Size.Height); } }
        public int Height { get { return Size.Height; } set { Size = new Size(Size.Width, value); } }
        public Rectangle Bounds { get { return new Rectangle(Location, Size); } }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public Utils.Padding Padding { get; set; } = new Utils.Padding(5);
        public Utils.Padding Spacing { get; set; }
        public LayoutVisibility Visibility { get { return fVisibility; } set { fVisibility = value; Owner?.Arrange(); } }
        public bool TextVisible { get { return fTextVisible; } set { fTextVisible = value; Owner?.Arrange(); } }
        public Size TextSize { get; set; }
        public Locations TextLocation { get; set; }
        public TextAlignModeItem TextAlignMode { get; set; }
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public Image Image { get; set; }
        public ContentAlignment ImageAlignment { get; set; }
        public int ImageIndex { get; set; } = -1;
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool AllowHtmlStringInCaption { get; set; }
        public bool AllowHotTrack { get; set; }
        public OptionsToolTip OptionsToolTip { get; } = new OptionsToolTip();
        public object Tag { get; set; }
        public bool IsHidden { get { return Owner != null && Owner.HiddenItems.Contains(this); } }
        public bool Visible { get { return LayoutVisibilityConvertor.ToBoolean(Visibility) && !IsHidden && (Parent == null || Parent.IsItemShown); } }
        public virtual bool IsGroup { get { return false; } }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        private bool fContentVisible = true;
        public bool ContentVisible { get { return fContentVisible; } set { if (fContentVisible == value) return; fContentVisible = value; Owner?.Arrange(); } }
        public void BeginInit() { }
        public void EndInit() { }
        public void RestoreFromCustomization() { RestoreFromCustomization(null, InsertType.Bottom); }
        public void RestoreFromCustomization(BaseLayoutItem baseItem, InsertType type) { Owner?.HiddenItems.Remove(this); Owner?.Arrange(); }
        public void HideToCustomization() { Owner?.HiddenItems.Add(this); Owner?.Arrange(); }
        public virtual void Move(BaseLayoutItem baseItem, InsertType type) { }
        internal abstract void ArrangeIn(LayoutControl owner, Point origin, bool shown, int dy, int dh);
        /// <summary>Whether the item holds something that should take extra height (grid, tree, memo, chart, panel).</summary>
        internal virtual bool Stretchable { get { return false; } }
        /// <summary>The height the item takes beyond its designed one: its control's minimum height (IXtraResizableControl), a group's items' growth.</summary>
        internal virtual int Grow { get { return 0; } }
        /// <summary>The item's bounds in the layout control, stretched with the control beyond its designed size.</summary>
        internal Rectangle ScaledBounds(LayoutControl owner, Point origin, int dy, int dh)
        {
            double sx = owner.ScaleX;
            int w = (int)Math.Round(Size.Width * sx), h = Math.Max(0, Size.Height + dh);
            if (SizeConstraintsType == SizeConstraintsType.Custom)
            {
                if (MaxSize.Width > 0) w = Math.Min(w, Math.Max(MaxSize.Width, Size.Width));
                if (MaxSize.Height > 0) h = Math.Min(h, Math.Max(MaxSize.Height, Size.Height));
            }
            return new Rectangle(origin.X + (int)Math.Round(Location.X * sx), origin.Y + Location.Y + dy, w, h);
        }
    }

    /// <summary>An item holding one control, with an optional caption at its left or top.</summary>
    public class LayoutControlItem : BaseLayoutItem
    {
        private Control fControl;
        public LayoutControlItem() { }
        public LayoutControlItem(LayoutControl layoutControl, Control control) { OwnerCore = layoutControl; Control = control; }
        public Control Control
        {
            get { return fControl; }
            set
            {
                fControl = value;
                // the layout follows a control's size limits as they change
                if (value is DevExpress.Utils.Controls.IXtraResizableControl r) r.Changed += (s, e) => { var o = Owner; if (o != null && o.IsHandleCreated && o.InvokeRequired) o.BeginInvoke(new MethodInvoker(o.Arrange)); else o?.Arrange(); };
                Owner?.Arrange();
            }
        }
        public ContentAlignment ControlAlignment { get; set; }
        public int TextToControlDistance { get; set; } = 5;
        public bool FillControlToClientArea { get; set; } = true;
        public bool TrimClientAreaToControl { get; set; } = true;
        public int ControlMaxSize { get; set; }
        internal override bool Stretchable
        {
            get
            {
                var c = fControl;
                if (c == null) return false;
                // a control whose limits hold its height (IXtraResizableControl's MaxSize) takes no extra height
                if (c is DevExpress.Utils.Controls.IXtraResizableControl r && r.MaxSize.Height > 0 && SizeConstraintsType != SizeConstraintsType.Custom) return false;
                // a height its constraints hold (a button row with its maximum height) takes no extra height
                if (SizeConstraintsType == SizeConstraintsType.Custom && MaxSize.Height > 0 && MaxSize.Height <= Size.Height) return false;
                if (c is DevExpress.XtraEditors.MemoEdit || c is DevExpress.XtraEditors.MemoExEdit) return true;
                if (c is DevExpress.XtraEditors.BaseEdit || c is ButtonBase || c is Label || c is DevExpress.XtraEditors.LabelControl || c is TextBox || c is ComboBox) return false;
                return true;
            }
        }

        internal override int Grow
        {
            get
            {
                var r = fControl as DevExpress.Utils.Controls.IXtraResizableControl;
                if (r == null || SizeConstraintsType == SizeConstraintsType.Custom || !LayoutVisibilityConvertor.ToBoolean(Visibility)) return 0;
                return Math.Max(0, r.MinSize.Height + Padding.Height - Size.Height);
            }
        }

        internal override void ArrangeIn(LayoutControl owner, Point origin, bool shown, int dy, int dh)
        {
            var b = ScaledBounds(owner, origin, dy, dh);
            bool vis = shown && LayoutVisibilityConvertor.ToBoolean(Visibility) && !IsHidden;
            var inner = new Rectangle(b.X + Padding.Left, b.Y + Padding.Top, Math.Max(0, b.Width - Padding.Width), Math.Max(0, b.Height - Padding.Height));
            bool showText = TextVisible && !string.IsNullOrEmpty(Text);
            if (showText)
            {
                if (CaptionLabel == null) { CaptionLabel = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true }; owner.Controls.Add(CaptionLabel); CaptionLabel.BringToFront(); }
                CaptionLabel.Text = Text;
                if (AppearanceItemCaption.Options.UseFont) CaptionLabel.Font = AppearanceItemCaption.Font;
                if (AppearanceItemCaption.Options.UseForeColor) CaptionLabel.ForeColor = AppearanceItemCaption.ForeColor;
                int tw = TextSize.Width > 0 ? TextSize.Width : TextRenderer.MeasureText(Text, CaptionLabel.Font).Width + 2;
                int th = TextSize.Height > 0 ? TextSize.Height : CaptionLabel.Font.Height + 2;
                if (TextLocation == Locations.Top)
                {
                    CaptionLabel.Bounds = new Rectangle(inner.X, inner.Y, inner.Width, th);
                    inner = new Rectangle(inner.X, inner.Y + th + TextToControlDistance, inner.Width, Math.Max(0, inner.Height - th - TextToControlDistance));
                }
                else if (TextLocation == Locations.Right)
                {
                    CaptionLabel.Bounds = new Rectangle(inner.Right - tw, inner.Y, tw, inner.Height);
                    inner = new Rectangle(inner.X, inner.Y, Math.Max(0, inner.Width - tw - TextToControlDistance), inner.Height);
                }
                else
                {
                    CaptionLabel.Bounds = new Rectangle(inner.X, inner.Y, tw, inner.Height);
                    inner = new Rectangle(inner.X + tw + TextToControlDistance, inner.Y, Math.Max(0, inner.Width - tw - TextToControlDistance), inner.Height);
                }
                CaptionLabel.Visible = vis;
            }
            else if (CaptionLabel != null) CaptionLabel.Visible = false;
            if (fControl != null)
            {
                if (fControl.Parent != owner) { owner.Controls.Add(fControl); fControl.BringToFront(); }
                fControl.Dock = DockStyle.None;
                if (fControl is DevExpress.XtraEditors.BaseEdit && !(fControl is DevExpress.XtraEditors.MemoEdit) && inner.Height > 24 && !(fControl is DevExpress.XtraEditors.RadioGroup) && !(fControl is DevExpress.XtraEditors.PictureEdit))
                    inner = new Rectangle(inner.X, inner.Y + (inner.Height - 22) / 2, inner.Width, 22);
                fControl.Bounds = inner;
                fControl.Visible = vis && ContentVisible;
            }
        }
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
        public EmptySpaceItem() { TextVisible = false; }
        public EmptySpaceItem(LayoutControlGroup parent) : this() { }
        internal override void ArrangeIn(LayoutControl owner, Point origin, bool shown, int dy, int dh) { }
    }
    public class SimpleSeparator : BaseLayoutItem
    {
        internal override void ArrangeIn(LayoutControl owner, Point origin, bool shown, int dy, int dh) { }
    }
    public class SimpleLabelItem : BaseLayoutItem
    {
        internal override void ArrangeIn(LayoutControl owner, Point origin, bool shown, int dy, int dh)
        {
            if (CaptionLabel == null) { CaptionLabel = new Label { AutoSize = false }; owner.Controls.Add(CaptionLabel); CaptionLabel.BringToFront(); }
            CaptionLabel.Text = Text;
            CaptionLabel.Bounds = ScaledBounds(owner, origin, dy, dh);
            CaptionLabel.Visible = shown && LayoutVisibilityConvertor.ToBoolean(Visibility);
        }
    }
    public class SplitterItem : BaseLayoutItem
    {
        internal override void ArrangeIn(LayoutControl owner, Point origin, bool shown, int dy, int dh) { }
        public bool IsVertical { get; set; }
    }

    public class LayoutGroupItemCollection : IEnumerable<BaseLayoutItem>
    {
        private readonly LayoutControlGroup fOwner;
        private readonly List<BaseLayoutItem> fList = new List<BaseLayoutItem>();
        internal LayoutGroupItemCollection(LayoutControlGroup owner) { fOwner = owner; }
        public BaseLayoutItem this[int index] { get { return fList[index]; } }
        public int Count { get { return fList.Count; } }
        public void Add(BaseLayoutItem item) { item.Parent = fOwner; fList.Add(item); fOwner.Owner?.Arrange(); }
        public void AddRange(BaseLayoutItem[] items) { foreach (var i in items) { i.Parent = fOwner; fList.Add(i); } fOwner.Owner?.Arrange(); }
        public void Remove(BaseLayoutItem item) { fList.Remove(item); fOwner.Owner?.Arrange(); }
        public bool Contains(BaseLayoutItem item) { return fList.Contains(item); }
        public int IndexOf(BaseLayoutItem item) { return fList.IndexOf(item); }
        public void Clear() { fList.Clear(); }
        public IEnumerator<BaseLayoutItem> GetEnumerator() { return fList.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return fList.GetEnumerator(); }
    }

    /// <summary>A group of items, drawn with a caption border when GroupBordersVisible.</summary>
    public class LayoutControlGroup : LayoutControlItem
    {
        private bool fExpanded = true;
        private GroupBox fBorder;
        private Button fExpander;
        public LayoutControlGroup() { Items = new LayoutGroupItemCollection(this); Padding = new Utils.Padding(0); }
        public LayoutGroupItemCollection Items { get; private set; }
        public bool GroupBordersVisible { get; set; } = true;
        public bool Expanded { get { return fExpanded; } set { if (fExpanded == value) return; fExpanded = value; Owner?.RaiseGroupExpandChanged(this); Owner?.Arrange(); } }
        public bool ExpandButtonVisible { get; set; }
        public bool ExpandOnDoubleClick { get; set; }
        public AppearanceObject AppearanceGroup { get; } = new AppearanceObject();
        public Image CaptionImage { get; set; }
        public ContentAlignment ContentImageAlignment { get; set; }
        public LayoutType DefaultLayoutType { get; set; }
        public bool EnableIndentsWithoutBorders { get; set; }
        public new TextAlignModeGroup TextAlignMode { get; set; }
        public override bool IsGroup { get { return true; } }
        private bool fEnabled = true;
        public bool Enabled { get { return fEnabled; } set { fEnabled = value; SetEnabled(this, value); } }
        private static void SetEnabled(LayoutControlGroup g, bool v) { foreach (var i in g.Items) { if (i is LayoutControlGroup sg) SetEnabled(sg, v); else if (i is LayoutControlItem li && li.Control != null) li.Control.Enabled = v; } }
        public event EventHandler Click;
        internal void RaiseClick() { Click?.Invoke(this, EventArgs.Empty); }
        public DevExpress.XtraLayout.ViewInfo.LayoutGroupViewInfo ViewInfo { get { return new DevExpress.XtraLayout.ViewInfo.LayoutGroupViewInfo(this); } }
        internal bool IsItemShown { get { return fExpanded && (Parent == null || Parent.IsItemShown); } }
        internal TabbedControlGroup TabOwner;
        public LayoutControlItem AddItem() { var i = new LayoutControlItem(); Items.Add(i); return i; }
        public LayoutControlItem AddItem(string text, Control control) { var i = new LayoutControlItem { Text = text, Control = control }; Items.Add(i); return i; }
        public BaseLayoutItem AddItem(BaseLayoutItem item) { Items.Add(item); return item; }
        public LayoutControlGroup AddGroup() { var g = new LayoutControlGroup(); Items.Add(g); return g; }
        public LayoutControlGroup AddGroup(string text) { var g = new LayoutControlGroup { Text = text }; Items.Add(g); return g; }
        public void BeginUpdate() { }
        public void EndUpdate() { Owner?.Arrange(); }

        internal override void ArrangeIn(LayoutControl owner, Point origin, bool shown, int dy, int dh)
        {
            bool vis = shown && LayoutVisibilityConvertor.ToBoolean(Visibility) && !IsHidden;
            var b = ScaledBounds(owner, origin, dy, dh);
            Point inner = b.Location;
            bool border = GroupBordersVisible && Parent != null && TabOwner == null;
            if (border)
            {
                if (fBorder == null) { fBorder = new GroupBox(); owner.Controls.Add(fBorder); fBorder.SendToBack(); }
                fBorder.Text = TextVisible ? Text : "";
                fBorder.Bounds = fExpanded ? b : new Rectangle(b.Location, new Size(b.Width, 22));
                fBorder.Visible = vis;
                inner = new Point(b.X + 2, b.Y + (TextVisible ? 20 : 4));
                // the caption's expand button shows or hides the group's items
                if (ExpandButtonVisible && fExpander == null) { fExpander = new Button { Name = Name + "Expand" }; fExpander.Click += (s, e) => Expanded = !Expanded; owner.Controls.Add(fExpander); fExpander.BringToFront(); }
            }
            else if (fBorder != null) fBorder.Visible = false;
            if (fExpander != null) { fExpander.Text = fExpanded ? "-" : "+"; fExpander.Bounds = new Rectangle(b.Right - 24, b.Y, 22, 22); fExpander.Visible = vis && border; }
            ArrangeChildren(owner, Items, inner, vis && fExpanded, dh - Grow, Parent == null && TabOwner == null);
        }
        internal override bool Stretchable { get { foreach (var i in Items) if (LayoutVisibilityConvertor.ToBoolean(i.Visibility) && i.Stretchable) return true; return false; } }
        /// <summary>An expanded group's items' growth, and the height of its items when it was designed collapsed.</summary>
        internal override int Grow
        {
            get
            {
                if (!fExpanded || !LayoutVisibilityConvertor.ToBoolean(Visibility) || Items.Count == 0) return 0;
                int border = GroupBordersVisible && Parent != null && TabOwner == null ? (TextVisible ? 24 : 8) : 0;
                return Math.Max(0, Items.Max(i => i.Location.Y + i.Size.Height) + border + Push(Items.ToList(), null, null, null) - Size.Height);
            }
        }

        /// <summary>Items move down by the growth of the items on whose bottom they stand; empty space and stretchable items take it
        /// (empty space all its height, stretchable items half theirs, none below their minimum). Gives each item's shift and the height it takes, and the growth at the bottom.
        /// In the root (gross), the extra height of the layout control first holds an item's growth, as its minimum fits in it.</summary>
        internal static int Push(IList<BaseLayoutItem> items, int[] dh, int[] push, int[] take, bool gross = false)
        {
            int n = items.Count, bottom = 0, grown = 0;
            var move = new int[n];
            push = push ?? new int[n]; take = take ?? new int[n];
            foreach (int k in Enumerable.Range(0, n).OrderBy(k => items[k].Location.Y).ThenBy(k => items[k].Size.Height))
            {
                var i = items[k];
                for (int j = 0; j < n; j++)
                    if (items[j].Location.Y + items[j].Size.Height == i.Location.Y && items[j].Location.X < i.Location.X + i.Size.Width && i.Location.X < items[j].Location.X + items[j].Size.Width)
                        push[k] = Math.Max(push[k], move[j]);
                if (i is EmptySpaceItem || i.Stretchable)
                    take[k] = Math.Max(0, Math.Min(push[k], i.Size.Height + (dh == null ? 0 : dh[k]) - (i is EmptySpaceItem ? 0 : i.Grow > 0 ? i.Size.Height : i.Size.Height / 2)));
                move[k] = push[k] + i.Grow - take[k] - Held(i, dh, k, gross);
                bottom = Math.Max(bottom, i.Location.Y + i.Size.Height);
            }
            for (int k = 0; k < n; k++) if (items[k].Location.Y + items[k].Size.Height == bottom) grown = Math.Max(grown, move[k]);
            return grown;
        }
        static int Held(BaseLayoutItem i, int[] dh, int k, bool gross) { return gross && dh != null ? Math.Min(Math.Max(0, dh[k]), i.Grow) : 0; }

        /// <summary>Lays out items; extra (or missing) height goes to the stretchable items of the lowest stretchable row, and items below move down (or up).
        /// Without a stretchable row, missing height is given up by rows holding only a hidden item, then only empty space, and items below move up.
        /// An item that grows (Grow) moves the items below it down (Push).</summary>
        internal static void ArrangeChildren(LayoutControl owner, IEnumerable<BaseLayoutItem> items, Point origin, bool shown, int extraH, bool gross = false)
        {
            int split = -1;
            if (extraH != 0)
                foreach (var i in items)
                    if (LayoutVisibilityConvertor.ToBoolean(i.Visibility) && i.Stretchable) split = Math.Max(split, i.Location.Y + i.Size.Height);
            int need = split < 0 ? -extraH : 0;
            var given = new List<KeyValuePair<int, int>>();
            foreach (var g in items.Where(g => need > 0 && (g is EmptySpaceItem || !LayoutVisibilityConvertor.ToBoolean(g.Visibility) || g.IsHidden)
                && !items.Any(o => o != g && o.Location.Y < g.Location.Y + g.Size.Height && o.Location.Y + o.Size.Height > g.Location.Y)).OrderBy(g => g is EmptySpaceItem).ToList())
            { int t = Math.Max(0, Math.Min(need, g.Size.Height)); need -= t; given.Add(new KeyValuePair<int, int>(g.Location.Y + g.Size.Height, t)); }
            var list = items.ToList();
            int n = list.Count;
            int[] dys = new int[n], dhs = new int[n], push = new int[n], take = new int[n];
            for (int k = 0; k < n; k++)
            {
                var i = list[k];
                int dy = 0, dh = 0;
                if (split >= 0)
                {
                    if (i.Location.Y >= split - 1) dy = extraH;
                    else if (i.Location.Y + i.Size.Height >= split - 1) dh = extraH;
                }
                foreach (var g in given) if (i.Location.Y >= g.Key) dy -= g.Value;
                dys[k] = dy; dhs[k] = dh;
            }
            Push(list, dhs, push, take, gross);
            for (int k = 0; k < n; k++) list[k].ArrangeIn(owner, origin, shown, dys[k] + push[k], dhs[k] + list[k].Grow - take[k] - Held(list[k], dhs, k, gross));
        }
    }

    public class TabbedGroupPageCollection : IEnumerable<LayoutControlGroup>
    {
        private readonly TabbedControlGroup fOwner;
        private readonly List<LayoutControlGroup> fList = new List<LayoutControlGroup>();
        internal TabbedGroupPageCollection(TabbedControlGroup owner) { fOwner = owner; }
        public LayoutControlGroup this[int index] { get { return fList[index]; } }
        public int Count { get { return fList.Count; } }
        public void Add(LayoutControlGroup g) { g.TabOwner = fOwner; g.Parent = fOwner.Parent; fList.Add(g); fOwner.Owner?.Arrange(); }
        public void AddRange(BaseLayoutItem[] groups) { foreach (LayoutControlGroup g in groups) Add(g); }
        public void AddRange(LayoutControlGroup[] groups) { foreach (var g in groups) Add(g); }
        public int IndexOf(LayoutControlGroup g) { return fList.IndexOf(g); }
        public IEnumerator<LayoutControlGroup> GetEnumerator() { return fList.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return fList.GetEnumerator(); }
    }

    public class LayoutTabPageChangedEventArgs : EventArgs
    {
        public LayoutTabPageChangedEventArgs(LayoutControlGroup prevPage, LayoutControlGroup page) { PrevPage = prevPage; Page = page; }
        public LayoutControlGroup PrevPage { get; private set; }
        public LayoutControlGroup Page { get; private set; }
    }
    public delegate void LayoutTabPageChangedEventHandler(object sender, LayoutTabPageChangedEventArgs e);

    /// <summary>Groups shown as tab pages; a TabControl strip selects the shown group.</summary>
    public class TabbedControlGroup : BaseLayoutItem
    {
        private TabControl fTabs;
        private int fSelected;
        private bool fSync;
        public TabbedControlGroup() { TabPages = new TabbedGroupPageCollection(this); }
        public TabbedGroupPageCollection TabPages { get; private set; }
        public LayoutControlGroup SelectedTabPage
        {
            get { return fSelected >= 0 && fSelected < TabPages.Count ? TabPages[fSelected] : null; }
            set { int i = TabPages.IndexOf(value); if (i >= 0) SelectedTabPageIndex = i; }
        }
        public int SelectedTabPageIndex
        {
            get { return fSelected; }
            set
            {
                if (value == fSelected) return;
                var prev = SelectedTabPage; fSelected = value;
                Owner?.Arrange();
                SelectedPageChanged?.Invoke(this, new LayoutTabPageChangedEventArgs(prev, SelectedTabPage));
            }
        }
        public event LayoutTabPageChangedEventHandler SelectedPageChanged;
        public AppearanceObject AppearanceTabPage { get; } = new AppearanceObject();
        internal override bool Stretchable { get { foreach (var p in TabPages) if (p.Stretchable) return true; return false; } }
        internal override int Grow { get { return TabPages.Count == 0 ? 0 : TabPages.Max(p => p.Grow); } }
        internal override void ArrangeIn(LayoutControl owner, Point origin, bool shown, int dy, int dh)
        {
            bool vis = shown && LayoutVisibilityConvertor.ToBoolean(Visibility) && !IsHidden;
            var b = ScaledBounds(owner, origin, dy, dh);
            if (fTabs == null)
            {
                fTabs = new TabControl();
                fTabs.SelectedIndexChanged += (s, e) => { if (!fSync) SelectedTabPageIndex = fTabs.SelectedIndex; };
                owner.Controls.Add(fTabs);
                fTabs.SendToBack();
            }
            fSync = true;
            if (fTabs.TabPages.Count != TabPages.Count)
            {
                fTabs.TabPages.Clear();
                foreach (var g in TabPages) fTabs.TabPages.Add(g.Text);
            }
            if (fSelected < fTabs.TabPages.Count) fTabs.SelectedIndex = fSelected;
            fSync = false;
            fTabs.Bounds = new Rectangle(b.X, b.Y, b.Width, 24);
            fTabs.Visible = vis;
            for (int i = 0; i < TabPages.Count; i++)
            {
                var g = TabPages[i];
                g.ArrangeIn(owner, new Point(b.X - (int)Math.Round(g.Location.X * owner.ScaleX), b.Y + 26 - g.Location.Y), vis && i == fSelected, 0, dh);
            }
        }
    }

    public class LayoutAppearanceCollection
    {
        public AppearanceObject DisabledLayoutGroupCaption { get; } = new AppearanceObject();
        public AppearanceObject DisabledLayoutItem { get; } = new AppearanceObject();
        public AppearanceObject Control { get; } = new AppearanceObject();
        public AppearanceObject ControlFocused { get; } = new AppearanceObject();
        public AppearanceObject ControlDisabled { get; } = new AppearanceObject();
        public AppearanceObject ControlReadOnly { get; } = new AppearanceObject();
        public AppearanceObject ControlDropDown { get; } = new AppearanceObject();
    }
    public class OptionsView
    {
        public Color ItemBorderColor { get; set; }
        public bool UseDefaultDragAndDropRendering { get; set; } = true;
        public bool DrawItemBorders { get; set; }
        public bool HighlightFocusedItem { get; set; }
        public bool AllowItemSkinning { get; set; } = true;
    }
    public class OptionsCustomizationForm
    {
        public bool ShowPropertyGrid { get; set; }
        public bool ShowLoadButton { get; set; } = true;
        public bool ShowSaveButton { get; set; } = true;
    }
    public class HiddenItemsCollection : List<BaseLayoutItem>
    {
        public void AddRange(BaseLayoutItem[] items) { base.AddRange(items); }
    }

    /// <summary>Layout over a Panel: the Root group's items place their controls at their designer bounds.</summary>
    public class LayoutControl : Panel, ISupportInitialize, DevExpress.XtraEditors.IStyleController
    {
        private int fUpdate;
        private LayoutControlGroup fRoot;
        public LayoutControl() { AutoScroll = true; Root = new LayoutControlGroup { GroupBordersVisible = false, TextVisible = false }; }
        public LayoutControlGroup Root
        {
            get { return fRoot; }
            set { fRoot = value; if (value != null) { value.OwnerCore = this; value.Parent = null; } Arrange(); }
        }
        public HiddenItemsCollection HiddenItems { get; } = new HiddenItemsCollection();
        public LayoutAppearanceCollection Appearance { get; } = new LayoutAppearanceCollection();
        AppearanceObject DevExpress.XtraEditors.IStyleController.Appearance { get { return Appearance.Control; } }
        public OptionsView OptionsView { get; } = new OptionsView();
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public bool AllowCustomizationMenu { get; set; } = true;
        public bool AllowCustomization { get; set; }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel(null);
        public event LayoutGroupEventHandler GroupExpandChanged;
        public event EventHandler ItemSelectionChanged;
        internal void RaiseGroupExpandChanged(LayoutControlGroup g) { GroupExpandChanged?.Invoke(this, new LayoutGroupEventArgs(g)); }
        public void BeginUpdate() { fUpdate++; }
        public void EndUpdate() { if (fUpdate > 0) fUpdate--; Arrange(); }
        public void BeginInit() { fUpdate++; }
        public void EndInit() { if (fUpdate > 0) fUpdate--; Arrange(); }
        public void Refresh(bool a, bool b) { Arrange(); }
        public void BestFit() { Arrange(); }
        public void ShowCustomizationForm() { }
        public void HideCustomizationForm() { }
        public void RestoreLayoutFromXml(string path) { }
        public void SaveLayoutToXml(string path) { }
        public void RestoreLayoutFromStream(System.IO.Stream s) { }
        public void SaveLayoutToStream(System.IO.Stream s) { }

        /// <summary>Places every item's control at its bounds (designer coordinates) from the scroll position: the control scrolls when its items are larger than it.</summary>
        internal double ScaleX = 1;
        internal void Arrange()
        {
            if (fUpdate > 0 || fRoot == null || IsDisposed) return;
            var rs = fRoot.Size;
            // the root's items fill its width, also where the designer left them a few pixels wider than the root
            foreach (BaseLayoutItem i in fRoot.Items) rs.Width = Math.Max(rs.Width, i.Location.X + i.Size.Width);
            ScaleX = rs.Width > 0 && ClientSize.Width > rs.Width ? ClientSize.Width / (double)rs.Width : 1;
            // A control smaller than designed shrinks its stretchable row, as a dialog sized below its designer height needs.
            int extraH = rs.Height > 0 ? Math.Max(-rs.Height / 2, ClientSize.Height - rs.Height) : 0;
            SuspendLayout();
            try { fRoot.ArrangeIn(this, AutoScrollPosition, true, 0, extraH + fRoot.Grow); }
            finally { ResumeLayout(false); }
        }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Arrange(); }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); if (IsHandleCreated) Arrange(); }
        protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); }

        public Control Control { get { return this; } }
        public LayoutControlItem GetItemByControl(Control control) { return Find(fRoot, control); }
        private static LayoutControlItem Find(LayoutControlGroup g, Control c)
        {
            if (g == null) return null;
            foreach (var i in g.Items)
            {
                if (i is LayoutControlGroup sub) { var r = Find(sub, c); if (r != null) return r; }
                else if (i is TabbedControlGroup t) { foreach (var p in t.TabPages) { var r = Find(p, c); if (r != null) return r; } }
                else if (i is LayoutControlItem li && li.Control == c) return li;
            }
            return null;
        }
        public IEnumerable<BaseLayoutItem> Items
        {
            get { var l = new List<BaseLayoutItem>(); Collect(fRoot, l); return l; }
        }
        private static void Collect(LayoutControlGroup g, List<BaseLayoutItem> l)
        {
            if (g == null) return;
            foreach (var i in g.Items)
            {
                l.Add(i);
                if (i is LayoutControlGroup sub) Collect(sub, l);
                else if (i is TabbedControlGroup t) foreach (var p in t.TabPages) { l.Add(p); Collect(p, l); }
            }
        }
    }
}

namespace DevExpress.XtraLayout.ViewInfo
{
    public class LayoutGroupViewInfo
    {
        public LayoutGroupViewInfo(LayoutControlGroup owner) { Owner = owner; }
        public LayoutControlGroup Owner { get; private set; }
        public Rectangle BoundsRelativeToControl { get { return Owner.Bounds; } }
        public GroupBorderInfo BorderInfo { get { return new GroupBorderInfo(Owner); } }
    }
    public class GroupBorderInfo
    {
        internal GroupBorderInfo(LayoutControlGroup g) { ButtonBounds = new Rectangle(g.Location.X + g.Size.Width - 20, g.Location.Y, 20, 20); }
        public Rectangle ButtonBounds { get; private set; }
    }
}
