using System;

namespace OBDETO.RC5
{
    /// <summary>
    /// Common header of device responses: device serial number plus the version and kind of the
    /// data provider.
    /// </summary>
    [Serializable]
    public class RC5ResponceHeader
    {
        #region ctor

        #endregion

        #region Columns

        /// <summary>
        /// Серийный номер прибора.
        /// Иногда может использоваться 
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [System.Xml.Serialization.XmlAttribute("DevSerialNo")]
        public int DeviceId { get; set; }

        /// <summary>
        /// Версия библиотеки предоставляющей данные.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("Provider")]
        public string ProviderVer { get; set; }

        /// <summary>
        /// Тип источника данных.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("DAL")]
        public string DAL { get; set; }
        #endregion


        #region Methods / Functions

        /// <summary>
        /// Формирует строку о версии/типе провайдера данных.
        /// <br />Обычно используется для записи в файл.
        /// </summary>
        public string GetProviderVerStr()
        {
            // With ProviderVer "2.1" and DAL "File" this gives "2.1 (File)"; null parts become
            // empty, giving " ()".
            string r = string.Format("{0} ({1})", this.ProviderVer, this.DAL);
            return r;
        }
        
        #endregion

    }
}
