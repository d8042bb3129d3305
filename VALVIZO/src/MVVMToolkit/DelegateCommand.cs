using System;
using System.Windows.Input;

namespace MVVMToolkit.WPF
{
  /// <summary>
  /// An ICommand over an action and an optional can-execute test. CanExecuteChanged follows WPF's
  /// CommandManager, so the state is re-queried when the UI asks.
  /// </summary>
  public class DelegateCommand : ICommand
  {
    readonly Action _Execute;
    readonly Func<bool> _CanExecute;

    public DelegateCommand(Action a_Execute, Func<bool> a_CanExecute = null)
    {
      if (a_Execute == null)
        throw new ArgumentNullException("a_Execute");
      _Execute = a_Execute;
      _CanExecute = a_CanExecute;
    }

    public event EventHandler CanExecuteChanged
    {
      add { if (_CanExecute != null) CommandManager.RequerySuggested += value; }
      remove { if (_CanExecute != null) CommandManager.RequerySuggested -= value; }
    }

    public bool CanExecute(object parameter)
    {
      return _CanExecute == null || _CanExecute();
    }

    public void Execute(object parameter)
    {
      if (CanExecute(parameter))
        _Execute();
    }
  }
}
