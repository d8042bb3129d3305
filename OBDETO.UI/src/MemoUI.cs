/*
 * Turns this DevExpress memo editor's scroll bars on or off to fit its content. Both static
 * constructors call the registration, so whichever class loads first makes the editor name
 * resolvable to the editor, repository item, view info and painter. Each size or text change runs
 * CheckScrollBar. It measures the content height, and without word wrap also the text width, adds
 * the border, and compares the result with the control's own size.
 */
namespace OBDETO.UI
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using DevExpress.Utils.Drawing;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraEditors.Registrator;
    using DevExpress.XtraEditors.ViewInfo;
    using System.Drawing;
    [UserRepositoryItem("RegisterCustomEdit")]
    public class MyMemoEditRepositoryItem : RepositoryItemMemoEdit
    {
        public const string CustomEditName = "MyMemoEdit";
        static MyMemoEditRepositoryItem()
        {
            RegisterCustomEdit();
        }
        public MyMemoEditRepositoryItem() { }
        public override string EditorTypeName { get { return CustomEditName; } }
        public static void RegisterCustomEdit()
        {
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(CustomEditName, typeof(MyMemoEdit), typeof(MyMemoEditRepositoryItem), typeof(MemoEditViewInfo), new DevExpress.XtraEditors.Drawing.MemoEditPainter(), true));
        }
    }

    [ToolboxItem(true)]
    public class MyMemoEdit : MemoEdit
    {
        static MyMemoEdit()
        {
            MyMemoEditRepositoryItem.RegisterCustomEdit();
        }
        public MyMemoEdit() { }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new MyMemoEditRepositoryItem Properties { get { return base.Properties as MyMemoEditRepositoryItem; } }

        public override string EditorTypeName
        {
            get { return MyMemoEditRepositoryItem.CustomEditName; }
        }

        protected void CheckScrollBar()
        {           
            var viewInfoItem = (MemoEditViewInfo)base.GetViewInfo();
            using (Graphics graphics = this.CreateGraphics())
            using (GraphicsCache cache = new GraphicsCache(graphics))
            {
                // Full content height when laid out at the text box's current width.
                int iFullHeight = viewInfoItem.CalcHeight(cache, viewInfoItem.MaskBoxRect.Width);

                if (this.Properties.WordWrap)
                {
                    ObjectInfoArgs info = new ObjectInfoArgs();
                    info.Bounds = new Rectangle(0, 0, viewInfoItem.ClientRect.Width, iFullHeight);
                    // Grows the client-sized rectangle by the border so it compares like-for-like
                    // with the control's outer Height.
                    Rectangle rect = viewInfoItem.BorderPainter.CalcBoundsByClientRectangle(info);

                    this.Properties.ScrollBars = rect.Height > this.Height ? ScrollBars.Vertical : ScrollBars.None;
                }
                else
                {
                    ObjectInfoArgs info = new ObjectInfoArgs();

                    string sActualText = Text;

                    if (this.Properties.AcceptsTab)
                    {
                        // Tabs count as eight spaces when measuring, and null text counts as
                        // empty.
                        sActualText = (this.Text ?? "").Replace("\t", "        ");
                    }
                    // A layout width of 0 sets no wrapping limit, so this is the width of the
                    // longest line, plus 6.
                    float width = graphics.MeasureString(sActualText, viewInfoItem.Appearance.Font, 0, viewInfoItem.Appearance.GetStringFormat()).Width + 6;
                    info.Bounds = new Rectangle(0, 0, (int)width, iFullHeight);
                    Rectangle rect = viewInfoItem.BorderPainter.CalcBoundsByClientRectangle(info);

                    // Each axis is decided on its own; content of 300x80 in a 200x100 control
                    // gives Horizontal only.
                    bool bVert = rect.Height > this.Height, bHoriz = rect.Width > this.Width;

                    if (bVert && bHoriz)
                        this.Properties.ScrollBars = ScrollBars.Both;
                    else if (bVert)
                        this.Properties.ScrollBars = ScrollBars.Vertical;
                    else if (bHoriz)
                        this.Properties.ScrollBars = ScrollBars.Horizontal;
                    else
                        this.Properties.ScrollBars = ScrollBars.None;
                }
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Runs after the base handler so the view info already reflects the new size.
            CheckScrollBar();
        }
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Runs after the base handler so the new text is what gets measured.
            CheckScrollBar();
        }
    }

}
