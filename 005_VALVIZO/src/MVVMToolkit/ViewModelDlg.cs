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
    bool? _DialogResult;

    /// <summary>Null while the dialog is open; the value given to DoClose afterwards.</summary>
    public bool? DialogResult { get { return _DialogResult; } }

    public event EventHandler CloseRequest;

    protected void DoClose(bool a_bResult)
    {
      _DialogResult = a_bResult;
      RaisePropertyChanged("DialogResult");
      EventHandler h = CloseRequest;
      if (h != null)
        h(this, EventArgs.Empty);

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
