using System;
using System.Windows;

namespace JulMar.Windows.Interfaces
{
  /// <summary>
  /// This interface provides the basic methods needed for the Visualizer
  /// services. Note that the same window must be used for ALL calls to ShowDialog
  /// since (if its disabled when calling ShowDialog) it will confuse Windows
  /// if you disable three windows. Also, when calling any of the methods when
  /// calling multiple dialogs (i.e. ShowDialog from a dialog) you MUST set
  /// the new window parent to the dialog. Otherwise, you will get bizarre modal behavior
  /// since Windows only allows for one modal dialog per Window.
  /// </summary>
  public interface IUIVisualizer
  {
    /// <summary>
    /// Registers the key name for the lookup into the service.
    /// </summary>
    /// <param name="key">Key</param>
    /// <param name="winType">UI element type</param>
    void Register(string key, Type winType);

    /// <summary>
    /// Unregisters a key previously registered.
    /// </summary>
    /// <param name="key">Key</param>
    bool Unregister(string key);

    /// <summary>
    /// This method shows the key'ed Window as a Modeless Dialog.
    /// </summary>
    /// <param name="key">Key</param>
    /// <param name="state">User-defined state</param>
    /// <param name="setOwner">Set the owner of the window to the calling window</param>
    /// <param name="completedProc">Callback after window is completed</param>
    /// <returns></returns>
    bool Show(string key, object state, bool setOwner, EventHandler<UICompletedEventArgs> completedProc);
    
    /// <summary>
    /// This method shows the key'ed Window as a Modal Dialog.
    /// </summary>
    /// <param name="key">Key</param>
    /// <param name="state">User-defined state</param>
    /// <returns>DialogResult from window</returns>
    bool? ShowDialog(string key, object state);
  }
}
