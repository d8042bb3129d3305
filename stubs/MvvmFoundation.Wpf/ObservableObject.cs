// Stand-in for MvvmFoundation.Wpf.ObservableObject: only the members VALVIZO calls.
using System.ComponentModel;

namespace MvvmFoundation.Wpf
{
  /// <summary>Base class that raises PropertyChanged for a named property.</summary>
  public abstract class ObservableObject : INotifyPropertyChanged
  {
    public event PropertyChangedEventHandler PropertyChanged;

    protected void RaisePropertyChanged(string propertyName)
    {
      PropertyChangedEventHandler handler = PropertyChanged;
      if (handler != null)
        handler(this, new PropertyChangedEventArgs(propertyName));
    }
  }
}
