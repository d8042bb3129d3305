using System.Collections.Generic;
using OBDETO.Data.Nodes;
using MellaVan.Data;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;
using OBDETO.Data.UDDG;
using System;
using OBDETO.Data.TCC;
using CYDENOR.Common;

namespace OBDETO.Data
{
  /// <summary>
  /// Загрузчик настроек соответствующего реклоузера
  /// </summary>
  /// <param name="kind"></param>
  /// <param name="recloser"></param>
  /// <param name="loadFor">Тип настроек, для которого загружается и в который входят необходимые настройки</param>
  /// <returns></returns>
  public delegate ICMSettings CMSettingLoader(RecloserNode recloser, eCMSettingsKinds kind, eWellknownObjects? loadFor);
  /// <summary>
  /// Interface к конфигурации реклоузера, предоставляет методы деления на адреса и форматирования отображаемого значения параметра реклоузера.
  /// Предоставляет возможность получения одной параметра конфигурации реклоузера по его описанию в структурном дереве
  /// </summary>
  public interface ICMSettings
  {
    /// <summary>
    /// Получить конфигурационный параметр устройства по его описанию в структурном дереве
    /// </summary>
    /// <param name="node">Выбранный из метабазы узел структурного дерева</param>
    /// <param name="fwVer">Версия прошивки</param>
    /// <param name="throwExcp">Выбрасывать иключение, если формат не найден</param>
    /// <param name="noCache">Указывает, что нужно считывать данные напрямую, а не из кэша - нужно при изменениях конфигурации, для обеспечения актуальности и достовреноости получаемого значения</param>
    /// <returns>Значение конфигурационного параметра, имеет возможность интерпретации в разных типах данных и форматирования, в зависимости от типа</returns>
    ICMVal GetVal(StructTreeNode node, Version fwVer, bool throwExcp = false, bool noCache = false);
    /// <summary>
    /// Задать конфигурационный параметр устройства по его описанию в структурном дереве
    /// </summary>
    /// <param name="node">Выбранный из метабазы узел структурного дерева</param>
    /// <param name="fwVer">Версия прошивки</param>
    /// <param name="val">Значение атрибута в необходимом формате в соответствии со структурой параметра</param>
    /// <param name="userInput">Указывает на то, что параметра был задан пользователем, а не внутренними алгоритмами</param>
    void SetVal(StructTreeNode node, Version fwVer, object val, bool userInput);
    /// <summary>
    /// Набор настроек
    /// </summary>
    eCMSettingsKinds Kind { get; }
    /// <summary>
    /// Время сохранения набора объектов
    /// </summary>
    DateTime? GetTime(eWellknownObjects wko);
    /// <summary>
    /// Версия ПО, установленная для хранимых данных
    /// </summary>
    string GetFwVersion(eWellknownObjects wko);
    /// <summary>
    /// Сохранить данные в репозитории. Если задана метабаза, то сохраняется выгрузка данных, в противном случае - сохраняются изминения между метабазой и набором настроек
    /// </summary>
    /// <param name="storage">Репозиторий текущего реклоузера</param>
    /// <param name="fwVer">Версия прошивки</param>
    void Save(IWellknownObjectStorage storage, string fwVer);
    /// <summary>
    /// Cохранить набор настроек в репозитории
    /// </summary>
    /// <param name="storage">Репозиторий текущего реклоузера</param>
    void SaveChanges(IWellknownObjectStorage storage, IEnumerable<ICMValChange> changesToSave = null);
    /// <summary>
    /// Получить настройки, отличающиеся от умолчаний метабазы
    /// </summary>
    ICMValChange[] GetChanges(bool notSaved);
    /// <summary>
    /// Выбрать данные из загруженных данных (для импорта)
    /// </summary>
    /// <param name="recloser"></param>
    /// <param name="selectedPaths">Коллекция узлов вида "UDDG.ScGroup2.Sc7"</param>
    /// <param name="nodes"></param>
    /// <param name="meta">Константы метабазы - из них нужно достать типы uddg функций, кейсы циклической группы UDDG, и TccLibName </param>
    /// <returns>Список объектов, для которых было сохранено требуемое значение ["UDDG", "TCC1", "TCC3"]</returns>
    List<eWellknownObjects> SavePreparedFiles(RecloserNode recloser, string[] selectedPaths, IEnumerable<StructTreeNode> nodes, Metabase meta);
    /// <summary>
    /// Добавляет журналы в текущую конфигурацию, используется для выгрузки всех журналов и создания единой конфигурации реклоузера,
    /// конфиги сливаются и сохраняются в базу OBDETO, считывание из которой осуществляется как обычно
    /// </summary>
    /// <param name="storage">репозитолий нужного реклоузера</param>
    /// <param name="wko">журнал, который выгружается из контроллера в данный момент</param>
    /// <param name="lastReadStngs">текущая конфигурация реклоузера</param>
    void MergeWithLastRead(IWellknownObjectStorage storage, eWellknownObjects wko, ICMSettings lastReadStngs, StructTree cmProfile, int rcType);
    /// <summary>
    /// Коллекция всех библиотек TCC, используемых в конфигурации
    /// </summary>
    TCCLibrary[] GetTCCLibs();
    /// <summary>
    /// Получить библиотеку TCC по ключу
    /// </summary>
    /// <param name="uniqueKey"></param>
    /// <returns></returns>
    TCCLibrary GetTCCLib(string uniqueKey);
    /// <summary>
    /// Получить название библиотеки TCC по ключу
    /// </summary>
    /// <param name="uniqueKey"></param>
    /// <returns></returns>
    string GetTCCLibName(string uniqueKey);
    /// <summary>
    /// Ключи библиотек TCC, которые используются в конфигурации для определённого типа реклоузера
    /// </summary>
    /// <param name="rcType"></param>
    /// <returns></returns>
    string[] GetReferencedTCCLibKeys(int rcType);
    /// <summary>
    /// Конфигурация земляной защиты
    /// </summary>
    UDDGData GetUDDG();
    /// <summary>
    /// Имеет ли данный объект данный wko
    /// </summary>
    /// <param name="wko"></param>
    /// <returns></returns>
    bool Exists(eWellknownObjects wko);
    /// <summary>
    /// Пользовательские имена
    /// </summary>
    /// <param name="storage">репозитолий нужного реклоузера</param>
    Dictionary<int, string> GetUDNames(IWellknownObjectStorage storage);
    /// <summary>
    /// Задать текущий тип реклоузера в диапазоне 0..23
    /// </summary>
    void SetRCType(int rcType);
    /// <summary>
    /// Получить текущий тип реклоузера
    /// </summary>
    /// <returns></returns>
    int GetRCType();
    /// <summary>
    /// Merges the stored changes for the given recloser type and firmware version string.
    /// </summary>
    void MergeChanges(int rcType, string fwVerStr);
    /// <summary>
    /// Replaces the functional configuration held by these settings.
    /// </summary>
    void SetFuncConf(CMFuncConf funcConf);
    /// <summary>
    /// Создание копии класса со всеми необходимыми настройками для дальнейшего вызова метода MergeWithLastRead
    /// </summary>
    /// <returns></returns>
    ICMSettings CloneForMergeChanges();
  }
  /// <summary>
  /// Данные конфигурации реклоузера по индексу расчётных данных - для сравнения и обновления прошивки в контроллере
  /// </summary>
  public interface ICMHwInfos
  {
    /// <summary>
    /// Получить версии watchdog-а и парсеров данных контроллера по индексу расчётных данных
    /// </summary>
    /// <returns></returns>
    Dictionary<eSoftTypes, string> GetVersions();
  }
  /// <summary>
  /// Значение конфигурационного параметра, имеет возможность интерпретации в разных типах данных и форматирования, в зависимости от типа
  /// </summary>
  public interface ICMVal
  {
    /// <summary>
    /// Приведение значения к типу dword
    /// </summary>
    uint AsDword { get; }
    /// <summary>
    /// Приведение значения к типу bool
    /// </summary>
    bool AsBool { get; }
    /// <summary>
    /// Приведение значения к типу int
    /// </summary>
    int AsInt { get; }
    /// <summary>
    /// Приведение значения к типу double
    /// </summary>
    double AsDouble { get; }
    /// <summary>
    /// Приведение значения к типу string
    /// </summary>
    string AsString { get; }
    /// <summary>
    /// Приведение значения к типу DateTime (объекты DateTime и Relative Time после приведения к dword)
    /// </summary>
    DateTime? AsDateTime { get; }
    /// <summary>
    /// Display format of this value for the given node and firmware version.
    /// </summary>
    UIValInfo GetUIValFormat(StructTreeNode node, Version fwVer);
    /// <summary>
    /// OPGW rev. 9 s.3.1.7
    /// </summary>
    string DS { get; }
    /// <summary>
    /// OPGW rev. 9 s.3.1.7
    /// </summary>
    string DP { get; }
    /// <summary>
    /// Значение в том виде, в котором оно представлено устройством
    /// </summary>
    string Val { get; }
  }
  /// <summary>
  /// Информация об изменениях конфигурации устройства (время, замененное значение, новое значение в формате пользовательского интерфейса)
  /// </summary>
  public interface ICMValChange
  {
    /// <summary>
    /// Путь к изменённому значению
    /// </summary>
    string Path { get; }
    /// <summary>
    /// Псевдоним уставки
    /// </summary>
    string Alias { get; }
    /// <summary>
    /// Дата изменения параметра
    /// </summary>
    DateTime ChangeDate { get; }
    /// <summary>
    /// Указывает был ли параметр выбран/задан оператором через интерфейс, или через внутренние процедуры
    /// </summary>
    bool UserInput { get; }
    /// <summary>
    /// Новое значение в том формате, в котором показывается в интерфейсе
    /// </summary>
    object CMUIValue { get; }
    /// <summary>
    /// Новое значение в том формате, в котором хранится
    /// </summary>
    string Val { get; }
  }
}
