// Stand-in for DevExpress.XtraTab (XtraTabControl over TabControl), DevExpress.XtraWizard (WizardControl
// over a Panel with page switching and Back/Next/Finish/Cancel buttons), DevExpress.LookAndFeel,
// DevExpress.Skins and DevExpress.Data, as 022 OBDETO.UI, 006 VeltaRio and 004 Psi call them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }
    public enum ActiveLookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, WindowsXP, Skin }

    /// <summary>Look-and-feel settings; the stand-in draws with the system look, so these are only kept.</summary>
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel(null);
        public UserLookAndFeel(object owner) { }
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public string SkinName { get; set; } = "";
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }
        public ActiveLookAndFeelStyle ActiveStyle { get { return UseWindowsXPTheme ? ActiveLookAndFeelStyle.WindowsXP : (ActiveLookAndFeelStyle)(int)Style; } }
        public UserLookAndFeel ActiveLookAndFeel { get { return UseDefaultLookAndFeel && this != Default ? Default : this; } }
        public string ActiveSkinName { get { return SkinName; } }
        public void SetStyle(LookAndFeelStyle style, bool useWindowsXPTheme, bool useDefaultLookAndFeel) { Style = style; UseWindowsXPTheme = useWindowsXPTheme; UseDefaultLookAndFeel = useDefaultLookAndFeel; }
        public void SetStyle(LookAndFeelStyle style, bool useWindowsXPTheme, bool useDefaultLookAndFeel, string skinName) { SetStyle(style, useWindowsXPTheme, useDefaultLookAndFeel); SkinName = skinName; }
        public void SetDefaultStyle() { Style = LookAndFeelStyle.Skin; UseWindowsXPTheme = false; UseDefaultLookAndFeel = true; }
        public void SetSkinStyle(string skinName) { SkinName = skinName; Style = LookAndFeelStyle.Skin; }
        public void Assign(UserLookAndFeel source) { if (source == null) return; Style = source.Style; SkinName = source.SkinName; UseDefaultLookAndFeel = source.UseDefaultLookAndFeel; UseWindowsXPTheme = source.UseWindowsXPTheme; }
        public event EventHandler StyleChanged;
    }

}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }

    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs() : this(CollectionChangeAction.Refresh, -1) { }
        public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow) { Action = action; ControllerRow = controllerRow; }
        public CollectionChangeAction Action { get; private set; }
        public int ControllerRow { get; private set; }
    }
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}

