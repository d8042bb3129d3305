namespace OBDETO.AllDevices.Base
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using CYDENOR.Common;
    using OBDETO.Data;

    /// <summary>
    /// Детали задачи отправки или загрузки в диалоге настроек (таблица Historyu)
    /// </summary>
    internal class HistoryItem
    {
        /// <summary>
        /// files must contain an entry for wko, otherwise the indexer throws KeyNotFoundException.
        /// That entry's IsUploaded decides Uploaded or Prepared.
        /// </summary>
        public HistoryItem(eWellknownObjects wko, DateTime date, Version fwVersion, Dictionary<eWellknownObjects, CMFilename> files)
        {
            this.Date = date;
            this.Wko = wko;
            this.Files = files;
            this.Direction = files[wko].IsUploaded ? eDirection.Uploaded : eDirection.Prepared;
            // The key combines date ticks, direction and settings kind, so two items equal in all
            // three share one key.
            this.UniqueKey = CYDENOR.Common.Helper.Fill("{0}.{1}.{2}", this.Date.Ticks, this.Direction, this.Wko);
            this.FwVersion = fwVersion;
        }

        #region Properties

        public bool Checked { get; set; }

        /// <summary>
        /// Дата
        /// </summary>
        public DateTime Date { get; private set; }

        /// <summary>
        /// Название типа настроек
        /// </summary>
        public string Name { get; private set; }

        public string UniqueKey { get; private set; }

        /// <summary>
        /// Тип настроек
        /// </summary>
        public eWellknownObjects Wko { get; private set; }

        /// <summary>
        /// Направление передачи
        /// </summary>
        public eDirection Direction { get; private set; }

        /// <summary>
        /// Версия прошивки выбранных настроек
        /// </summary>
        public Version FwVersion { get; private set; }

        /// <summary>
        /// Все файлы для соотвествующего соединения
        /// </summary>
        [Browsable(false)]
        public Dictionary<eWellknownObjects, CMFilename> Files { get; private set; }

        /// <summary>
        /// Данные уставок
        /// </summary>
        [Browsable(false)]
        public ICMSettings? CMData { get; set; }

        /// <summary>
        /// Конфигурация защит
        /// </summary>
        [Browsable(false)]
        public CMFuncConf? FuncConf { get; set; }
        #endregion
    }
}
