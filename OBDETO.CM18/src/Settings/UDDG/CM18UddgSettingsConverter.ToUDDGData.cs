using System;
using OBDETO.Data.UDDG;

namespace OBDETO.CM18.Settings.UDDG
{
    sealed partial class CM18UddgSettingsConverter
    {
        /// <summary>Конвертация настроек UDDG устройства в данные UDDG</summary>
        public static UDDGData ToUDDGData(CM18UddgSettings stngs, Version fwVer)
        {
            var c = new CM18UddgSettingsConverter(stngs);
            return c.ToUDDGData();
        }

        private UDDGData ToUDDGData()
        {
            var data = new UDDGData();
            if (_stngs.Schemes != null)
            {
                foreach (var scheme in _stngs.Schemes)
                {
                    if (scheme != null)
                        data.AddScheme(scheme.Clone());
                }
            }
            return data;
        }
    }
}