namespace DevExpress.XtraTab
{
    public enum TabHeaderLocation { Top, Bottom, Left, Right }
    public enum TabPageImagePosition { Near, Center, Far, None }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; private set; }
        public XtraTabPage Page { get; private set; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageChangingEventArgs : TabPageChangedEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) : base(prevPage, page) { }
        public bool Cancel { get; set; }
    }
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    public class PageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject HeaderActive { get; } = new AppearanceObject();
        public AppearanceObject HeaderDisabled { get; } = new AppearanceObject();
        public AppearanceObject HeaderHotTracked { get; } = new AppearanceObject();
        public AppearanceObject PageClient { get; } = new AppearanceObject();
    }

    /// <summary>A page of an XtraTabControl, over a TabPage; PageVisible adds or removes it from the tab strip.</summary>
    public class XtraTabPage : TabPage
    {
        internal XtraTabControl Owner;
        private bool fPageVisible = true;
        private bool fPageEnabled = true;
        public XtraTabPage() { UseVisualStyleBackColor = true; }
        public bool PageVisible { get { return fPageVisible; } set { if (fPageVisible == value) return; fPageVisible = value; Owner?.SyncPages(); } }
        public bool PageEnabled { get { return fPageEnabled; } set { fPageEnabled = value; foreach (Control c in Controls) c.Enabled = value; } }
        public Image Image { get; set; }
        public bool ShowCloseButton { get; set; }
        public string Tooltip { get; set; }
        public PageAppearance Appearance { get; } = new PageAppearance();
        public int TabPageWidth { get; set; }
    }

    /// <summary>The pages of an XtraTabControl, including hidden ones.</summary>
    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        private readonly XtraTabControl fOwner;
        internal readonly List<XtraTabPage> Pages = new List<XtraTabPage>();
        internal XtraTabPageCollection(XtraTabControl owner) { fOwner = owner; }
        public XtraTabPage this[int index] { get { return Pages[index]; } }
        public int Count { get { return Pages.Count; } }
        public XtraTabPage Add() { var p = new XtraTabPage(); Add(p); return p; }
        public XtraTabPage Add(string text) { var p = new XtraTabPage { Text = text }; Add(p); return p; }
        public void Add(XtraTabPage page) { page.Owner = fOwner; Pages.Add(page); fOwner.SyncPages(); }
        public void AddRange(XtraTabPage[] pages) { foreach (var p in pages) { p.Owner = fOwner; Pages.Add(p); } fOwner.SyncPages(); }
        public void Insert(int index, XtraTabPage page) { page.Owner = fOwner; Pages.Insert(index, page); fOwner.SyncPages(); }
        public void Remove(XtraTabPage page) { Pages.Remove(page); page.Owner = null; fOwner.SyncPages(); }
        public void RemoveAt(int index) { Remove(Pages[index]); }
        public void Clear() { foreach (var p in Pages) p.Owner = null; Pages.Clear(); fOwner.SyncPages(); }
        public bool Contains(XtraTabPage page) { return Pages.Contains(page); }
        public int IndexOf(XtraTabPage page) { return Pages.IndexOf(page); }
        public IEnumerator<XtraTabPage> GetEnumerator() { return Pages.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return Pages.GetEnumerator(); }
    }

    /// <summary>Tab control over a Windows Forms TabControl.</summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private bool fSyncing;
        private XtraTabPage fLastPage;
        public XtraTabControl() { TabPages = new XtraTabPageCollection(this); }
        public new XtraTabPageCollection TabPages { get; private set; }

        /// <summary>Shows in the tab strip the pages whose PageVisible is true, in collection order.</summary>
        internal void SyncPages()
        {
            var sel = SelectedTabPage;
            fSyncing = true;
            try
            {
                var wanted = new List<TabPage>();
                foreach (var p in TabPages.Pages) if (p.PageVisible) wanted.Add(p);
                bool same = base.TabPages.Count == wanted.Count;
                for (int i = 0; same && i < wanted.Count; i++) same = base.TabPages[i] == wanted[i];
                if (!same)
                {
                    base.TabPages.Clear();
                    foreach (var p in wanted) base.TabPages.Add(p);
                }
                if (sel != null && sel.PageVisible && base.TabPages.Contains(sel)) base.SelectedTab = sel;
            }
            finally { fSyncing = false; }
            RaiseIfChanged();
        }
        private void RaiseIfChanged()
        {
            var now = base.SelectedTab as XtraTabPage;
            if (now == fLastPage) return;
            var prev = fLastPage; fLastPage = now;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, now));
        }
        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            if (fSyncing) return;
            var page = e.TabPage as XtraTabPage;
            if (page != null && !page.PageEnabled) { e.Cancel = true; return; }
            var h = SelectedPageChanging;
            if (h != null) { var a = new TabPageChangingEventArgs(fLastPage, page); h(this, a); e.Cancel = a.Cancel; }
        }
        protected override void OnSelectedIndexChanged(EventArgs e) { base.OnSelectedIndexChanged(e); if (!fSyncing) RaiseIfChanged(); }
        public XtraTabPage SelectedTabPage
        {
            get { return base.SelectedTab as XtraTabPage; }
            set { if (value == null) return; if (!value.PageVisible) return; if (base.TabPages.Contains(value)) base.SelectedTab = value; RaiseIfChanged(); }
        }
        public int SelectedTabPageIndex
        {
            get { return TabPages.IndexOf(SelectedTabPage); }
            set { if (value >= 0 && value < TabPages.Count) SelectedTabPage = TabPages[value]; }
        }
        public event TabPageChangedEventHandler SelectedPageChanged;
        public event TabPageChangingEventHandler SelectedPageChanging;
        public event EventHandler CloseButtonClick;
        public TabHeaderLocation HeaderLocation { get { return (TabHeaderLocation)(int)Alignment; } set { Alignment = (TabAlignment)(int)value; } }
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStylePage { get; set; }
        public object Images { get { return ImageList; } set { ImageList = value is ImageCollection ic ? ic.ImageList : value as ImageList; } }
        public string PaintStyleName { get; set; }
        public DefaultBoolean ShowHeaderFocus { get; set; }
        private DefaultBoolean fShowTabHeader;
        /// <summary>False hides the tab strip: the pages then take the whole control.</summary>
        public DefaultBoolean ShowTabHeader
        {
            get { return fShowTabHeader; }
            set { fShowTabHeader = value; foreach (TabPage p in base.TabPages) p.Bounds = DisplayRectangle; Invalidate(); }
        }
        public override Rectangle DisplayRectangle { get { return fShowTabHeader == DefaultBoolean.False ? ClientRectangle : base.DisplayRectangle; } }
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (fShowTabHeader == DefaultBoolean.False) foreach (TabPage p in base.TabPages) if (p.Bounds != ClientRectangle) p.Bounds = ClientRectangle;
        }
        public DefaultBoolean ShowToolTips { get; set; }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel(null);
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearancePage { get; } = new AppearanceObject();
        public TabPageImagePosition HeaderAutoFill { get; set; }
        public void BeginInit() { }
        public void EndInit() { SyncPages(); }
    }
}

