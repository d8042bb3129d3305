// Stand-in for JulMar.Windows.UI.UIVisualizer (JulMar MVVM helpers). It lives in this part, beside the
// IUIVisualizer interface the part holds, since it implements that interface.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using JulMar.Windows.Interfaces;

namespace JulMar.Windows.UI
{
  /// <summary>
  /// Shows registered window types: the state becomes the window's DataContext and the active (or
  /// main) window its owner.
  /// </summary>
  public class UIVisualizer : IUIVisualizer
  {
    readonly Dictionary<string, Type> _Registry = new Dictionary<string, Type>();

    public void Register(string key, Type winType)
    {
      if (string.IsNullOrEmpty(key))
        throw new ArgumentNullException("key");
      if (winType == null || !typeof(Window).IsAssignableFrom(winType))
        throw new ArgumentException("winType must be a Window type");
      lock (_Registry)
        _Registry[key] = winType;
    }

    public bool Unregister(string key)
    {
      lock (_Registry)
        return _Registry.Remove(key);
    }

    public bool Show(string key, object state, bool setOwner, EventHandler<UICompletedEventArgs> completedProc)
    {
      Window win = CreateWindow(key, state, setOwner);
      if (win == null)
        return false;
      if (completedProc != null)
      {
        win.Closed += (s, e) => completedProc(this, new UICompletedEventArgs { State = state, Result = win.DialogResult });
      }
      win.Show();
      return true;
    }

    public bool? ShowDialog(string key, object state)
    {
      Window win = CreateWindow(key, state, true);
      if (win == null)
        return null;
      return win.ShowDialog();
    }

    Window CreateWindow(string key, object state, bool setOwner)
    {
      Type winType;
      lock (_Registry)
      {
        if (!_Registry.TryGetValue(key, out winType))
          return null;
      }
      Window win = (Window)Activator.CreateInstance(winType);
      win.DataContext = state;
      if (setOwner && Application.Current != null)
      {
        Window owner = Application.Current.Windows.OfType<Window>().FirstOrDefault(w => w.IsActive) ?? Application.Current.MainWindow;
        if (owner != win)
          win.Owner = owner;
      }
      return win;
    }
  }
}
