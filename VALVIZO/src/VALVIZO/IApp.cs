/*
 * Contract to apply given application settings and to save them, reporting a bool.
 */
using System.Windows;
using System.Windows.Interop;

using Localization;
using C1.WPF;
using VALVIZO.Common;
  
namespace VALVIZO
{
  public interface IApp
  {
    void ApplyAppStngs(AppStngs a_Stngs);
    bool SaveAppStngs();
  }
}