namespace DevExpress.XtraWizard
{
    public enum Direction { Forward, Backward }
    public enum WizardStyle { Wizard97, WizardAero }

    /// <summary>A page of a WizardControl (a Panel).</summary>
    public class BaseWizardPage : Panel
    {
        public BaseWizardPage() { Dock = DockStyle.Fill; }
        bool fAllowNext = true, fAllowBack = true, fAllowCancel = true, fAllowFinish = true;
        /// <summary>A change shows at once on the wizard's buttons.</summary>
        public bool AllowNext { get { return fAllowNext; } set { fAllowNext = value; (Parent as WizardControl)?.UpdateChrome(); } }
        public bool AllowBack { get { return fAllowBack; } set { fAllowBack = value; (Parent as WizardControl)?.UpdateChrome(); } }
        public bool AllowCancel { get { return fAllowCancel; } set { fAllowCancel = value; (Parent as WizardControl)?.UpdateChrome(); } }
        public bool AllowFinish { get { return fAllowFinish; } set { fAllowFinish = value; (Parent as WizardControl)?.UpdateChrome(); } }
        public event EventHandler PageInit;
        public event WizardCommandButtonClickEventHandler PageValidating;
        public event EventHandler PageCommit;
        public event EventHandler PageRollback;
        internal void RaiseInit() { PageInit?.Invoke(this, EventArgs.Empty); }
        internal bool RaiseValidating(Direction d) { var e = new WizardCommandButtonClickEventArgs(this, d); PageValidating?.Invoke(this, e); return e.Valid; }
        internal void RaiseCommit() { PageCommit?.Invoke(this, EventArgs.Empty); }
    }
    public class WizardPage : BaseWizardPage
    {
        public string DescriptionText { get; set; }
    }
    public class WelcomeWizardPage : BaseWizardPage
    {
        public string IntroductionText { get; set; }
        public string ProceedText { get; set; }
    }
    public class CompletionWizardPage : BaseWizardPage
    {
        public string FinishText { get; set; }
        public string ProceedText { get; set; }
    }

