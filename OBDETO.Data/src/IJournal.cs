using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using CYDENOR.Common;
using MellaVan.Data.Dto;
using MellaVan.Data;

namespace OBDETO.Data
{
  /// <summary>
  /// Платформенно общий интерфейс журнала
  /// </summary>
  public interface IJournal 
  {
    /// <summary>
    /// Тип журнала
    /// </summary>
    eWellknownObjects Wko { get; }
    /// <summary>
    /// Id последней записи
    /// </summary>
    uint LastRecordId { get; }
    /// <summary>
    /// ГН последней записи
    /// </summary>
    uint LastRecordGn { get; }
    /// <summary>
    /// Время последней записи
    /// </summary>
    DateTime? LastRecordTime { get; }
    /// <summary>
    /// Количество записей
    /// </summary>
    int RecordCount { get; }
    /// <summary>
    /// Есть новые, нечитанные записи
    /// </summary>
    bool HasUnreadRecs { get; }
    /// <summary>
    /// Сохранённые конфигурации всех реклоузеров
    /// </summary>
    IWellknownObjectStorage[] Reclosers { get; set; }
    /// <summary>
    /// Колонки для единственной таблицы сяромс журнала, FULL и Normal
    /// </summary>
    DataColumn[] GetColumns(RCTypePair[] rcType_x_fw, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType, bool addCMId);
    /// <summary>
    /// Бэнды для DevExpress
    /// </summary>
    /// <param name="rcType_x_fw"></param>
    /// <param name="meta"></param>
    /// <returns></returns>
    IEnumerable<CMGridBand> GetBands(RCTypePair[] rcType_x_fw, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType, bool addCMId);
    /// <summary>
    /// Создать DataTable, разделённый на отдельные таблицы, в соответствии с типом реклоузера и типом записи
    /// </summary>
    DataTable CreateDataTable(RCTypePair[] rcType_x_fw, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType, bool addCMId);
    /// <summary>
    /// Преобразовать таблицу OBDETO_DATA (записи журнала) в визуальную (без системных колонок)
    /// </summary>
    DataTable AsVisualTable(int rcType, Version fwVer, Metabase meta, eLangs lang, BackgroundWorker worker, bool devMode, eBuildTypes buildType);
    /// <summary>
    /// Разделить последний сохранённый журнал, так как некоторые записи были добавлены в другое время и для них действуют другие метабазы
    /// </summary>
    /// <param name="storage"></param>
    void SplitLastJournalIfNeeded(IWellknownObjectStorage storage);
    /// <summary>
    /// Сохранить записи из последнего чтения в конец таблицы хранения
    /// </summary>
    int SaveRecordsToStorage(string path, bool checkDubs = true);
    /// <summary>
    /// Загрузить данные из файла хранения
    /// </summary>
    /// <param name="path"></param>
    void LoadFromStorage(string path, BackgroundWorker worker, bool withSysColumns);
    /// <summary>
    /// Получить отображаемую таблицу из файла хранения
    /// </summary>
    DataTable VisualTableFromStorage(string path, int rcType, Version fwVer, DateTime? dateFrom, DateTime? dateTo, BackgroundWorker worker, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType);
    /// <summary>
    /// Appends rows into the caller's table. offset, the date range and the recloser/feeder ids
    /// narrow what is read.
    /// </summary>
    void VisualTableFromStorage(string path, DataTable dt, int rcType, Version fwVer, BackgroundWorker worker, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType, long? offset = null, DateTime? dateFrom = null, DateTime? dateTo = null, int? recloserId = null, int? feederId = null);
    /// <summary>
    /// Получить таблицу в формате xml-таблицы файла хранения
    /// </summary>
    DataTable AsStorageTable(string providerVer);
    /// <summary>
    /// Сохранить в файл визуальную таблицу для обозначенного журнала  
    /// </summary>
    void SaveVisualTableToFile(string path, int rcType, Version fwVer, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType);
    /// <summary>
    /// Сделать это для всех журналов итд
    /// </summary>
    void SaveVisualTableToDir(string dir, int rcType, Version fwVer, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType);
    /// <summary>
    /// Сохранить в хранилище записи в данного журнала из последнего чтения
    /// При сборке FULL (для всех журналов, в том числе), сохраняется в отдельные таблицы 
    /// </summary>
    int SaveRecordsToStorageFull(string path);
  }
}
