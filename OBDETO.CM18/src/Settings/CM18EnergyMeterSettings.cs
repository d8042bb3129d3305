using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using CYDENOR.Common;

namespace OBDETO.CM18.Settings
{
    /// <summary>
    /// Настройки счётчика электроэнергии (узлы ".EnergyMeter.")
    /// </summary>
    [Serializable]
    [XmlRoot(ROOT_TAG)]
    public sealed class CM18EnergyMeterSettings : CM18BaseSettings
    {
        public const string ROOT_TAG = "CM18EnergyMeterSettings";
        public const string PATHMARKER = ".EnergyMeter.";

        public CM18EnergyMeterSettings()
        {
            Time = DateTime.Now;
            Values = new List<CM18Val>();
        }

        public CM18EnergyMeterSettings(string fwVer)
            : this()
        {
            SetFwVer(fwVer);
        }

        public override eWellknownObjects Wko
        {
            get { return eWellknownObjects.EnergyMeterSettings; }
        }

        public override string NodeFilter
        {
            get { return PATHMARKER; }
        }

        /// <summary>
        /// Глубокое клонирование только параметров
        /// </summary>
        public CM18EnergyMeterSettings Clone()
        {
            var stngs = (CM18EnergyMeterSettings)MemberwiseClone();
            stngs.Values = CloneValues();
            return stngs;
        }

        protected override CM18BaseSettings CloneInternal()
        {
            return Clone();
        }
    }
}
