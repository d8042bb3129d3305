// Stand-in for Infralution.Localization.Wpf.CultureManager: the UI culture the resources are read in.
using System;
using System.Globalization;
using System.Threading;

namespace Infralution.Localization.Wpf
{
  public static class CultureManager
  {
    static CultureInfo _uiCulture;

    /// <summary>Setting it also sets the current thread's UI culture.</summary>
    public static CultureInfo UICulture
    {
      get { return _uiCulture ?? Thread.CurrentThread.CurrentUICulture; }
      set
      {
        if (value == null)
          throw new ArgumentNullException("value");
        _uiCulture = value;
        Thread.CurrentThread.CurrentUICulture = value;
      }
    }
  }
}
