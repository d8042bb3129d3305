using System;
using CYDENOR.Common;

namespace OBDETO.Data
{
  /// <summary>
  /// Column-name constants for log records. Some values differ from the constant's name (Time is
  /// "DateTime", StructVer is "Ver", RecloserId is "CMId"). Changing a value changes the column
  /// every user refers to, while renaming a constant does not.
  /// </summary>
  public class LogCOLs
  {
    #region Классы и reserved-поля

    /// <summary>
    /// Уникальный Id записи.
    /// Не сохраняется в таблице.
    /// </summary>
    public const String Id = "Id";
    /// <summary>
    /// Сквозной номер записи.
    /// Не сохраняется в базе.
    /// </summary>
    public const String Gn = "Gn";
    /// <summary>
    /// Метка времени записи.
    /// </summary>
    public const String Time = "DateTime";
    /// <summary>
    /// Версия данных.
    /// </summary>
    public const String ProviderVer = "Provider";
    /// <summary>
    /// id сессии
    /// </summary>
    public const String SessId = "SessId";
    /// <summary>
    /// Признак наличия ошибок чтения записи из БД.
    /// </summary>
    public const String HasError = "HasError";
    public const String DAL = "DAL";
    /// <summary>
    /// Версия объекта.
    /// </summary>
    public const String ObjVer = "ObjVer";
    /// <summary>
    /// Версия структуры записи.
    /// </summary>
    public const String StructVer = "Ver";
    /// <summary>
    /// Приоритет записи (0 - фатальная ошибка, 9 - обычная запись)
    /// </summary>
    public const String Priority = "Priority";

    // из станд. полей ядра
    public const String RowId = "RowId";
    public const String RecloserId = "CMId";
    public const String FeederId = "FdrId";
    public const String ProtActive = "ProtActive";

    /// <summary>
    /// Время начала записи аварии.
    /// </summary>
    public const String FaultStartTime = "FaultStart";
    /// <summary>
    /// Идентификатор аварии.
    /// </summary>
    public const String FaultId = "FaultId";



    // Кастомные атрибуты колонок
    /// <summary>
    /// Признак, что колонка является полем структуры (актуально только для DataReader'а)
    /// </summary>
    internal const String EXTPROP_ColumnStructMember = "StructMember";
    /// <summary>
    /// Признак, что колонка относится к определенному разделу
    /// </summary>
    internal const String EXTPROP_Bands = "Bands";
    /// <summary>
    /// Признак, что колонка является частью информации об авариях
    /// </summary>
    public const String EXTPROP_FaultInfos = "FaultInfos";

    #endregion

    #region Банды колонок

    /// <summary>
    /// Раздел по умолчанию
    /// </summary>
    public const String BAND_Default = "Default";

    #endregion

  }
}
