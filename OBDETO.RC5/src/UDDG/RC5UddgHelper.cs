using System;
using OBDETO.Data.UDDG;

namespace OBDETO.RC5.UDDG
{
    /// <summary>
    /// UDDG circuits (UDDGData, as edited) to the device's settings form and back, for an MPM version.
    /// </summary>
    public static class RC5UddgHelper
    {
        public static RC5UddgSettings ConvertToSettings(UDDGData data, Version fwVer)
        {
            return RC5UddgDataConverter.ToSettings(data, fwVer);
        }

        public static UDDGData ConvertToUDDGData(RC5UddgSettings stngs, Version fwVer)
        {
            return RC5UddgSettingsConverter.ToSoft(stngs, fwVer);
        }
    }

    /// <summary>
    /// How UDDG schemes are kept in the settings structure: one slot per scheme, whose XmlData
    /// member holds the circuit as XML.
    /// </summary>
    public static class RC5UddgStorageData
    {
        public const string XMLDATA = "XmlData";
        public const int SCHEME_MAX_COUNT = RC5UddgDataConverter.UDDG_SCHEMA_NUM;
    }
}
