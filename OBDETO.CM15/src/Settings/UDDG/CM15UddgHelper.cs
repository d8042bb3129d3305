/*
 * Static facade that forwards conversions between UDDG settings and UDDG data to one converter
 * class for each direction, passing firmware or object version through.
 */
using System;
using OBDETO.CM15.Structs.Settings.UDDG;
using OBDETO.Data.UDDG;

namespace OBDETO.CM15.Settings.UDDG
{
    public static class CM15UddgHelper
    {
        public static UDDGData ConvertToUDDGData(CM15UddgSettings stngs, Version fwVer)
        {
            return CM15UddgSettingsConverter.ToUDDGData(stngs, fwVer);
        }

        public static CM15UddgSettings ConvertToSettings(UDDGData data, Structs.eCM15RecloserType rcType, int objVer)
        {
            return CM15UddgDataConverter.ToSettings(data, rcType, objVer);
        }
    }
}