    public class WizardPageChangedEventArgs : EventArgs
    {
        public WizardPageChangedEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction) { PrevPage = prevPage; Page = page; Direction = direction; }
        public BaseWizardPage PrevPage { get; private set; }
        public BaseWizardPage Page { get; private set; }
        public Direction Direction { get; private set; }
    }
    public delegate void WizardPageChangedEventHandler(object sender, WizardPageChangedEventArgs e);
    public class WizardPageChangingEventArgs : WizardPageChangedEventArgs
    {
        public WizardPageChangingEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction) : base(prevPage, page, direction) { }
        public bool Cancel { get; set; }
        public new BaseWizardPage Page { get; set; }
    }
    public delegate void WizardPageChangingEventHandler(object sender, WizardPageChangingEventArgs e);
    public class WizardCommandButtonClickEventArgs : EventArgs
    {
        public WizardCommandButtonClickEventArgs(BaseWizardPage page, Direction direction) { Page = page; Direction = direction; Valid = true; }
        public BaseWizardPage Page { get; private set; }
        public Direction Direction { get; private set; }
        public bool Valid { get; set; }
        public bool Handled { get; set; }
        public string ErrorText { get; set; }
    }
    public delegate void WizardCommandButtonClickEventHandler(object sender, WizardCommandButtonClickEventArgs e);

    public class WizardButton
    {
        internal readonly Button Button;
        internal WizardButton(Button b) { Button = b; }
        public bool Visible { get { return Button.Visible; } set { Button.Visible = value; } }
        public bool Enabled { get { return Button.Enabled; } set { Button.Enabled = value; } }
        public string Text { get { return Button.Text; } set { Button.Text = value; } }
    }
    public class CustomizeCommandButtonsEventArgs : EventArgs
    {
        internal CustomizeCommandButtonsEventArgs(WizardControl w, BaseWizardPage page)
        { Page = page; PrevButton = new WizardButton(w.BtnBack); NextButton = new WizardButton(w.BtnNext); CancelButton = new WizardButton(w.BtnCancel); FinishButton = new WizardButton(w.Pages.IndexOf(page) == w.Pages.Count - 1 || page is CompletionWizardPage ? w.BtnNext : new Button()); /* Next and Finish share one button: Finish only on the finish page */ HelpButton = new WizardButton(new Button()); }
        public BaseWizardPage Page { get; private set; }
        public WizardButton PrevButton { get; private set; }
        public WizardButton NextButton { get; private set; }
        public WizardButton CancelButton { get; private set; }
        public WizardButton FinishButton { get; private set; }
        public WizardButton HelpButton { get; private set; }
    }
    public delegate void WizardCustomizeCommandButtonsEventHandler(object sender, CustomizeCommandButtonsEventArgs e);

    public class WizardPageCollection : IEnumerable<BaseWizardPage>
    {
        private readonly WizardControl fOwner;
        internal readonly List<BaseWizardPage> List = new List<BaseWizardPage>();
        internal WizardPageCollection(WizardControl owner) { fOwner = owner; }
        public BaseWizardPage this[int index] { get { return List[index]; } }
        public int Count { get { return List.Count; } }
        public void Add(BaseWizardPage page) { List.Add(page); fOwner.AttachPage(page); }
        public void AddRange(BaseWizardPage[] pages) { foreach (var p in pages) Add(p); }
        public void Insert(int index, BaseWizardPage page) { List.Insert(index, page); fOwner.AttachPage(page); }
        public void Remove(BaseWizardPage page) { List.Remove(page); fOwner.Controls.Remove(page); }
        public int IndexOf(BaseWizardPage page) { return List.IndexOf(page); }
        public bool Contains(BaseWizardPage page) { return List.Contains(page); }
        public IEnumerator<BaseWizardPage> GetEnumerator() { return List.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return List.GetEnumerator(); }
    }

    /// <summary>Wizard over a Panel: one page shown at a time, with Back/Next(Finish)/Cancel buttons and a header.</summary>
    public class WizardControl : Control, ISupportInitialize
    {
        internal readonly Button BtnBack = new Button { Text = "< Back", Width = 80 };
        internal readonly Button BtnNext = new Button { Text = "Next >", Width = 80 };
        internal readonly Button BtnCancel = new Button { Text = "Cancel", Width = 80 };
        private readonly Panel fHeader = new Panel { Dock = DockStyle.Top, Height = 48, BackColor = SystemColors.Window };
        private readonly Label fTitle = new Label { Dock = DockStyle.Fill, Font = new Font(Control.DefaultFont, FontStyle.Bold), Padding = new Padding(8, 4, 4, 4) };
        private readonly FlowLayoutPanel fButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(4) };
        private BaseWizardPage fSelected;

        public WizardControl()
        {
            Dock = DockStyle.Fill;
            Pages = new WizardPageCollection(this);
            fHeader.Controls.Add(fTitle);
            fButtons.Controls.Add(BtnCancel); fButtons.Controls.Add(BtnNext); fButtons.Controls.Add(BtnBack);
            Controls.Add(fHeader); Controls.Add(fButtons);
            BtnBack.Click += (s, e) => GoBack();
            BtnNext.Click += (s, e) => { if (IsLastPage) Finish(); else GoForward(); };
            BtnCancel.Click += (s, e) =>
            {
                var a = new CancelEventArgs();
                CancelClick?.Invoke(this, a);
                if (!a.Cancel) { var f = FindForm(); if (f != null && f.Modal) f.DialogResult = DialogResult.Cancel; }
            };
        }
        internal void AttachPage(BaseWizardPage page)
        {
            page.Dock = DockStyle.Fill;
            page.Visible = false;
            Controls.Add(page);
            page.BringToFront();
            if (fSelected == null) SelectPage(page, Direction.Forward, false);
        }
        public WizardPageCollection Pages { get; private set; }
        public BaseWizardPage SelectedPage
        {
            get { return fSelected; }
            set { if (value != null && value != fSelected) SelectPage(value, Pages.IndexOf(value) >= Pages.IndexOf(fSelected) ? Direction.Forward : Direction.Backward, true); }
        }
        public int SelectedPageIndex { get { return Pages.IndexOf(fSelected); } set { if (value >= 0 && value < Pages.Count) SelectedPage = Pages[value]; } }
        private bool IsLastPage { get { return Pages.IndexOf(fSelected) == Pages.Count - 1; } }

        private void SelectPage(BaseWizardPage page, Direction dir, bool raise)
        {
            var prev = fSelected;
            if (raise)
            {
                var e = new WizardPageChangingEventArgs(prev, page, dir);
                SelectedPageChanging?.Invoke(this, e);
                if (e.Cancel) return;
                if (e.Page != null) page = e.Page;
            }
            if (prev != null) prev.Visible = false;
            fSelected = page;
            page.Visible = true;
            page.BringToFront();
            page.RaiseInit();
            UpdateChrome();
            if (raise) SelectedPageChanged?.Invoke(this, new WizardPageChangedEventArgs(prev, page, dir));
            UpdateChrome();
            if (IsHandleCreated) BeginInvoke((Action)UpdateChrome); // once more after the caller's handler, as the original lays its buttons out again
        }
        /// <summary>Updates header text and the state of the command buttons.</summary>
        public void UpdateChrome()
        {
            var p = fSelected;
            if (p == null) return;
            fTitle.Text = p.Text + (p is WizardPage wp && !string.IsNullOrEmpty(wp.DescriptionText) ? Environment.NewLine + wp.DescriptionText : "");
            BtnBack.Text = PreviousText; BtnCancel.Text = CancelText;
            BtnNext.Text = IsLastPage || p is CompletionWizardPage ? FinishText : NextText;
            BtnBack.Enabled = Pages.IndexOf(p) > 0 && p.AllowBack;
            BtnNext.Enabled = IsLastPage || p is CompletionWizardPage ? p.AllowFinish : p.AllowNext;
            BtnCancel.Enabled = p.AllowCancel;
            CustomizeCommandButtons?.Invoke(this, new CustomizeCommandButtonsEventArgs(this, p));
        }
        protected override void OnLayout(LayoutEventArgs e) { base.OnLayout(e); }
        /// <summary>A page put into Controls by the designer stays hidden until it is the selected one.</summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is BaseWizardPage p && p != fSelected) { p.Visible = false; p.Dock = DockStyle.Fill; }
        }
        public void SetNextPage() { GoForward(); }
        public void SetPreviousPage() { GoBack(); }
        private void GoForward()
        {
            int i = Pages.IndexOf(fSelected);
            if (i < 0 || i >= Pages.Count - 1) return;
            if (!fSelected.RaiseValidating(Direction.Forward)) return;
            var e = new WizardCommandButtonClickEventArgs(fSelected, Direction.Forward);
            NextClick?.Invoke(this, e);
            if (e.Handled) return;
            fSelected.RaiseCommit();
            SelectPage(Pages[i + 1], Direction.Forward, true);
        }
        private void GoBack()
        {
            int i = Pages.IndexOf(fSelected);
            if (i <= 0) return;
            var e = new WizardCommandButtonClickEventArgs(fSelected, Direction.Backward);
            PrevClick?.Invoke(this, e);
            if (e.Handled) return;
            SelectPage(Pages[i - 1], Direction.Backward, true);
        }
        private void Finish()
        {
            if (fSelected != null && !fSelected.RaiseValidating(Direction.Forward)) return;
            var a = new CancelEventArgs();
            FinishClick?.Invoke(this, a);
            if (!a.Cancel) { var f = FindForm(); if (f != null && f.Modal) f.DialogResult = DialogResult.OK; }
        }

        public string CancelText { get; set; } = "Cancel";
        public string FinishText { get; set; } = "&Finish";
        public string NextText { get; set; } = "&Next >";
        public string PreviousText { get; set; } = "< &Back";
        public string HelpText { get; set; } = "&Help";
        public Image HeaderImage { get; set; }
        public Image Image { get; set; }
        public System.Windows.Forms.ImageLayout ImageLayout { get; set; }
        public void LayoutChanged() { UpdateChrome(); }
        public bool ShowHeaderImage { get; set; }
        public bool AllowTransitionAnimation { get; set; }
        public bool UseAcceptButton { get; set; } = true;
        public bool UseCancelButton { get; set; } = true;
        public WizardStyle WizardStyle { get; set; }
        public string Title { get; set; }

        public event WizardPageChangedEventHandler SelectedPageChanged;
        public event WizardPageChangingEventHandler SelectedPageChanging;
        public event CancelEventHandler CancelClick;
        public event CancelEventHandler FinishClick;
        public event WizardCommandButtonClickEventHandler NextClick;
        public event WizardCommandButtonClickEventHandler PrevClick;
        public event WizardCustomizeCommandButtonsEventHandler CustomizeCommandButtons;
        public void BeginInit() { }
        public void EndInit() { UpdateChrome(); }
    }
}
