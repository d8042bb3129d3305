/*
 * Search text box built on ButtonEdit. A repository item registers the editor and supplies a
 * single Close button. The control stores an empty value as null, shows a grey italic hint look
 * when it is unfocused and empty, and clears its value on that button or on Escape. The style is
 * recomputed on control creation, on focus changes and on each value change.
 */
using System;

using DevExpress.XtraEditors;
using System.ComponentModel;
using DevExpress.XtraEditors.ViewInfo;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Registrator;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace OBDETO.UI
{
	[UserRepositoryItem("RegisterCustomEdit")]
	public class RepositoryItemSearchBoxEdit : RepositoryItemButtonEdit
	{
		public const string CustomEditName = "SearchBoxEdit";

		/// <summary>
		/// Both static constructors register the editor, so it is known to the registry whichever
		/// of the two types is touched first.
		/// </summary>
		static RepositoryItemSearchBoxEdit()
		{
			RegisterCustomEdit();
		}

		public RepositoryItemSearchBoxEdit()
		{
			this.NullText = "Type to search...";
		}

		public override string EditorTypeName => CustomEditName;

		[Browsable(false)]
		public SearchBoxEdit OwnerEdit => base.OwnerEdit as SearchBoxEdit;

		public static void RegisterCustomEdit()
		{
			EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(CustomEditName, typeof(SearchBoxEdit), typeof(RepositoryItemSearchBoxEdit), typeof(ButtonEditViewInfo), new ButtonEditPainter(), true));
		}

		public override void CreateDefaultButton()
		{
			// Replaces the base default button with one Close-kind button; OnClickButton treats
			// that kind as a clear command.
			EditorButton btnClear = new EditorButton();
			btnClear.IsDefaultButton = true;
			btnClear.Kind = ButtonPredefines.Close;
			this.Buttons.Add(btnClear);
		}

		public bool IsNullValue(object editValue)
		{
			if (editValue == null || editValue is DBNull)
				return true;

			return false;
		}

		public override void Assign(RepositoryItem item)
		{
			this.BeginUpdate();
			try
			{
				base.Assign(item);
				RepositoryItemSearchBoxEdit source = item as RepositoryItemSearchBoxEdit;
				if (source == null) return;
			}
			finally
			{
				this.EndUpdate();
			}
		}
	}

	[ToolboxItem(true)]
	public class SearchBoxEdit : ButtonEdit
	{
		static SearchBoxEdit()
		{
			RepositoryItemSearchBoxEdit.RegisterCustomEdit();
		}

		public SearchBoxEdit()
		{
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemSearchBoxEdit Properties => base.Properties as RepositoryItemSearchBoxEdit;

		public override string EditorTypeName => RepositoryItemSearchBoxEdit.CustomEditName;
		
		private Font FontNullText;

		/// <summary>
		/// Only a string EditValue is reported as text; any other value, including null, reads as
		/// null, which ActualizeStyle treats as empty.
		/// </summary>
		public override string Text
		{
			get
			{
				if (this.EditValue is string)
					return (string)this.EditValue;
				
				return null;
			}
			set
			{
				base.Text = value;
			}
		}

		private void ActualizeStyle(bool focused)
		{
			bool noValue = string.IsNullOrEmpty(this.Text);

			if (!focused && noValue)
			{
				Properties.Appearance.ForeColor = Color.Gray;
				Properties.Appearance.BackColor = Color.WhiteSmoke;
				// The italic font is created once and reused until Dispose releases it.
				if (FontNullText == null)
					FontNullText = new Font(AppearanceObject.DefaultFont, FontStyle.Italic);
				Properties.Appearance.Font = FontNullText;
			}
			else
			{
				// The reset undoes the hint colours and font, so focusing or typing restores the
				// normal look.
				Properties.Appearance.Reset(); //Use values provided by Style Scheme
			}

			if (Properties != null && Properties.Buttons != null && Properties.Buttons.Count > 0)
				this.Properties.Buttons[0].Visible = (!noValue && this.Enabled && !Properties.ReadOnly);
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			ActualizeStyle(false);
		}

		protected override void OnEditValueChanged()
		{
			base.OnEditValueChanged();
			if (this.EditValue is string)
			{
				// An empty string is turned into null, matching what the clear button and Escape
				// set.
				if (((string)this.EditValue) == string.Empty)
					this.EditValue = null;
			}

			ActualizeStyle(this.ViewInfo.Focused);
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			ActualizeStyle(true);
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			ActualizeStyle(false);
		}

		protected override void OnClickButton(EditorButtonObjectInfoArgs buttonInfo)
		{
			if ((buttonInfo.Button.Kind == ButtonPredefines.Delete) || (buttonInfo.Button.Kind == ButtonPredefines.Close))
				this.EditValue = null;
			base.OnClickButton(buttonInfo);
		}

		protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
		{
            // Escape clears the value and is not passed on to the base handling; other keys go
            // through normally.
            if (e.KeyCode == Keys.Escape)
            {
                this.EditValue = null;
            }
            else
                base.OnPreviewKeyDown(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && FontNullText != null)
			{
				FontNullText.Dispose();
				FontNullText = null;
			}
			base.Dispose(disposing);
		}
	}
}
