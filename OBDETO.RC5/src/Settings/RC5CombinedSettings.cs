/*
 * Holds a combined settings document whose Objects list carries comms, system, protection-group
 * and TCC library settings, each serialized under its own element name and read back as the
 * matching type. Setting the firmware version or the time on it applies the value to the object
 * itself first and then to each child in list order.
 */
using System;
using System.Collections.Generic;

using System.Xml.Serialization;


using CYDENOR.Common;


using OBDETO.RC5.Enums;
using OBDETO.Data.TCC;

namespace OBDETO.RC5.Settings
{
    [Serializable]
    [XmlRoot("CombinedSettings")]
    public class RC5CombinedSettings : RC5BaseSettings
    {
        public const string ROOT_TAG = "CombinedSettings";

        public RC5CombinedSettings() : base()
        {
            // Time starts at the local clock and Objects as an empty list, so a new instance can
            // be filled and serialized at once; ObjVersions is left null.
            this.Time      = DateTime.Now; 
            this.Objects   = new List<RC5BaseSettings>();
        }

        public RC5CombinedSettings(fileTypes_LastVer dataType) : this()
        {
            this.iDataType = (int)dataType;
        }

        #region Xml Properties
        [XmlArray("ObjVersions"), XmlArrayItem("i")]
        public RC5ObjVerInfo[] ObjVersions { get; set; }

        [XmlArray("Objects")]
        [XmlArrayItem("CommsSettings",          typeof(RC5CommsSettings))]
        [XmlArrayItem("SysSettings",            typeof(RC5SystemSettings))]
        [XmlArrayItem("ProtGroupSettings",      typeof(RC5ProtGroupSettings))]
        [XmlArrayItem("TCCLibSettings",         typeof(RC5TccLibSettings))]
        public List<RC5BaseSettings> Objects    { get; set; }
        #endregion Xml Properties

        #region Methods

        /// <summary>
        /// Используется при открытии файла конфигурации
        /// </summary>
        public override void SetFwVerMPM(string value)
        {
            base.SetFwVerMPM(value);
            // Objects has a public setter and may be null, in which case only the base value is
            // set.
            if (this.Objects != null)
            {
                this.Objects.ForEach(o => o.SetFwVerMPM(value));
            }
        }

        public override void SetTime(System.DateTime value)
        {
            base.SetTime(value);
            if (this.Objects != null)
            {
                this.Objects.ForEach(o => o.SetTime(value));
            }
        }
        #endregion Methods
    }
}
