/*
 * Declares oscillogram export through ToComtrade, and a sample row that gives its number, sample
 * time and nullable float or bool values looked up by dp.
 */
using CYDENOR.Common;
using OBDETO.Data.Nodes;
using MellaVan.Data;

namespace OBDETO.Data
{
  public interface IOscillogram
  {
    void ToComtrade(string pathCFG, string eventName, RecloserNode recloser, Metabase meta, eLangs lang);
  }
  public interface IOscillogramRow
  {
    int Number { get; }
    uint SampleTime { get; }
    float? GetFloat(int dp);
    bool? GetBool(int dp);
  }
}
