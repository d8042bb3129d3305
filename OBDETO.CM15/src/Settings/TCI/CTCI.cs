

/*
 * Declares a bool predicate delegate taking an int physical number and a CStngsTCIPnt.
 */
namespace OBDETO.CM15.Settings.TCI
{
    internal delegate bool PointFilterDelegate(int physNumber, CStngsTCIPnt pnt);
}
