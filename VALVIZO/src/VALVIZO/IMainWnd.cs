/*
 * Main window contract covering TugView, language change, tree hit-test toggling and chart dock
 * mode.
 */
using JulMar.Windows.Interfaces;

using Localization;

namespace VALVIZO
{
  public interface IMainWnd
  {
    void TugView();
    void SetLanguage(ILanguage a_Lang);
    void SetTreeHitTestVisibility(bool a_bState);
    void SetChartDockMode(bool a_vis);
  }
}
