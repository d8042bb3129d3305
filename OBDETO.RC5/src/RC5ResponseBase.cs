using System;
using TEL = CYDENOR;

namespace OBDETO.RC5
{
    [Serializable]
    public class RC5ResponseBase : RC5ResponceHeader
    {
        #region ctor

        #endregion


        #region Columns

        [System.Xml.Serialization.XmlAttribute("Time")]
        public DateTime Time { get; set; }
        /// <summary>
        /// An unset time (DateTime.MinValue) is left out of the XML.
        /// </summary>
        public bool ShouldSerializeTime() { return this.Time != DateTime.MinValue; }


        /// <summary>
        /// Тип данных: Конфигурационные ИЛИ Уставки.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("ObjType")]
        public int iDataType { get; set; }

        /// <summary>
        /// Тип данных: Конфигурационные ИЛИ Уставки.
        /// Конфигурационные данные должны использоваться при составлении запросов на получение файла. Т.к.
        /// сервер формирует их запрашивая значения разных уставок и событий.
        /// </summary>
        public Enums.fileTypes_LastVer DataType { get => (Enums.fileTypes_LastVer) this.iDataType; }


        /// <summary>
        /// Версия структуры данных в в уставках или событиях.
        /// 
        /// Используется для того чтобы 'старые' приложения могли определить, что 
        /// 'новое' приложение сохранило файл в новой версии или для Сервера для поиска необходимой схемы структуры.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("ObjVersion")]
        [System.ComponentModel.DefaultValue(0)]
        public int DataVersion { get; set; }
        /// <summary>
        /// A version of zero or less is not written, matching the default of 0.
        /// </summary>
        public bool ShouldSerializeDataVersion() { return this.DataVersion > 0; }


        /// <summary>
        /// Версия "ПО реконфигурируемого функционального модуля" (Memory Programmer Module) : "1.09".
        /// Считывается из прошивки устройства.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("FwVerMPM")]
        public string FwVerMPM { get; set; }
        public bool ShouldSerializeFwVerMPM() { return !string.IsNullOrEmpty(this.FwVerMPM); }
        /// <summary>
        /// Clears the cache flag so the next GetFwVerMPM parses the new string. Assigning the
        /// FwVerMPM property directly does not reset the cache, so a stale parsed version can be
        /// returned.
        /// </summary>
        public virtual void SetFwVerMPM(string value) { this.FwVerMPM = value; _MPMVerSet = false; }

        private Version _MPMVer;
        private bool _MPMVerSet = false;
        /// <summary>
        /// Parses the version string once and caches it; a null result is cached too and is not
        /// parsed again.
        /// </summary>
        public Version GetFwVerMPM()
        {
            if (!_MPMVerSet) {
                _MPMVer = RC5HardwareInfo.GetMPMVer(this.FwVerMPM);
                _MPMVerSet = true;
            }
            return _MPMVer;
        }


        public virtual void SetTime(DateTime value) { this.Time = value; }

        #endregion


        #region Methods / Functions


        /// <summary>
        /// The displayed name is the data type enum name with the "file" prefix removed.
        /// </summary>
        public override string ToString() { return TEL.Common.Helper.RemovePrefix(this.DataType.ToString(), "file"); }
        #endregion
    }
}
