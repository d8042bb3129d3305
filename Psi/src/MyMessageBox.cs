/*
 * Builds, lays out and shows a modal message box on a DevExpress form, then returns the chosen
 * DialogResult. A caller passes MyMessageBoxArgs to ShowMessageBoxDialog, which applies the look
 * and feel, picks an owner window, creates the label and buttons, and computes the icon and text
 * rectangles. It then sizes the form, centers the buttons and shows the dialog. The layout steps
 * depend on order: CalcMessageBounds reads buttons[0].Height and iconRectangle, and CalcFinalSizes
 * needs both rectangles and the label. The form disposes itself after showing, and any result not
 * among the requested buttons becomes the first button's result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Psi
{
	/// <summary>
	/// Adds no members of its own; both constructors only forward to XtraMessageBoxArgs.
	/// </summary>
	internal class MyMessageBoxArgs : XtraMessageBoxArgs
	{
		public MyMessageBoxArgs()
		{
		}

		public MyMessageBoxArgs(DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel, IWin32Window owner, string text, string caption, System.Windows.Forms.DialogResult[] buttons, System.Drawing.Icon icon, int defaultButtonIndex)
			: base(lookAndFeel, owner, text, caption, buttons, icon, defaultButtonIndex)
		{
		}

	}

	/// <summary>
	/// Summary description for MyMessageBoxForm.
	/// </summary>
	internal class MyMessageBoxForm : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Gap in pixels between the frame edges, the icon, the text and the button row.
		/// </summary>
		const int Spacing = 12;

		/// <summary>
		/// Holds an empty args object from the constructor until ShowMessageBoxDialog(args)
		/// replaces it.
		/// </summary>
		MyMessageBoxArgs message;
		SimpleButton[] buttons;
		/// <summary>
		/// Client-area rectangles computed during layout; OnPaint draws the icon into
		/// iconRectangle.
		/// </summary>
		Rectangle iconRectangle;
		Rectangle messageRectangle;
		

		public MyMessageBoxForm()
		{
			// Lets the form's OnKeyPress see Ctrl+C even while a button has focus.
			this.KeyPreview = true;

			message = new MyMessageBoxArgs();
		}

		protected internal MyMessageBoxArgs Message
		{
			get { return message; }
			set { message = value; }
		}

		public Rectangle MessageRectangle
		{
			get { return messageRectangle; }
		}

		public Rectangle IconRectangle
		{
			get { return iconRectangle; }
		}

		protected virtual bool AllowCustomLookAndFeel
		{
			get { return XtraMessageBox.AllowCustomLookAndFeel; }
		}

		protected override bool AllowSkinForEmptyText
		{
			get { return true; }
		}

		protected virtual string GetButtonText(DialogResult target)
		{
			switch (target)
			{
				case DialogResult.Abort:
					return Localizer.Active.GetLocalizedString(StringId.XtraMsgBoxAbortButton);
				case DialogResult.Cancel:
					return Localizer.Active.GetLocalizedString(StringId.XtraMsgBoxCancelButton);
				case DialogResult.Ignore:
					return Localizer.Active.GetLocalizedString(StringId.XtraMsgBoxIgnoreButton);
				case DialogResult.No:
					return Localizer.Active.GetLocalizedString(StringId.XtraMsgBoxNoButton);
				case DialogResult.OK:
					return Localizer.Active.GetLocalizedString(StringId.XtraMsgBoxOkButton);
				case DialogResult.Retry:
					return Localizer.Active.GetLocalizedString(StringId.XtraMsgBoxRetryButton);
				case DialogResult.Yes:
					return Localizer.Active.GetLocalizedString(StringId.XtraMsgBoxYesButton);
				default:
					// Results without a localized string get their enum name with an '&' mnemonic
					// prefix.
					return '&' + target.ToString();
			}
		}

		public DialogResult ShowMessageBoxDialog(MyMessageBoxArgs message)
		{
			this.message = message;
			return ShowMessageBoxDialog();
		}

		void CalcIconBounds()
		{
			// Without an icon, a zero-size rectangle at (Spacing, Spacing) keeps later arithmetic
			// valid.
			if (Message.Icon != null)
				this.iconRectangle = new Rectangle(Spacing, Spacing, Message.Icon.Width, Message.Icon.Height);
			else
				this.iconRectangle = new Rectangle(Spacing, Spacing, 0, 0);
		}

		void CalcMessageBounds()
		{
			int top = Spacing;
			// With a 32-pixel icon, text starts at 12 + 32 + 12 = 56.
			int left = Message.Icon == null ? Spacing : iconRectangle.Left + iconRectangle.Width + Spacing;
			int width;
			int maxWidth = MaximumSize.Width > 0 ? MaximumSize.Width : SystemInformation.WorkingArea.Width;
			// Text may use the full screen or MaximumSize width minus both margins, with a
			// 10-pixel floor; a 1920-pixel working area with left 56 gives 1852.
			int textWidth = maxWidth - Spacing - left;
			if (textWidth < 10)
				textWidth = 10;
			SizeF size = Label.GetPreferredSize(new System.Drawing.Size(textWidth, 200));
			width = (int)Math.Ceiling(size.Width);
			int maxHeight = MaximumSize.Height > 0 ? MaximumSize.Height : SystemInformation.WorkingArea.Height;
			// Subtracts the bottom margin, the button row, its gap, the top margin and the caption
			// bar; a 1040-pixel area with 24-pixel buttons and a 23-pixel caption leaves 957.
			// Taller text is clipped to this height.
			int maxTextHeight = maxHeight - Spacing - buttons[0].Height - Spacing - top - SystemInformation.CaptionHeight;
			if (maxTextHeight < 10)
				maxTextHeight = 10;
			int height = (int)Math.Ceiling(size.Height);
			if (height > maxTextHeight)
				height = maxTextHeight;
		
			this.messageRectangle = new Rectangle(
				left,
				top,
				width,
				height);
		}

		/// <summary>
		/// Created by CreateMessageLabel and needed by both CalcMessageBounds and CalcFinalSizes,
		/// so it must exist before they run.
		/// </summary>
		LabelControl Label;
		void CreateMessageLabel()
		{
			Label = new LabelControl();
			Label.LookAndFeel.Assign(this.LookAndFeel);
			Label.AllowHtmlString = true;
			Label.Text = Message.Text;
			this.Controls.Add(Label);
		}

		void CreateButtons()
		{
			// An empty button list is rejected before any button is created.
			if (Message.Buttons == null || Message.Buttons.Length == 0)
				throw new ArgumentException("At least one button must be specified", "buttons");

			buttons = new SimpleButton[Message.Buttons.Length];
			for (int i = 0; i < Message.Buttons.Length; i++)
			{
				SimpleButton button = new SimpleButton();
				button.LookAndFeel.Assign(this.LookAndFeel);
				this.buttons[i] = button;
				button.DialogResult = Message.Buttons[i];
				if (button.DialogResult == System.Windows.Forms.DialogResult.None)
					throw new ArgumentException("The 'DialogResult.None' button cannot be specified", "buttons");
				// A Cancel button becomes CancelButton, so Esc returns Cancel.
				if (button.DialogResult == System.Windows.Forms.DialogResult.Cancel)
					this.CancelButton = button;
				button.Text = GetButtonText(button.DialogResult);
				// Buttons only grow to fit their text and are kept at least 24 pixels tall.
				int bestWidth = button.CalcBestSize().Width;
				if (bestWidth > button.Width)
					button.Width = bestWidth;
				if (button.Height < 24)
					button.Height = 24;
				this.Controls.Add(button);
			}
			// A lone button also answers Esc, whatever its result.
			if (buttons.Length == 1)
				CancelButton = this.buttons[0];
			// A DefaultButtonIndex past the end falls back to the first button.
			if (Message.DefaultButtonIndex >= buttons.Length)
				Message.DefaultButtonIndex = 0;
			this.buttons[Message.DefaultButtonIndex].Select();
		}

		void CalcFinalSizes()
		{
			// Sums button widths with one Spacing between neighbours; three 75-pixel buttons give
			// 249.
			int buttonsWidth = 0;
			foreach (SimpleButton button in buttons)
			{
				if (buttonsWidth != 0)
					buttonsWidth += Spacing;
				buttonsWidth += button.Width;
			}

			// The button row starts below whichever is lower, the text or the icon.
			int frameHeight = messageRectangle.Bottom + Spacing;
			if (Message.Icon != null && iconRectangle.Bottom + Spacing > frameHeight)
				frameHeight = iconRectangle.Bottom + Spacing;

			// Width starts at MinimumSize or the system minimum, then grows to fit the text and
			// the buttons plus both margins.
			int frameWidth = this.MinimumSize.Width;
			if (frameWidth == 0)
				frameWidth = SystemInformation.MinimumWindowSize.Width;
			if (frameWidth < messageRectangle.Right + Spacing)
				frameWidth = messageRectangle.Right + Spacing;

			if (frameWidth < buttonsWidth + Spacing + Spacing)
				frameWidth = buttonsWidth + Spacing + Spacing;
			// Widens the window so the caption fits beside the caption buttons, but no wider than
			// two thirds of the working area.
			GraphicsInfo gInfo = new GraphicsInfo();
			gInfo.AddGraphics(null);
			try
			{
				using (StringFormat strFormat = (StringFormat)TextOptions.DefaultStringFormat.Clone())
				{
					strFormat.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
					using (Font font = ControlUtils.GetCaptionFont())
					{
						int maxWidth = SystemInformation.WorkingArea.Width / 3 * 2;
						int minTextWidth = 5 + (int)gInfo.Cache.CalcTextSize(this.Text, font, strFormat, 0).Width;
						// A 200-pixel caption with 24-pixel caption buttons needs 205 + 30 = 235.
						int minWindowWidth = minTextWidth + SystemInformation.CaptionButtonSize.Width * 5 / 4; // icon + 1/4 spacing
						int minPrefferedWidth = Math.Min(maxWidth, minWindowWidth);
						if (frameWidth < minPrefferedWidth)
							frameWidth = minPrefferedWidth;
					}
				}
			}
			finally
			{
				gInfo.ReleaseGraphics();
			}

			// Adds the border on both sides and the caption bar to the client frame.
			this.Width = frameWidth + 2 * SystemInformation.FixedFrameBorderSize.Width;
			this.Height = frameHeight + this.buttons[0].Height + Spacing + 2 * SystemInformation.FixedFrameBorderSize.Height + SystemInformation.CaptionHeight;

			// Centers the button row; frameWidth 300 and buttonsWidth 249 give a left edge of 25.
			int buttonLeft = (frameWidth - buttonsWidth) / 2;
			for (int i = 0; i < buttons.Length; i++)
			{
				this.buttons[i].Location = new Point(buttonLeft, frameHeight);
				buttonLeft += this.buttons[i].Width + Spacing;
			}

			if (Message.Icon == null)
			{
				// Without an icon, the text block is centered horizontally in the leftover width.
				this.messageRectangle.Offset((frameWidth - (this.messageRectangle.Right + Spacing)) / 2, 0);
			}

			if (Message.Icon != null && messageRectangle.Height < iconRectangle.Height)
			{
				// Text shorter than the icon is centered against it; a 32-pixel icon and 16-pixel
				// text shift the text down by 8.
				this.messageRectangle.Offset(0, ((iconRectangle.Height - messageRectangle.Height) / 2));
			}

			//move text to start-position on form
			Label.Location = MessageRectangle.Location;
			Label.Size = MessageRectangle.Size;
		}

		DialogResult ShowMessageBoxDialog()
		{
			if (Message.GetLookAndFeel() != null)
				LookAndFeel.Assign(Message.GetLookAndFeel());

			// When custom skins are disallowed and the style is not WindowsXP, the form uses
			// Office2003 if that is the default style, and the default style otherwise.
			if (!AllowCustomLookAndFeel)
			{
				if (LookAndFeel.ActiveStyle != DevExpress.LookAndFeel.ActiveLookAndFeelStyle.WindowsXP)
				{
					DevExpress.LookAndFeel.ActiveLookAndFeelStyle style = DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveStyle;
					switch (style)
					{
						case DevExpress.LookAndFeel.ActiveLookAndFeelStyle.Office2003:
							this.LookAndFeel.SetStyle(DevExpress.LookAndFeel.LookAndFeelStyle.Office2003, true, false, "");
							break;
						default:
							this.LookAndFeel.SetDefaultStyle();
							break;
					}
				}
			}

			Text = Message.Caption;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = false;
			MaximizeBox = false;

			IWin32Window owner = Message.Owner;
			if (owner == null)
			{
				// The active form is borrowed as owner only when it belongs to the calling thread.
				Form active = Form.ActiveForm;
				if ((active != null) && !active.InvokeRequired)
				{
					owner = active;
				}
			}

			if (owner != null)
			{
				Control parentControl = owner as Control;
				if (parentControl != null)
				{
					// owner is null when parentControl is invisible
					if (!parentControl.Visible)
					{
						owner = null;
					}
					else
					{
						Form ownerForm = parentControl.FindForm();
						if (ownerForm != null)
						{
							// owner is null when ownerForm is invisible or minimized
							if (!ownerForm.Visible || ownerForm.WindowState == FormWindowState.Minimized || ownerForm.Right <= 0 || ownerForm.Bottom <= 0)
							{
								owner = null;
							}
						}
					}
				}
			}

			// Without a usable owner, the box appears in the taskbar and centers on screen.
			if (owner == null)
			{
				ShowInTaskbar = true;
				StartPosition = FormStartPosition.CenterScreen;
			}
			else
			{
				ShowInTaskbar = false;
				StartPosition = FormStartPosition.CenterParent;
			}


			// Order matters: buttons before message bounds (button height), icon bounds before
			// message bounds (text left edge), both before final sizing.
			CreateMessageLabel();
			CreateButtons();
			CalcIconBounds();
			CalcMessageBounds();
			CalcFinalSizes();
			DisableCloseButtonIfNeeded();


			Form frm = owner as Form;
			// A topmost owner would otherwise cover its own message box.
			if (frm != null && frm.TopMost)
				this.TopMost = true;

			return DoShowDialog(owner);
		}

		protected virtual DialogResult DoShowDialog(IWin32Window owner)
		{
			DialogResult result = base.ShowDialog(owner);
			Dispose();
			// Maps any result not offered as a button to the first button's result.
			return Array.IndexOf<DialogResult>(Message.Buttons, result) != -1 ? result : Message.Buttons[0];
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			using (GraphicsCache cache = new GraphicsCache(e))
			{
				if (Message.Icon != null)
					cache.Graphics.DrawIcon(Message.Icon, iconRectangle);
			}
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			// Without a CancelButton, a close that yields Cancel is refused, so only a button
			// press can end the dialog.
			if (CancelButton == null && DialogResult == DialogResult.Cancel)
				e.Cancel = true;
			base.OnClosing(e);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// Character 3 is Ctrl+C; copies the caption, a blank line and the text.
			if (e.KeyChar == 3) // CTRL+C
			{
				e.Handled = true;
				Clipboard.SetDataObject(message.Caption + Environment.NewLine + Environment.NewLine + message.Text, true);
			}
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			// Brings the box to the front when it appears without focus.
			if (Visible && !ContainsFocus)
				Activate();
		}

		/// <summary>
		/// Hides the control box whenever no button answers Cancel, matching the close rule in
		/// OnClosing.
		/// </summary>
		void DisableCloseButtonIfNeeded()
		{
			if (CancelButton != null)
				return;
			this.ControlBox = false;
		}


	}

}
