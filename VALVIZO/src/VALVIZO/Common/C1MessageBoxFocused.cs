/*
 * Shows a C1 message box, then queues a background-priority dispatcher action on the active
 * window. That action takes the first C1Window it finds there, gives each button of its first
 * StackPanel a black border that thickens on focus, and focuses the first button. It then rebuilds
 * the box's first TextBlock with TextBlockFormatter. The formatter turns tag markup such as Bold,
 * Italic, Underline, Run and self-closing LineBreak, with an optional ":color" suffix in the
 * opening tag, into nested WPF inlines by repeatedly splitting text into plain and tagged
 * sections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

using C1.WPF;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

namespace VALVIZO.Common
{
  public class C1MessageBoxFocused
  {
    /// <summary>
    /// The styling pass is only queued here, so Show returns before any button is restyled or
    /// focused.
    /// </summary>
    public static void Show(string message, string caption, C1MessageBoxButton button, C1MessageBoxIcon icon)
    {
      C1MessageBox.Show(message, caption, button, icon);

      var msgBox = new C1MessageBoxFocused();
      msgBox.BeginInvokeButton();
    }

    public static void Show(string message, string caption, C1MessageBoxButton button, C1MessageBoxIcon icon, Action<MessageBoxResult> callback)
    {
      C1MessageBox.Show(message, caption, button, icon, callback);

      var msgBox = new C1MessageBoxFocused();
      msgBox.BeginInvokeButton();
    }
    void BeginInvokeButton()
    {
      // With no active window there is no tree to search, and the box keeps its default look.
      var wnd = Application.Current.Windows.OfType<Window>().SingleOrDefault(x => x.IsActive);
      if (wnd == null)
        return;

      // Background priority runs after pending layout and render work, so the box created by the
      // Show call can appear in the tree before the lookups run.
      Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, (Action)(() =>
      {
        IList<DependencyObject> resl = new List<DependencyObject>();
        VTreeHelper.GetChildrenOfType(wnd, typeof(C1Window), ref resl);
        if (resl.Count > 0)
        {
          // Only the first C1Window and, inside it, the first StackPanel are used, and each child
          // of that panel is cast to Button.
          var c1w = (C1Window)(resl[0]);
          resl = new List<DependencyObject>();
          VTreeHelper.GetChildrenOfType(c1w, typeof(StackPanel), ref resl);
          if (resl.Count > 0)
          {
            var stp = (StackPanel)(resl[0]);
            foreach (var b in stp.Children)
            {
              ((Button)(b)).GotFocus += new RoutedEventHandler(Button_GotFocus);
              ((Button)(b)).LostFocus += new RoutedEventHandler(Button_LostFocus);
              ((Button)(b)).BorderBrush = Brushes.Black;
              ((Button)(b)).BorderThickness = new Thickness(1);
            }
            ((Button)(stp.Children[0])).Focus();
          }
          // The list still holds the StackPanel search results, so it is emptied before the
          // TextBlock search reuses it.
          resl.Clear();
          VTreeHelper.GetChildrenOfType(c1w, typeof(TextBlock), ref resl); //System.Windows.Controls.TextBlock
          var tb = resl[0] as TextBlock;
          // The box's own message text is fed back through the formatter, so tags written in the
          // message become formatted inlines.
          TextBlockFormatter.Process(tb, tb.Text);
        }
      }));
    }
    /// <summary>
    /// Restores the 1-wide border given at setup, undoing the 2-wide focus mark set in
    /// Button_GotFocus.
    /// </summary>
    void Button_LostFocus(object sender, RoutedEventArgs e)
    {
      if (sender as Button != null)
      {
        (sender as Button).BorderThickness = new Thickness(1);
      }
    }
    void Button_GotFocus(object sender, RoutedEventArgs e)
    {
      if (sender as Button != null)
      {
        (sender as Button).BorderThickness = new Thickness(2);
      }
    }
  }

  /// <summary>
  /// Parses a small tag markup into WPF inlines: known tags become Bold, Italic, Underline, Run or
  /// LineBreak, unknown tags stay as literal text.
  /// </summary>
  public static class TextBlockFormatter
  {
    public static void Process(TextBlock a_Tb, string a_sVal)
    {
      a_Tb.Inlines.Clear();
      a_Tb.Inlines.Add(Traverse(a_sVal));
    }

    /// <summary>
    /// Example: "Hi &lt;Bold&gt;there&lt;/Bold&gt;" splits into "Hi " and
    /// "&lt;Bold&gt;there&lt;/Bold&gt;", giving a Span of Run("Hi ") and Bold(Run("there")); empty
    /// input gives an empty Span.
    /// </summary>
    static System.Windows.Documents.Inline Traverse(string value)
    {
      //split into sections
      var values = SplitIntoSections(value);

      if (values.Length == 1) //no more split possible, so must be a single token (or plain text)
      {
        var val = values[0];
        string token;
        int startIndex;
        int endIndex;
        if (GetTokenInfo(val, out token, out startIndex, out endIndex)) //is it a token, then add that as Run type
        {
          var endTag = val.LastIndexOf("</");
          // In a single section the tag begins at index 0, so the inner text runs from the end of
          // the opening tag to the last "</"; self-closing tags give null.
          var subStr = token.Length == endIndex - startIndex ? null : val.Substring(token.Length, endTag - token.Length);
          System.Windows.Documents.Inline inln = null;
          if (token.StartsWith("<Run"))
          {
            inln = new System.Windows.Documents.Run(subStr);
          }
          else if (token.StartsWith("<Bold"))
          {
            inln = new System.Windows.Documents.Bold(Traverse(subStr));
          }
          else if (token.StartsWith("<Italic"))
          {
            inln = new System.Windows.Documents.Italic(Traverse(subStr));
          }
          else if (token.StartsWith("<Underline"))
          {
            inln = new System.Windows.Documents.Underline(Traverse(subStr));
          }
          else if (token.StartsWith("<LineBreak"))
          {
            inln = new System.Windows.Documents.LineBreak();
          }
          else
          {
            // An unrecognised tag keeps the whole section, tags included, as plain text.
            inln = new System.Windows.Documents.Run(val);
          }

          Brush brsh = GetColorFromToken(token);
          if (brsh != null)
          {
            inln.Foreground = brsh;
          }
          return inln;
        }
        else //just plain text
        {
          return (new System.Windows.Documents.Run(val));
        }
      }
      else //recurse
      {
        var span = new System.Windows.Documents.Span();
        foreach (string section in values)
        {
          span.Inlines.Add(Traverse(section));
        }
        return span;
      }
    }

    /// <summary>
    /// Finds the first tag and its matching close; startIndex is the tag's position and endIndex is
    /// just past the closing tag, with false meaning no complete tag.
    /// </summary>
    static bool GetTokenInfo(string value, out string token, out int startIndex, out int endIndex)
    {
      token = null;
      endIndex = -1;
      // Only the first "<" and the first ">" after it are used, so the token is the first tag in
      // the string.
      startIndex = value.IndexOf("<");
      var end = startIndex < 0 ? -1 : value.IndexOf(">", startIndex);
      if (startIndex < 0)
        return false;
      if (end < 0)
        return false;
      token = value.Substring(startIndex, (end - startIndex) + 1);

      if (token.EndsWith("/>")) //simple tokens
      {
        endIndex = startIndex + token.Length;
        return true;
      }

      // Builds the closing tag by inserting '/' after '<'.
      var searchToken = token.Insert(1, "/");
      var tokenType = searchToken.IndexOf(':');
      // Strips a color suffix from the closing tag: "</Run:Red>" becomes "</Run>".
      if (tokenType != -1)
      {
        var tokenEnd = searchToken.IndexOf('>');
        searchToken = searchToken.Remove(tokenType, tokenEnd - tokenType);
      }

      var tokenStart = 0;
      var nestedLevel = 0;
      int nextOpen = -1;
      int nextClose = -1;
      do
      {
        nextOpen = value.IndexOf(token, tokenStart);
        nextClose = value.IndexOf(searchToken, tokenStart);
        // Each further copy of the same opening tag before the next close raises the nesting
        // level, so a close is matched only when the level drops back to zero.
        if (nextOpen >= 0 && nextOpen < nextClose) // another token opened within this block
        {
          nestedLevel++;
          tokenStart = nextOpen + token.Length;
        }
        else if (nextClose >= 0 && nestedLevel > 0) // closing token found within an open nested token
        {
          nestedLevel--;
          tokenStart = nextClose + searchToken.Length;
        }
        else
        {
          // An unclosed tag ends here, so the caller treats the rest of the string as plain text.
          return false; //nothing found
        }
      }
      while (nestedLevel > 0);
      endIndex = tokenStart;
      return true;
    }

    /// <summary>
    /// Example: "a&lt;Bold&gt;b&lt;/Bold&gt;c" gives "a", "&lt;Bold&gt;b&lt;/Bold&gt;", "c"; null
    /// or empty input gives an empty array.
    /// </summary>
    static string[] SplitIntoSections(string value)
    {
      var list = new List<string>();
      while (!string.IsNullOrEmpty(value))
      {
        string outToken;
        int outStart;
        int outEnd;
        if (GetTokenInfo(value, out outToken, out outStart, out outEnd))
        {
          if (outStart > 0)
          {
            list.Add(value.Substring(0, outStart));
          }
          list.Add(value.Substring(outStart, outEnd - outStart));
          value = value.Substring(outEnd);
        }
        else
        {
          list.Add(value);
          value = null;
        }
      }
      return list.ToArray();
    }

    /// <summary>
    /// Example: "&lt;Run:Red&gt;" takes the text between ':' and '&gt;', "Red", and BrushConverter
    /// turns it into a brush; tags without ':' yield null.
    /// </summary>
    static Brush GetColorFromToken(string a_sToken)
    {
      var tokenStart = a_sToken.IndexOf(':');
      if (tokenStart == -1)
        return null;

      var tokenEnd = a_sToken.IndexOf('>');
      if (tokenEnd == -1)
        return null;

      var sColName = a_sToken.Substring(tokenStart + 1, tokenEnd - tokenStart - 1);
      var brush = new BrushConverter().ConvertFromString(sColName) as Brush;
      return brush;
    }
  }
}
