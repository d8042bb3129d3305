using System;
using System.Windows;
using MvvmFoundation.Wpf;

namespace MVVMToolkit.WPF
{
  /// <summary>
  /// Base of a dialog's view model. DoClose ends the dialog whose DataContext is this view model,
  /// with the given result.
  /// </summary>
  public abstract class ViewModelDlg : ObservableObject
  {
    protected void DoClose(bool a_bResult)
    {
      Application app = Application.Current;
      if (app == null)
        return;
      foreach (Window wnd in app.Windows)
      {
        if (wnd.DataContext != this)
          continue;
        try
        {
          // Setting DialogResult closes a modal window; a modeless one throws and is closed.
          wnd.DialogResult = a_bResult;
        }
        catch (InvalidOperationException)
        {
          wnd.Close();
        }
        break;
      }
    }
  }
}
