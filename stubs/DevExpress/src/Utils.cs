// Stand-in for DevExpress.Utils (appearance, formatting, tooltips, image collections, popup menus,
// localizer base) as 022 OBDETO.UI, 006 VeltaRio and 004 Psi call it. Built on System.Drawing and
// Windows Forms (ToolTip, ImageList, ContextMenuStrip).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils
{
    /// <summary>Caption font of a window: the system caption font.</summary>
    public static class ControlUtils
    {
        public static Font GetCaptionFont() { return new Font(SystemFonts.CaptionFont, FontStyle.Bold); }
    }

    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum Locations { Default, Left, Top, Right, Bottom }
    public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindLogo }
    public enum ToolTipType { Default, Standard, SuperTip }
    public enum ToolTipLocation { Default, BottomLeft, BottomCenter, BottomRight, TopLeft, TopCenter, TopRight, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom }
    public enum HKeyPrefix { None, Show, Hide }

    /// <summary>Which appearance values are in force.</summary>
    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseImage { get; set; }
    }

    /// <summary>Text layout of an appearance.</summary>
    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public Trimming Trimming { get; set; }
        public WordWrap WordWrap { get; set; }
        public HKeyPrefix HotkeyPrefix { get; set; }
        public static StringFormat DefaultStringFormat { get { return new StringFormat(); } }

        public StringFormat GetStringFormat()
        {
            var sf = new StringFormat();
            sf.Alignment = HAlignment == HorzAlignment.Center ? StringAlignment.Center : HAlignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
            sf.LineAlignment = VAlignment == VertAlignment.Top ? StringAlignment.Near : VAlignment == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
            if (WordWrap != WordWrap.Wrap) sf.FormatFlags |= StringFormatFlags.NoWrap;
            if (Trimming == Trimming.EllipsisCharacter) sf.Trimming = StringTrimming.EllipsisCharacter;
            else if (Trimming == Trimming.EllipsisWord) sf.Trimming = StringTrimming.EllipsisWord;
            else if (Trimming == Trimming.EllipsisPath) sf.Trimming = StringTrimming.EllipsisPath;
            return sf;
        }
    }

    /// <summary>Font, colours and text options of a painted element.</summary>
    public class AppearanceObject : ICloneable
    {
        public static Font DefaultFont { get { return Control.DefaultFont; } }

        public AppearanceObject() { Options = new AppearanceOptions(); TextOptions = new TextOptions(); }
        public AppearanceObject(AppearanceObject parent) : this() { if (parent != null) Assign(parent); }

        private Font fFont;
        public Font Font { get { return fFont ?? DefaultFont; } set { fFont = value; Options.UseFont = value != null; OnChanged(); } }
        private Color fForeColor = Color.Empty, fBackColor = Color.Empty;
        public Color ForeColor { get { return fForeColor; } set { fForeColor = value; Options.UseForeColor = !value.IsEmpty; OnChanged(); } }
        public Color BackColor { get { return fBackColor; } set { fBackColor = value; Options.UseBackColor = !value.IsEmpty; OnChanged(); } }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public System.Drawing.Drawing2D.LinearGradientMode GradientMode { get; set; }
        public Image Image { get; set; }
        public int ImageIndex { get; set; } = -1;
        public object ImageList { get; set; }
        public ContentAlignment ImageAlign { get; set; }
        public AppearanceOptions Options { get; private set; }
        public TextOptions TextOptions { get; private set; }
        public event EventHandler Changed;
        protected void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        public virtual void Assign(AppearanceObject source)
        {
            if (source == null) return;
            fFont = source.fFont; fForeColor = source.fForeColor; fBackColor = source.fBackColor;
            BackColor2 = source.BackColor2; BorderColor = source.BorderColor; Image = source.Image;
            GradientMode = source.GradientMode;
            Options.UseFont = source.Options.UseFont; Options.UseForeColor = source.Options.UseForeColor;
            Options.UseBackColor = source.Options.UseBackColor; Options.UseTextOptions = source.Options.UseTextOptions;
            TextOptions.HAlignment = source.TextOptions.HAlignment; TextOptions.VAlignment = source.TextOptions.VAlignment;
            TextOptions.Trimming = source.TextOptions.Trimming; TextOptions.WordWrap = source.TextOptions.WordWrap;
            OnChanged();
        }
        public void Reset() { fFont = null; fForeColor = fBackColor = Color.Empty; BackColor2 = BorderColor = Color.Empty; Image = null; Options = new AppearanceOptions(); TextOptions = new TextOptions(); }
        public object Clone() { return new AppearanceObject(this); }

        public Brush GetForeBrush(GraphicsCache cache) { return new SolidBrush(ForeColor.IsEmpty ? SystemColors.ControlText : ForeColor); }
        public Brush GetBackBrush(GraphicsCache cache) { return new SolidBrush(BackColor.IsEmpty ? SystemColors.Window : BackColor); }
        public Color GetForeColor() { return ForeColor.IsEmpty ? SystemColors.ControlText : ForeColor; }
        public Color GetBackColor() { return BackColor.IsEmpty ? SystemColors.Window : BackColor; }
        public Font GetFont() { return Font; }
        public StringFormat GetStringFormat() { return TextOptions.GetStringFormat(); }
        public SizeF CalcTextSize(Graphics g, string text, int width) { return g.MeasureString(text ?? "", Font, width); }
        public SizeF CalcTextSize(GraphicsCache cache, string text, int width) { return cache.Graphics.MeasureString(text ?? "", Font, width); }
        public void DrawString(GraphicsCache cache, string text, Rectangle bounds)
        {
            using (var b = new SolidBrush(GetForeColor())) cache.Graphics.DrawString(text ?? "", Font, b, bounds, GetStringFormat());
        }
        public void DrawString(GraphicsCache cache, string text, Rectangle bounds, StringFormat format)
        {
            using (var b = new SolidBrush(GetForeColor())) cache.Graphics.DrawString(text ?? "", Font, b, bounds, format);
        }
        public StringFormat GetStringFormat(TextOptions defaultOptions) { return (Options.UseTextOptions ? TextOptions : defaultOptions ?? TextOptions).GetStringFormat(); }
        public void DrawString(GraphicsCache cache, string text, Rectangle bounds, Brush brush) { cache.Graphics.DrawString(text ?? "", Font, brush, bounds, GetStringFormat()); }
        public void DrawString(GraphicsCache cache, string text, Rectangle bounds, Font font, Brush brush, StringFormat format) { cache.Graphics.DrawString(text ?? "", font ?? Font, brush, bounds, format); }
        public void FillRectangle(GraphicsCache cache, Rectangle bounds)
        {
            using (var b = new SolidBrush(GetBackColor())) cache.Graphics.FillRectangle(b, bounds);
        }
        public void DrawBackground(GraphicsCache cache, Rectangle bounds) { FillRectangle(cache, bounds); }
        public static void Combine(AppearanceObject target, AppearanceObject[] sources) { foreach (var s in sources) if (s != null) target.Assign(s); }
    }

    public class SerializableAppearanceObject : AppearanceObject
    {
        public SerializableAppearanceObject() { }
    }

    /// <summary>Display/edit formatting of a value.</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
        public IFormatProvider Format { get; set; }
        public string GetDisplayText(object val)
        {
            if (val == null || val == DBNull.Value) return "";
            if (!string.IsNullOrEmpty(FormatString) && val is IFormattable f)
            {
                try { return FormatString.Contains("{") ? string.Format(FormatString, val) : f.ToString(FormatString, Format); }
                catch (FormatException) { }
            }
            return val.ToString();
        }
        public void Assign(FormatInfo src) { if (src == null) return; FormatType = src.FormatType; FormatString = src.FormatString; Format = src.Format; }
    }

    /// <summary>A keyboard shortcut.</summary>
    public class KeyShortcut
    {
        public static readonly KeyShortcut Empty = new KeyShortcut(Keys.None);
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; private set; }
        public bool IsExist { get { return Key != Keys.None; } }
    }

    /// <summary>An image list that the designer fills from a stream; built on ImageList.</summary>
    public class ImageCollection : Component, IEnumerable, ISupportInitialize
    {
        private readonly ImageList fList = new ImageList { ColorDepth = ColorDepth.Depth32Bit };
        public ImageCollection() { }
        public ImageCollection(IContainer container) { container?.Add(this); }
        public Size ImageSize { get { return fList.ImageSize; } set { fList.ImageSize = value; } }
        public Color TransparentColor { get { return fList.TransparentColor; } set { fList.TransparentColor = value; } }
        public ImageCollectionStreamer ImageStream { get; set; }
        public ImageCollectionImages Images { get { return new ImageCollectionImages(fList); } }
        public ImageList ImageList { get { return fList; } }
        public void AddImage(Image image) { if (image != null) fList.Images.Add(image); }
        public void AddImage(Image image, string key) { if (image != null) fList.Images.Add(key, image); }
        public void InsertImage(Image image, string key, Type t, string name, int index) { AddImage(image, key); }
        public void InsertGalleryImage(string name, string path, Image image, int index) { AddImage(image, name); }
        public void AddImages(Image strip) { if (strip != null) fList.Images.AddStrip(strip); }
        public void Clear() { fList.Images.Clear(); }
        public void BeginInit() { }
        public void EndInit() { }
        public IEnumerator GetEnumerator() { return fList.Images.GetEnumerator(); }
        public static implicit operator ImageList(ImageCollection c) { return c?.fList; }
        protected override void Dispose(bool disposing) { if (disposing) fList.Dispose(); base.Dispose(disposing); }
    }

    public class ImageCollectionImages : IEnumerable
    {
        private readonly ImageList fList;
        internal ImageCollectionImages(ImageList list) { fList = list; }
        public Image this[int index] { get { return index >= 0 && index < fList.Images.Count ? fList.Images[index] : null; } }
        public Image this[string key] { get { return fList.Images.ContainsKey(key) ? fList.Images[key] : null; } }
        public int Count { get { return fList.Images.Count; } }
        public void Clear() { fList.Images.Clear(); }
        public int Add(Image img) { fList.Images.Add(img); return fList.Images.Count - 1; }
        public void Add(Image img, string key) { fList.Images.Add(key, img); }
        public void Add(Image img, Color transparentColor)
        {
            if (img == null) return;
            var b = new Bitmap(img);
            b.MakeTransparent(transparentColor);
            fList.Images.Add(b);
        }
        public void SetKeyName(int index, string name) { if (index < fList.Images.Count) fList.Images.SetKeyName(index, name); }
        public IEnumerator GetEnumerator() { return fList.Images.GetEnumerator(); }
        public int IndexOf(Image img) { for (int i = 0; i < fList.Images.Count; i++) if (fList.Images[i] == img) return i; return -1; }
    }

    /// <summary>Serialized image-list data (the designer's ImageStream); images are not restored by the stand-in.</summary>
    [Serializable]
    public class ImageCollectionStreamer
    {
        public ImageCollectionStreamer() { }
        public ImageCollectionStreamer(ImageCollection owner) { }
    }

    /// <summary>One tooltip to show for an object.</summary>
    public class ToolTipControlInfo
    {
        public ToolTipControlInfo() { }
        public ToolTipControlInfo(object obj, string text) { Object = obj; Text = text; }
        public ToolTipControlInfo(object obj, string text, string title) : this(obj, text) { Title = title; }
        public ToolTipControlInfo(object obj, string text, bool immediate, ToolTipIconType icon) : this(obj, text) { ImmediateToolTip = immediate; IconType = icon; }
        public ToolTipControlInfo(object obj, string text, string title, ToolTipIconType icon) : this(obj, text, title) { IconType = icon; }
        public ToolTipControlInfo(object obj, string text, string title, bool immediate, ToolTipIconType icon) : this(obj, text, title, icon) { ImmediateToolTip = immediate; }
        public ToolTipControlInfo(object obj, string text, string title, bool immediate, ToolTipIconType icon, DefaultBoolean allowHtml) : this(obj, text, title, immediate, icon) { AllowHtmlText = allowHtml; }
        public object Object { get; set; }
        public string Text { get; set; }
        public string Title { get; set; }
        public ToolTipIconType IconType { get; set; }
        public bool ImmediateToolTip { get; set; }
        public DefaultBoolean AllowHtmlText { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public ToolTipType ToolTipType { get; set; }
        public Point ToolTipPosition { get; set; }
        public ToolTipLocation ToolTipLocation { get; set; }
        public int Interval { get; set; }
    }

    public class ToolTipItem : ToolTipTitleItem { }
    public class ToolTipTitleItem : BaseToolTipItem
    {
        public string Text { get; set; }
        public Image Image { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public DefaultBoolean AllowHtmlText { get; set; }
        public int LeftIndent { get; set; }
        public ToolTipImageAlignment ImageAlign { get; set; }
        public int ImageToTextDistance { get; set; }
    }
    public enum ToolTipImageAlignment { Default, TopLeft, MiddleLeft, BottomLeft, TopRight, MiddleRight, BottomRight }
    public class ToolTipSeparatorItem : BaseToolTipItem { }
    public class BaseToolTipItem { }

    public class ToolTipItemCollection : List<BaseToolTipItem>
    {
        public ToolTipSeparatorItem AddSeparator() { var s = new ToolTipSeparatorItem(); Add(s); return s; }
        public ToolTipItem Add(string text) { var i = new ToolTipItem { Text = text }; Add(i); return i; }
        public ToolTipTitleItem AddTitle(string text) { var i = new ToolTipTitleItem { Text = text }; Add(i); return i; }
    }

    /// <summary>Shared fonts and brushes.</summary>
    public class ResourceCache
    {
        public static ResourceCache DefaultCache { get; } = new ResourceCache();
        private readonly Dictionary<string, Font> fFonts = new Dictionary<string, Font>();
        public Font GetFont(Font font, FontStyle style)
        {
            var key = font.Name + "|" + font.Size + "|" + style;
            Font f;
            if (!fFonts.TryGetValue(key, out f)) { f = new Font(font, style); fFonts[key] = f; }
            return f;
        }
        public Brush GetSolidBrush(Color c) { return new SolidBrush(c); }
    }

    /// <summary>A tooltip made of title/text items; shown as plain text.</summary>
    public class SuperToolTip
    {
        public ToolTipItemCollection Items { get; } = new ToolTipItemCollection();
        public int MaxWidth { get; set; }
        public DefaultBoolean AllowHtmlText { get; set; }
        public void Setup(SuperToolTipSetupArgs args)
        {
            Items.Clear();
            if (!string.IsNullOrEmpty(args.Title.Text)) Items.Add(new ToolTipTitleItem { Text = args.Title.Text });
            if (!string.IsNullOrEmpty(args.Contents.Text)) Items.Add(new ToolTipItem { Text = args.Contents.Text, Image = args.Contents.Image });
        }
        public override string ToString()
        {
            var parts = new List<string>();
            foreach (var i in Items) if (i is ToolTipTitleItem t && !string.IsNullOrEmpty(t.Text)) parts.Add(t.Text);
            return string.Join(Environment.NewLine, parts);
        }
    }
    public class SuperToolTipSetupArgs
    {
        public ToolTipTitleItem Title { get; } = new ToolTipTitleItem();
        public ToolTipItem Contents { get; } = new ToolTipItem();
        public ToolTipTitleItem Footer { get; } = new ToolTipTitleItem();
        public bool ShowFooterSeparator { get; set; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, object selectedObject, ToolTipControlInfo info, Point controlMousePosition)
        { SelectedControl = control; SelectedObject = selectedObject; Info = info; ControlMousePosition = controlMousePosition; }
        public Control SelectedControl { get; private set; }
        public object SelectedObject { get; set; }
        public ToolTipControlInfo Info { get; set; }
        public Point ControlMousePosition { get; private set; }
    }
    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    public class ToolTipControllerShowEventArgs : EventArgs
    {
        public ToolTipControllerShowEventArgs() { }
        public string ToolTip { get; set; }
        public string Title { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public ToolTipType ToolTipType { get; set; }
        public ToolTipIconType IconType { get; set; }
        public ToolTipLocation ToolTipLocation { get; set; }
        public bool AllowHtmlText { get; set; }
        public object SelectedObject { get; set; }
        public Control SelectedControl { get; set; }
        public bool ShowBeak { get; set; }
        public bool Rounded { get; set; }
        public bool AutoHide { get; set; } = true;
        public Image ImageIndex { get; set; }
        public int AutoHideDelay { get; set; }
        public bool ToolTipImage { get; set; }
        internal string GetText()
        {
            var t = SuperTip != null ? SuperTip.ToString() : null;
            if (string.IsNullOrEmpty(t)) t = string.IsNullOrEmpty(Title) ? ToolTip : Title + Environment.NewLine + ToolTip;
            return t;
        }
    }

    /// <summary>Shows tooltips for controls; built on a Windows Forms ToolTip.</summary>
    public class ToolTipController : Component
    {
        private readonly ToolTip fTip = new ToolTip();
        private static ToolTipController fDefault;
        public static ToolTipController DefaultController { get { return fDefault ?? (fDefault = new ToolTipController()); } }
        public ToolTipController() { }
        public ToolTipController(IContainer container) { container?.Add(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceTitle { get; } = new AppearanceObject();
        public int AutoPopDelay { get { return fTip.AutoPopDelay; } set { fTip.AutoPopDelay = value; } }
        public int InitialDelay { get { return fTip.InitialDelay; } set { fTip.InitialDelay = value; } }
        public int ReshowDelay { get { return fTip.ReshowDelay; } set { fTip.ReshowDelay = value; } }
        public ToolTipType ToolTipType { get; set; }
        public ToolTipIconType IconType { get; set; }
        public bool AllowHtmlText { get; set; }
        public bool Rounded { get; set; }
        public bool ShowBeak { get; set; }
        public bool Active { get { return fTip.Active; } set { fTip.Active = value; } }
        public bool KeepWhileHovered { get; set; }
        public ToolTipLocation ToolTipLocation { get; set; }
        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;
        public event EventHandler BeforeShow;

        /// <summary>Asks the GetActiveObjectInfo handlers what to show at a point of a control and shows it.</summary>
        public void ProcessMouseMove(Control control, Point pt, object selectedObject)
        {
            var h = GetActiveObjectInfo;
            if (h == null) return;
            var e = new ToolTipControllerGetActiveObjectInfoEventArgs(control, selectedObject, null, pt);
            h(this, e);
            if (e.Info == null) { fTip.SetToolTip(control, null); return; }
            var text = e.Info.SuperTip != null ? e.Info.SuperTip.ToString() : (string.IsNullOrEmpty(e.Info.Title) ? e.Info.Text : e.Info.Title + Environment.NewLine + e.Info.Text);
            if (fTip.GetToolTip(control) != text) fTip.SetToolTip(control, text);
        }
        public void SetToolTip(Control control, string text) { fTip.SetToolTip(control, text); }
        public string GetToolTip(Control control) { return fTip.GetToolTip(control); }
        public void SetTitle(Control control, string title) { }
        public void SetSuperTip(Control control, SuperToolTip tip) { fTip.SetToolTip(control, tip?.ToString()); }
        public ToolTipControllerShowEventArgs CreateShowArgs() { return new ToolTipControllerShowEventArgs(); }
        public void ShowHint(ToolTipControllerShowEventArgs args)
        {
            BeforeShow?.Invoke(this, EventArgs.Empty);
            var c = args.SelectedControl ?? Form.ActiveForm;
            if (c != null) fTip.Show(args.GetText() ?? "", c, c.PointToClient(Cursor.Position), AutoPopDelay > 0 ? AutoPopDelay : 5000);
        }
        public void ShowHint(ToolTipControllerShowEventArgs args, Point screenPos)
        {
            var c = args.SelectedControl ?? Form.ActiveForm;
            if (c != null) fTip.Show(args.GetText() ?? "", c, c.PointToClient(screenPos), AutoPopDelay > 0 ? AutoPopDelay : 5000);
        }
        public void ShowHint(ToolTipControlInfo info)
        {
            var c = Form.ActiveForm;
            if (c != null) fTip.Show(info?.Text ?? "", c, c.PointToClient(Cursor.Position), 5000);
        }
        public void ShowHint(string text, Point screenPos) { var c = Form.ActiveForm; if (c != null) fTip.Show(text ?? "", c, c.PointToClient(screenPos), 5000); }
        public void ShowHint(string text, string title, Control control, ToolTipLocation loc) { if (control != null) fTip.Show((title != null ? title + Environment.NewLine : "") + text, control, 0, control.Height, 5000); }
        public void ShowHint(string text, Control control, ToolTipLocation loc) { ShowHint(text, null, control, loc); }
        public void ShowHint(ToolTipControllerShowEventArgs args, Control control)
        {
            if (control == null) { ShowHint(args); return; }
            fTip.Show(args.GetText() ?? "", control, 0, control.Height, AutoPopDelay > 0 ? AutoPopDelay : 5000);
        }
        public void HideHint() { var c = Form.ActiveForm; if (c != null) fTip.Hide(c); }
        protected override void Dispose(bool disposing) { if (disposing) fTip.Dispose(); base.Dispose(disposing); }
    }

    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseButtons buttons, int clicks, int x, int y, int delta) : base(buttons, clicks, x, y, delta) { }
        public bool Handled { get; set; }
        public static DXMouseEventArgs GetMouseArgs(MouseEventArgs e)
        {
            return e as DXMouseEventArgs ?? new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
        }
        public static DXMouseEventArgs GetMouseArgs(Control control, EventArgs e)
        {
            if (e is MouseEventArgs me) return GetMouseArgs(me);
            var p = control != null ? control.PointToClient(Control.MousePosition) : Point.Empty;
            return new DXMouseEventArgs(Control.MouseButtons, 1, p.X, p.Y, 0);
        }
    }

    public class LayoutAllowEventArgs : EventArgs
    {
        public bool Allow { get; set; } = true;
        public string PreviousVersion { get; set; }
    }
    public delegate void LayoutAllowEventHandler(object sender, LayoutAllowEventArgs e);

}

namespace DevExpress.Utils.Drawing
{
    /// <summary>Graphics wrapper handed to custom-draw handlers.</summary>
    public class GraphicsCache : IDisposable
    {
        public GraphicsCache(Graphics g) { Graphics = g; }
        public GraphicsCache(PaintEventArgs e) { Graphics = e.Graphics; }
        public Graphics Graphics { get; private set; }
        public Brush GetSolidBrush(Color c) { return new SolidBrush(c); }
        public Pen GetPen(Color c) { return new Pen(c); }
        public Pen GetPen(Color c, int width) { return new Pen(c, width); }
        public Font GetFont(Font f, FontStyle style) { return new Font(f, style); }
        public void FillRectangle(Brush b, Rectangle r) { Graphics.FillRectangle(b, r); }
        public void FillRectangle(Color c, Rectangle r) { using (var b = new SolidBrush(c)) Graphics.FillRectangle(b, r); }
        public void DrawRectangle(Pen p, Rectangle r) { Graphics.DrawRectangle(p, r); }
        public void DrawString(string s, Font f, Brush b, Rectangle r, StringFormat sf) { Graphics.DrawString(s ?? "", f, b, r, sf); }
        public void DrawImage(Image img, Rectangle r) { if (img != null) Graphics.DrawImage(img, r); }
        public void DrawImage(Image img, int x, int y) { if (img != null) Graphics.DrawImage(img, x, y); }
        public SizeF CalcTextSize(string s, Font f, StringFormat sf, int width) { return Graphics.MeasureString(s ?? "", f, width, sf); }
        public Brush GetGradientBrush(Rectangle r, Color c1, Color c2, System.Drawing.Drawing2D.LinearGradientMode mode) { return r.Width > 0 && r.Height > 0 ? (Brush)new System.Drawing.Drawing2D.LinearGradientBrush(r, c1, c2, mode) : new SolidBrush(c1); }
        public GraphicsPaint Paint { get; } = new GraphicsPaint();
        public void Dispose() { }
    }

    /// <summary>A Graphics to measure with when none is at hand.</summary>
    public class GraphicsInfo
    {
        private Bitmap fBitmap;
        public Graphics Graphics { get; private set; }
        public GraphicsCache Cache { get; private set; }
        public void AddGraphics(Graphics g)
        {
            if (g == null) { fBitmap = new Bitmap(1, 1); g = Graphics.FromImage(fBitmap); }
            Graphics = g; Cache = new GraphicsCache(g);
        }
        public void ReleaseGraphics() { if (fBitmap != null) { Graphics?.Dispose(); fBitmap.Dispose(); fBitmap = null; } Graphics = null; Cache = null; }
    }
    /// <summary>Drawing helpers of a GraphicsCache.</summary>
    public class GraphicsPaint
    {
        public void DrawFocusRectangle(Graphics g, Rectangle r, Color foreColor, Color backColor) { ControlPaint.DrawFocusRectangle(g, r, foreColor, backColor); }
    }
    public enum IndicatorKind { Header, Row, Band, Footer, Group, Detail }
    public enum ObjectState { Normal = 0, Hot = 1, Pressed = 2, Disabled = 4, Selected = 8 }

    /// <summary>Bounds and graphics of a painted element.</summary>
    public class ObjectInfoArgs
    {
        public ObjectInfoArgs() { }
        public ObjectInfoArgs(DevExpress.Utils.Drawing.GraphicsCache cache) { Cache = cache; }
        public Rectangle Bounds { get; set; }
        public DevExpress.Utils.Drawing.GraphicsCache Cache { get; set; }
        public Graphics Graphics { get { return Cache?.Graphics; } }
        public ObjectState State { get; set; }
    }
    public class StyleObjectInfoArgs : ObjectInfoArgs
    {
        public DevExpress.Utils.AppearanceObject Appearance { get; set; } = new DevExpress.Utils.AppearanceObject();
    }
    public class IndicatorObjectInfoArgs : StyleObjectInfoArgs
    {
        public int ImageIndex { get; set; } = -1;
        public IndicatorKind Kind { get; set; }
        public string DisplayText { get; set; }
        public bool IsRowIndicator { get { return Kind == IndicatorKind.Row; } }
    }
    public class HeaderObjectInfoArgs : StyleObjectInfoArgs
    {
        public string Caption { get; set; }
        public Rectangle CaptionRect { get; set; }
    }
    /// <summary>Draws an element's default look (background) into the graphics of its info.</summary>
    public class ObjectPainter
    {
        public static readonly ObjectPainter Default = new ObjectPainter();
        public virtual void DrawObject(ObjectInfoArgs e)
        {
            if (e?.Graphics == null) return;
            var back = (e as StyleObjectInfoArgs)?.Appearance;
            using (var b = new SolidBrush(back != null && back.Options.UseBackColor ? back.BackColor : System.Drawing.SystemColors.Control)) e.Graphics.FillRectangle(b, e.Bounds);
        }
    }
}

namespace DevExpress.Utils.Controls
{
    /// <summary>A control that tells the layout its size limits.</summary>
    public interface IXtraResizableControl
    {
        event EventHandler Changed;
        bool IsCaptionVisible { get; }
        Size MinSize { get; }
        Size MaxSize { get; }
    }
}

namespace DevExpress.Utils.Menu
{
    /// <summary>A popup-menu item; shown as a ToolStripMenuItem.</summary>
    public class DXMenuItem
    {
        public DXMenuItem() { }
        public DXMenuItem(string caption) { Caption = caption; }
        public DXMenuItem(string caption, EventHandler click) : this(caption) { if (click != null) Click += click; }
        public DXMenuItem(string caption, EventHandler click, Image image) : this(caption, click) { Image = image; }
        public string Caption { get; set; }
        public Image Image { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool BeginGroup { get; set; }
        public object Tag { get; set; }
        public DevExpress.Utils.KeyShortcut Shortcut { get; set; }
        public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
        public event EventHandler Click;
        public void GenerateClickEvent() { Click?.Invoke(this, EventArgs.Empty); }
        internal virtual ToolStripItem ToToolStripItem()
        {
            var mi = new ToolStripMenuItem(Caption, Image) { Enabled = Enabled, Visible = Visible, Tag = this };
            mi.Click += (s, e) => OnClick();
            return mi;
        }
        protected virtual void OnClick() { Click?.Invoke(this, EventArgs.Empty); }
    }

    public class DXMenuCheckItem : DXMenuItem
    {
        public DXMenuCheckItem() { }
        public DXMenuCheckItem(string caption) : base(caption) { }
        public DXMenuCheckItem(string caption, bool check) : base(caption) { Checked = check; }
        public DXMenuCheckItem(string caption, bool check, Image image, EventHandler checkedChanged) : base(caption) { Checked = check; Image = image; if (checkedChanged != null) CheckedChanged += checkedChanged; }
        public bool Checked { get; set; }
        public event EventHandler CheckedChanged;
        protected override void OnClick()
        {
            Checked = !Checked;
            CheckedChanged?.Invoke(this, EventArgs.Empty);
            base.OnClick();
        }
        internal override ToolStripItem ToToolStripItem()
        {
            var mi = (ToolStripMenuItem)base.ToToolStripItem();
            mi.Checked = Checked;
            return mi;
        }
    }

    public class DXMenuItemCollection : List<DXMenuItem>
    {
        public void BeginUpdate() { }
        public void EndUpdate() { }
        public new void Add(DXMenuItem item) { base.Add(item); }
    }

    public class DXSubMenuItem : DXMenuItem
    {
        public DXSubMenuItem() { }
        public DXSubMenuItem(string caption) : base(caption) { }
        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();
        public event EventHandler BeforePopup;
        internal override ToolStripItem ToToolStripItem()
        {
            BeforePopup?.Invoke(this, EventArgs.Empty);
            var mi = new ToolStripMenuItem(Caption, Image) { Enabled = Enabled, Visible = Visible };
            foreach (var i in Items) { var t = i.ToToolStripItem(); if (i.BeginGroup && mi.DropDownItems.Count > 0) mi.DropDownItems.Add(new ToolStripSeparator()); mi.DropDownItems.Add(t); }
            return mi;
        }
        /// <summary>Shows the items as a context menu at a point of a control.</summary>
        internal void Show(Control control, Point pt)
        {
            var cms = new ContextMenuStrip();
            foreach (var i in Items)
            {
                if (i.BeginGroup && cms.Items.Count > 0) cms.Items.Add(new ToolStripSeparator());
                cms.Items.Add(i.ToToolStripItem());
            }
            if (cms.Items.Count > 0 && control != null) cms.Show(control, pt);
        }
    }

    public class DXPopupMenu : DXSubMenuItem
    {
        public DXPopupMenu() { }
        public DXPopupMenu(EventHandler beforePopup) { if (beforePopup != null) BeforePopup += beforePopup; }
        public MenuViewType MenuViewType { get; set; }
    }
    public enum MenuViewType { Menu, Toolbar, RibbonMiniToolbar }

}

namespace DevExpress.Utils.Localization
{
    /// <summary>Base of the localizers: the Active one answers the text of an id.</summary>
    public abstract class XtraLocalizer<T> where T : struct
    {
        private static XtraLocalizer<T> fActive;
        public static XtraLocalizer<T> Active
        {
            get { return fActive ?? (fActive = new DefaultLocalizer()); }
            set { fActive = value; }
        }
        public virtual string Language { get { return "English"; } }
        public virtual string GetLocalizedString(T id) { return DefaultText(id.ToString()); }

        /// <summary>"ColumnViewExceptionMessage" gives "Column view exception message".</summary>
        internal static string DefaultText(string name)
        {
            var sb = new System.Text.StringBuilder();
            for (int i = 0; i < name.Length; i++)
            {
                char c = name[i];
                if (i > 0 && char.IsUpper(c) && !char.IsUpper(name[i - 1])) { sb.Append(' '); sb.Append(char.ToLowerInvariant(c)); }
                else sb.Append(c);
            }
            return sb.ToString();
        }
        private sealed class DefaultLocalizer : XtraLocalizer<T> { }
    }
}

namespace DevExpress.Utils.Serializing
{
    public enum XtraSerializationVisibility { Hidden, Visible, Content, Collection, Reference, SimpleCollection, NameCollection }
    [AttributeUsage(AttributeTargets.Property)]
    public class XtraSerializablePropertyAttribute : Attribute
    {
        public XtraSerializablePropertyAttribute() { }
        public XtraSerializablePropertyAttribute(XtraSerializationVisibility v) { }
    }
}
