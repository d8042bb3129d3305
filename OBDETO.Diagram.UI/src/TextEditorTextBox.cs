/*
 * A RichTextBox subclass, hidden from the designer toolbox, whose constructors apply shared
 * control styles and optionally load text or lines in a required font. Its TextAlignment property
 * applies one alignment to all content by selecting everything, then restoring the selection.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace OBDETO.Diagram.UI
{
	[ToolboxItem(false)]
	internal class TextEditorTextBox : RichTextBox
	{
    #region Constructors

    public TextEditorTextBox()
    {
      this.SetControlStyles();
    }

    public TextEditorTextBox(string text, Font font)
    {
      if (font == null)
      {
        throw new ArgumentNullException("font");
      }

      this.SetControlStyles();

      // Font is assigned before the text, so the inserted text takes that font.
      this.Font = font;
      this.Text = text;
    }

    public TextEditorTextBox(IEnumerable<string> lines, Font font)
    {
      if (lines == null)
      {
        throw new ArgumentNullException("lines");
      }

      if (font == null)
      {
        throw new ArgumentNullException("font");
      }

      this.SetControlStyles();

      this.Font = font;

      // The sequence is enumerated once into a list to produce the array that Lines requires.
      List<string> lines2 = new List<string>(lines);

      this.Lines = lines2.ToArray();
    }

    #endregion

    #region TextAlignment Property

    public HorizontalAlignment TextAlignment
    {
      get 
      { 
        // This reports the alignment of the current selection only.
        return base.SelectionAlignment;
      }

      set
      {
        this.SuspendLayout();

        int start = this.SelectionStart;
        int length = this.SelectionLength;

        this.SelectAll();
        base.SelectionAlignment = value;

        // With no selection the caret moves to the end, not back to its earlier spot; for example,
        // a caret at 2 in "abcd" ends at 4.
        if (length == 0)
        {
          this.Select(this.TextLength, length);
        }
        else
        {
          this.Select(start, length);
        }

        this.ResumeLayout();
      }
    }

    #endregion

    #region Private Methods

    private void SetControlStyles()
    {
      this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
      UpdateStyles();
    }

    #endregion
  }
}
