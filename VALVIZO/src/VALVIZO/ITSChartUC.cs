/*
 * Chart contract for per-value series visibility and color, toggling named Y axes, and refreshing
 * axis titles.
 */
using System.Windows.Media;

namespace VALVIZO
{
  public interface ITSChartUC
  {
    void SetChartSeriesParams(TestData.Val a_Type, bool a_bVisible, Color a_Color);
    void ShowAxisY(string a_sAxisName, bool a_bShow);
    void UpdateAxesTitles();
  }
}
