/*
 * Gives a plain TextBox scroll bars only when its text overflows the client area. It also defines
 * a DevExpress check editor registered under the name CheckEdit2. The repository item stores a
 * link color and a hand-cursor option. The view info tracks whether the mouse is inside the
 * control, and the painter reads both to draw the caption in the link color, underlined, only
 * while hovered and enabled.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace OBDETO.UI
{
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraEditors.Registrator;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.ViewInfo;
	using DevExpress.XtraEditors.Drawing;
	using System.ComponentModel;
	using DevExpress.Utils.Drawing;
	using System.Drawing;

	public class MyTextBox : TextBox
	{
		/// <summary>
		/// Re-entry guard: setting ScrollBars can resize the client area, which raises
		/// OnClientSizeChanged and would call CheckScrollBar again while the first call is still
		/// running.
		/// </summary>
		bool busy = false;

		protected void CheckScrollBar()
		{
			if (busy) return;
			busy = true;
			CheckScrollBar(this);
			busy = false;
		}

		/// <summary>
		/// Static so any TextBox can be checked; MyTextBox calls it on itself through the guarded
		/// instance overload.
		/// </summary>
		public static void CheckScrollBar(TextBox tb)
		{
			// Measures the whole text as one block in the box's font, without accounting for word
			// wrap.
			Size sz = TextRenderer.MeasureText(tb.Text, tb.Font);

			// Adds the font size in points, rounded, as slack. Example: text measured 40 high in a
			// 9 point font needs a client height under 49 for a vertical bar.
			bool hvert = tb.ClientSize.Height < (sz.Height + Convert.ToInt32(tb.Font.Size));
			bool hhorz = tb.ClientSize.Width < sz.Width;

			// The four branches cover every combination of the two flags, so exactly one
			// assignment runs.
			if (hvert && hhorz) tb.ScrollBars = ScrollBars.Both;
			else if (!hvert &&!hhorz) tb.ScrollBars = ScrollBars.None;
			else if (hvert && !hhorz) tb.ScrollBars = ScrollBars.Vertical;
			else if (!hvert && hhorz) tb.ScrollBars = ScrollBars.Horizontal;
		}

		protected override void OnClientSizeChanged(EventArgs e)
		{
			base.OnClientSizeChanged(e);
			this.CheckScrollBar();
		}
		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			this.CheckScrollBar();
		}
	}





	/// <summary>
	/// Repository item for CheckEdit2 control.
	/// </summary>
	[UserRepositoryItem("RegisterCustomEdit")]
	public class RepositoryItemCheckEdit2: RepositoryItemCheckEdit
	{
		/// <summary>
		/// Used both as the registration key and as EditorTypeName on the item and the control; the
		/// three must match for DevExpress to pair them.
		/// </summary>
		public const string CustomEditName = "CheckEdit2";
		protected Color fLinkColor;
		protected bool fCursorIsHand;

		#region Constructors

		/// <summary>
		/// Registers before the first item instance exists; CheckEdit2's static constructor makes
		/// the same call, so whichever type is touched first registers the editor.
		/// </summary>
		static RepositoryItemCheckEdit2()
		{
			RegisterCustomEdit();
		}

		public RepositoryItemCheckEdit2()
		{
			// Blue is the default that ShouldSerializeLinkColor compares against, so the designer
			// writes LinkColor only when it differs from blue.
			this.fLinkColor = Color.Blue;
		}

		#endregion

		#region Overrides

		public override string EditorTypeName
		{
			get { return RepositoryItemCheckEdit2.CustomEditName; }
		}

		public static void RegisterCustomEdit()
		{
			Image image = null;
			// Maps the name to the control, item and view info types and to one painter instance
			// created here for this registration.
			EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(CustomEditName,
								  typeof(CheckEdit2), typeof(RepositoryItemCheckEdit2),
								  typeof(CheckEdit2ViewInfo), new CheckEdit2Painter(), true, image));
		}

		public override void Assign(RepositoryItem item)
		{
			// BeginUpdate and EndUpdate batch change notifications. The finally block runs
			// EndUpdate even on the early return for a non-CheckEdit2 source or if base.Assign
			// throws.
			this.BeginUpdate();
			try
			{
				base.Assign(item);
				RepositoryItemCheckEdit2 source = item as RepositoryItemCheckEdit2;
				if (source == null) return;
				// Writes the fields directly, bypassing the setters, so no separate
				// OnPropertiesChanged fires per property.
				this.fLinkColor = source.LinkColor;
				this.fCursorIsHand = source.CursorIsHand;
			}
			finally
			{
				this.EndUpdate();
			}
		}
		#endregion

		bool ShouldSerializeLinkColor() { return LinkColor != Color.Blue; }
		[
		Category("Appearance"),
		Description("Цвет ссылки при наведении курсора")
		]
		public virtual Color LinkColor
		{
			get { return fLinkColor; }
			set
			{
				// Assigning the current value returns early, so no change notification is raised
				// for it.
				if (LinkColor == value) return;
				fLinkColor = value;
				OnPropertiesChanged();
			}
		}

		/// <summary>
		/// Serialized only when true, in line with DefaultValue(false) below.
		/// </summary>
		bool ShouldSerializeCursorIsHand() { return CursorIsHand; }
		[
		Category("Appearance"),
		DefaultValue(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		Description("Использовать ли курсор 'Рука'")
		]
		public bool CursorIsHand
		{
			get { return fCursorIsHand; }
			set
			{
				if (CursorIsHand == value) return;
				fCursorIsHand = value;
				OnPropertiesChanged();
			}
		}
	}

	/// <summary>
	/// Check edit with custom appearance
	/// </summary>
	[ToolboxItem(true)]
	public class CheckEdit2 : CheckEdit
	{
		#region Constructors

		static CheckEdit2()
		{
			RepositoryItemCheckEdit2.RegisterCustomEdit();
		}

		public CheckEdit2()
		{
		}

		#endregion

		#region Properties

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemCheckEdit2 Properties
		{
			// Yields null if the base properties object is not a RepositoryItemCheckEdit2.
			get { return base.Properties as RepositoryItemCheckEdit2; }
		}
		#endregion

		#region Overrides

		public override string EditorTypeName
		{
			get { return RepositoryItemCheckEdit2.CustomEditName; }
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			// Runs after the base handler and sets Cursor.Current to the hand whenever
			// CursorIsHand is on.
			CheckMouseCursorShape(new Point(e.X, e.Y));
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			CheckMouseCursorShape(new Point(e.X, e.Y));
		}

		protected virtual void CheckMouseCursorShape(Point pt)
		{
			if (Properties.CursorIsHand)
			{
				Cursor.Current = Cursors.Hand;
			}
		}

		#endregion
	}

	/// <summary>
	/// Contains information required to paint CheckEdit control.
	/// </summary>
	public class CheckEdit2ViewInfo : CheckEditViewInfo
	{
		#region Constructors

		public CheckEdit2ViewInfo(RepositoryItem item)
			: base(item)
		{
		}

		#endregion

		#region Properties

		public new RepositoryItemCheckEdit2 Item
		{
			get { return base.Item as RepositoryItemCheckEdit2; }
		}
		#endregion

		#region Overrides

		/// <summary>
		/// Returning true makes the editor refresh state on every mouse move, which keeps
		/// MouseInside current for the painter's hover effect.
		/// </summary>
		public override bool IsRequiredUpdateOnMouseMove
		{
			get
			{
				return true;
			}
		}

		public override bool UpdateObjectState(MouseButtons mouseButtons, Point mousePosition)
		{
			// Set before the base update so it reflects the current position by the time the base
			// method has run.
			MouseInside = this.Bounds.Contains(mousePosition);
			return base.UpdateObjectState(mouseButtons, mousePosition);
		}

		public bool MouseInside { get; set; }

		public override Cursor GetMouseCursor(Point point)
		{
			// The hand cursor applies only over ContentRect; other points fall back to the base
			// cursor.
			if (Item.CursorIsHand)
			{
				if (ContentRect.Contains(point))
				{
					return Cursors.Hand;
				}
			}
			return base.GetMouseCursor(point);
		}
		#endregion
	}

	/// <summary>
	/// Provides static methods to paint CheckEdit control.
	/// </summary>
	public class CheckEdit2Painter : CheckEditPainter
	{
		public CheckEdit2Painter()
		{
		}

		protected override void DrawCheck(ControlGraphicsInfoArgs info)
		{
			//check mouse sensitive state
			var vi = info.ViewInfo as CheckEdit2ViewInfo;
			Color oldColor = vi.CheckInfo.Appearance.ForeColor;
			Font font = vi.CheckInfo.Appearance.Font;
			// The hover style applies only when a non-empty link color is set, the mouse is inside
			// the bounds and the check is not disabled.
			bool haveEffect = (vi.Item.LinkColor != Color.Empty)
				&& vi.MouseInside
				&& vi.CheckInfo.State != ObjectState.Disabled;

			if (haveEffect)
			{
				vi.CheckInfo.Appearance.ForeColor = vi.Item.LinkColor;
				// A new underlined font is built from the current one on each hovered paint.
				vi.CheckInfo.Appearance.Font = new Font(vi.CheckInfo.Appearance.Font, FontStyle.Underline);
			}

			base.DrawCheck(info);

			if (haveEffect)
			{
				// Restores the saved color and font so the hover style is not left on the
				// appearance for the next paint.
				vi.CheckInfo.Appearance.ForeColor = oldColor;
				vi.CheckInfo.Appearance.Font = font;
			}
		}
	}
}
