// Stand-in for the JulMar.Windows.Extensions visual-tree helpers (JulMar MVVM helpers) that VALVIZO
// calls: FindVisualChildren, FindVisualParent, FindTemplateName.
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace JulMar.Windows.Extensions
{
  public static class VisualTreeExtensions
  {
    /// <summary>Every visual descendant of type T, depth first.</summary>
    public static IEnumerable<T> FindVisualChildren<T>(this DependencyObject a_Obj) where T : DependencyObject
    {
      if (a_Obj == null)
        yield break;
      int n = VisualTreeHelper.GetChildrenCount(a_Obj);
      for (int i = 0; i < n; i++)
      {
        DependencyObject ch = VisualTreeHelper.GetChild(a_Obj, i);
        T t = ch as T;
        if (t != null)
          yield return t;
        foreach (T d in FindVisualChildren<T>(ch))
          yield return d;
      }
    }

    /// <summary>The nearest visual ancestor of type T, or null.</summary>
    public static T FindVisualParent<T>(this DependencyObject a_Obj) where T : DependencyObject
    {
      DependencyObject p = a_Obj == null ? null : VisualTreeHelper.GetParent(a_Obj);
      while (p != null && !(p is T))
        p = VisualTreeHelper.GetParent(p);
      return p as T;
    }

    /// <summary>The named part of the control's template, or null when absent or of another type.</summary>
    public static T FindTemplateName<T>(this Control a_Ctrl, string a_sName) where T : class
    {
      if (a_Ctrl == null || a_Ctrl.Template == null)
        return null;
      return a_Ctrl.Template.FindName(a_sName, a_Ctrl) as T;
    }
  }
}
