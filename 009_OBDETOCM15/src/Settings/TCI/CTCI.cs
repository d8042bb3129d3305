using OBDETO.CM15.T103;
using T = OBDETO.CM15.T103.ASDUs;
using Str = OBDETO.CM15.Localization.strsCM15;


namespace OBDETO.CM15.Settings.TCI
{
    /// <summary>
    /// Called for each point with its physical number; returning true selects the point.
    /// </summary>
    internal delegate bool PointFilterDelegate(int physNumber, CStngsTCIPnt pnt);
}
