using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace OBDETO.CM18
{
    /// <summary>
    /// Общий класс для ответов специализированных настроек CM18.
    /// Нужен для проверки при десериализации XML ответа (соответствует ли структура десериализованного ответа формату настроек).
    /// </summary>
    [Serializable]
    public class CM18ResponseBase
    {
        /// <summary>
        /// Дата и время формирования
        /// </summary>
        [XmlAttribute("Time")]
        public DateTime Time { get; set; }

        /// <summary>
        /// XmlSerializer calls this by name; an unset Time (MinValue) leaves the Time attribute out
        /// of the XML.
        /// </summary>
        public bool ShouldSerializeTime()
        {
            return Time != DateTime.MinValue;
        }

        #region object version

        /// <summary>
        /// Версия объекта текущей структуры.
        /// Если меняются свойства объекта и это может привести к ошибкам при десериализации объекта,
        /// то версия объекта увеличивается
        /// </summary>
        [DefaultValue(0)]
        [XmlAttribute("ObjVersion")]
        public int ObjVersion { get; set; }

        public bool ShouldSerializeObjVersion()
        {
            // Version 0 is the default, so the attribute is written only for versions 1 and up.
            return ObjVersion > 0;   // 0 не нужен
        }

        #endregion

        #region fw version

        [XmlAttribute("FwVer")]
        public string FwVerStr { get; set; }

        /// <summary>
        /// Named after the XML attribute rather than the property; the string stays the only stored
        /// form of the version.
        /// </summary>
        public bool ShouldSerializeFwVer()
        {
            return !string.IsNullOrEmpty(FwVerStr);
        }

        /// <summary>
        /// Virtual so derived settings can adjust how the firmware version is stored; the base
        /// keeps the string as given.
        /// </summary>
        public virtual void SetFwVer(string value)
        {
            FwVerStr = value;
        }

        #endregion

        #region provider version

        [XmlAttribute("Provider")]
        public string ProviderVer { get; set; }

        #endregion

        #region SetMethods

        /// <summary>
        /// Virtual so derived settings can change how the timestamp is set.
        /// </summary>
        public virtual void SetTime(DateTime value)
        {
            Time = value;
        }

        #endregion
    }
}
