/*
 * Lists the slot order of a flat array of phasor components, each quantity taking a real slot then
 * an imaginary slot; FPI_Count equals 20.
 */
namespace OBDETO.RC5.FaultLocator
{

  public enum ePhasorIndexes : int
  {
    FPI_RE_UAP,
    FPI_IM_UAP,
    FPI_RE_UBP,
    FPI_IM_UBP,
    FPI_RE_UCP,
    FPI_IM_UCP,
    FPI_RE_UAM,
    FPI_IM_UAM,
    FPI_RE_UBM,
    FPI_IM_UBM,
    FPI_RE_UCM,
    FPI_IM_UCM,
    FPI_RE_IA,
    FPI_IM_IA,
    FPI_RE_IB,
    FPI_IM_IB,
    FPI_RE_IC,
    FPI_IM_IC,
    FPI_RE_IN,
    FPI_IM_IN,
    FPI_Count
  }

}
