using System;
using OBDETO.Data.UDDG;

namespace OBDETO.CM18.Settings.UDDG
{
    /// <summary>
    /// Хелпер для работы с параметрами UDDG
    /// </summary>
    public static class CM18UddgHelper
    {
        /// <summary>
        /// Сконвертировать настройки устройства в настройки UDDG
        /// </summary>
        public static UDDGData ConvertToUDDGData(CM18UddgSettings stngs, Version fwVer)
        {
            // Thin pass-through, so conversion rules live only in the converter; the firmware
            // version is handed over as given.
            return CM18UddgSettingsConverter.ToUDDGData(stngs, fwVer);
        }

        /// <summary>
        /// Сконвертировать настройки UDDG в настройки устройства
        /// </summary>
        public static CM18UddgSettings ConvertToSettings(UDDGData data, int objVer)
        {
            // The object version is passed through so the converter can account for an older
            // settings layout.
            return CM18UddgDataConverter.ToSettings(data, objVer);
        }
    }
}
