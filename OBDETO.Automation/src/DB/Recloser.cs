using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using MellaVan.Data;
using MellaVan.Data.DAL;

namespace OBDETO.Automation.DB
{
    /// <summary>
    /// Script-facing view of a recloser node. Once IsAlive is false, property getters return
    /// defaults (0, -1, null, false) instead of touching the node.
    /// </summary>
    public sealed class Recloser : DbObjBase
    {
        internal Recloser(ObdetoDB db, RecloserNode obj)
            : base(db, obj)
        { }

        RecloserNode Obj
        {
            // The "as" cast yields null if the base object is not a RecloserNode.
            get { return base.Obj as RecloserNode; }
        }

        public eDevSeries Series
        {
            get { return IsAlive ? Obj.Series : (eDevSeries)0; }
        }

        public string DeviceId
        {
            get { return IsAlive ? Obj.DeviceId : null; }
        }

        public int RCType
        {
            get { return IsAlive ? Obj.RCType : -1; }
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods",
                         MessageId = "0:Obj",
                         Justification = "захардкожен")]
        public eCMFunctionality Functionality
        {
            get { return IsAlive ? Obj.GetFunctionality() : (eCMFunctionality)0; }
        }

        public string Model
        {
            get { return IsAlive ? GetModelToString(Series, RCType) : null; }
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods",
                         MessageId = "0:Obj",
                         Justification = "захардкожен")]
        public string Subfunctionality
        {
            get
            {
                // SubFunctionality is nullable, and a missing value gives a null result rather
                // than a lookup.
                var sF = IsAlive ? Obj.SubFunctionality : null;
                return (IsAlive && sF != null)
                           ? GetSubfunctionalityString(Series, Functionality, RCType, sF.Value, DB.Meta)
                           : null;
            }
        }

        public Version Firmware
        {
            get { return IsAlive ? Obj.GetFwVer() : null; }
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods",
                         MessageId = "0:Obj",
                         Justification = "захардкожен")]
        public string IP
        {
            get
            {
                if (!IsAlive) return null;
                var cfg = Obj.LastConnectionCfg;
                return cfg != null ? cfg.IPAddress : null;
            }
        }

        public bool Online
        {
            get { return IsAlive ? Obj.Online : false; }
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods",
                         MessageId = "0:Obj",
                         Justification = "захардкожен")]
        public string FeederName
        {
            get
            {
                if (IsAlive)
                {
                    var feeder = Obj.GetFeeder();
                    if (feeder != null)
                        return feeder.Name;
                }
                return null;
            }
        }

        /// <summary>
        /// Returns null when the series and type pair has no known model. Otherwise the model text
        /// minus its "CM_" prefix.
        /// </summary>
        internal static string GetModelToString(eDevSeries series, int rcType)
        {
            var model = RecloserHelper.GetModel(series, rcType);
            return model != null ? Convert.ToString(model).RemovePrefixI("CM_") : null;
        }

        internal static string GetSubfunctionalityString(eDevSeries series,
                                                         eCMFunctionality functionality,
                                                         int rcType,
                                                         int subFunctionality,
                                                         Metabase meta)
        {
            var ev = RecloserHelper.GetSubfunctionalityEnumVal(series, functionality, rcType, subFunctionality,
                                                               meta);
            return ev != null ? ev.Alias : null;
        }

        /// <summary>
        /// Compares using the runtime type of value and converts cmval to that type. A null value,
        /// or a type not listed here such as long, throws. A null cmval converts to 0, false or "",
        /// so value 0 equals a null cmval. A cmval that cannot convert, e.g. "abc" against an int,
        /// throws from Convert.
        /// </summary>
        internal static bool CMValueEquals(object value, object cmval)
        {
            if (value is string)
                return Convert.ToString(value) == Convert.ToString(cmval);
            if (value is bool)
                return Convert.ToBoolean(value) == Convert.ToBoolean(cmval);
            if (value is int || value is short || value is sbyte)
                return Convert.ToInt32(value) == Convert.ToInt32(cmval);
            // A negative cmval throws OverflowException here instead of comparing unequal.
            if (value is uint || value is ushort || value is byte)
                return Convert.ToUInt32(value) == Convert.ToUInt32(cmval);
            // Exact comparison. A float value is widened first, so 0.1f does not equal a cmval of
            // 0.1.
            if (value is double || value is float)
                return Convert.ToDouble(value) == Convert.ToDouble(cmval);
            if (value is decimal)
                return Convert.ToDecimal(value) == Convert.ToDecimal(cmval);
            if (value is DateTime)
                return Convert.ToDateTime(value) == Convert.ToDateTime(cmval);
            throw new Exception(Helper.Fill("Unknown value type {0}", value));
        }

        /// <summary>
        /// Сменить функционал и/или модель и/или модель пса
        /// </summary>
        /// <param name="functionality">новый функционал</param>
        /// <param name="model">новая модель</param>
        /// <param name="subFunctionality">новая модель пса</param>
        public void Change(eCMFunctionality functionality, string subFunctionality = null, string model = null)
        {
            DB.ChangeRecloser(Obj, functionality, subFunctionality, model);
        }

        /// <summary>
        /// Получить первое найденное, откуда получилось, значение
        /// </summary>
        /// <param name="path">путь до параметра</param>
        /// <returns>значение параметра. Если параметр не найден - null</returns>
        public object GetSetting(string path)
        {
            // Both: looks in read and stored settings. The Get*LastRead* methods below look only
            // in Read.
            return DB.GetSetting(Obj, path, eCMSettingsKinds.Both);
        }

        /// <summary>
        /// Получить первое найденное, откуда получилось, значение
        /// </summary>
        /// <param name="path">путь до параметра</param>
        /// <returns>значение параметра и из какого блока (типа) получилось. Если параметр не найден - null</returns>
        public ValEx GetSettingEx(string path)
        {
            return DB.GetSettingEx(Obj, path, eCMSettingsKinds.Both);
        }

        /// <summary>
        /// Получить все найденные значения
        /// </summary>
        /// <param name="path">путь до параметра</param>
        /// <returns>значения параметра и из какого блока (типа) получилось. Если параметр не найден - пустой массив</returns>
        public ValEx[] GetAllSettings(string path)
        {
            return DB.GetAllSettings(Obj, path, eCMSettingsKinds.Both);
        }

        /// <summary>
        /// Получить первое найденное, откуда получилось, значение, полученное при последнем ручном считывании уставок
        /// </summary>
        /// <param name="path">путь до параметра</param>
        /// <returns>значение параметра. Если параметр не найден - null</returns>
        public object GetLastReadSetting(string path)
        {
            return DB.GetSetting(Obj, path, eCMSettingsKinds.Read);
        }

        /// <summary>
        /// Получить первое найденное, откуда получилось, значение, полученное при последнем ручном считывании уставок
        /// </summary>
        /// <param name="path">путь до параметра</param>
        /// <returns>значение параметра и из какого блока (типа) получилось. Если параметр не найден - null</returns>
        public ValEx GetLastReadSettingEx(string path)
        {
            return DB.GetSettingEx(Obj, path, eCMSettingsKinds.Read);
        }

        /// <summary>
        /// Изменить значение параметра
        /// </summary>
        /// <param name="path">путь до параметра</param>
        /// <param name="value">новое значение</param>
        public void ChangeSetting(string path, string value)
        {
            DB.ChangeSetting(Obj, path, value);
        }

        /// <summary>
        /// Изменить значение параметра
        /// </summary>
        /// <param name="path">путь до параметра</param>
        /// <param name="value">новое значение</param>
        public void ChangeSetting(string path, bool value)
        {
            DB.ChangeSetting(Obj, path, value);
        }

        /// <summary>
        /// Изменить значение параметра
        /// </summary>
        /// <param name="path">путь до параметра</param>
        /// <param name="value">новое значение</param>
        public void ChangeSetting(string path, int value)
        {
            DB.ChangeSetting(Obj, path, value);
        }

        /// <summary>
        /// Изменить значение параметра
        /// </summary>
        /// <param name="path">путь до параметра</param>
        /// <param name="value">новое значение</param>
        public void ChangeSetting(string path, double value)
        {
            DB.ChangeSetting(Obj, path, value);
        }

        /// <summary>
        /// Изменить значения параметров
        /// </summary>
        public void ChangeSettings(Dictionary<string, object> values)
        {
            foreach (var tuple in values)
            {
                DB.ChangeSetting(Obj, tuple.Key, tuple.Value);
            }
        }

        /// <summary>
        /// Создать записи в БД блоков уставок по умолчанию 
        /// </summary>
        /// <param name="fwVer">версия прошивки</param>
        /// <param name="ratedFreq">номинал частоты в сети</param>
        /// <param name="ratedVoltage">напряжение питания</param>
        /// <param name="deleteHistory">полностью удалить все записи из истории (журнала событий, и т.д.)</param>
        /// <param name="funcConfPath">алиас (а не сам путь к файлу)
        /// настройки функционала (conf.xml -> base options -> Info -> SettingsPreset -> Presets -> @Alias
        /// в Welcome прошивке - набор установок протекции</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods",
                         MessageId = "0:Obj",
                         Justification = "захардкожен")]
        public void CreateDefaultSettings(Version fwVer = null, int? ratedFreq = null,
                                          double? ratedVoltage = null, bool deleteHistory = false,
                                          string funcConfPath = null)
        {
            DB.CreateDefaultSettings(Obj, fwVer, ratedFreq, ratedVoltage, deleteHistory, funcConfPath);
        }

        /// <summary>
        /// Полностью удалить все уставки из всех блоков
        /// </summary>
        /// <param name="deleteHistory">полностью удалить все записи из истории (журнала событий, и т.д.)</param>
        public void DeleteAllSettings(bool deleteHistory)
        {
            DB.DeleteAllSettings(Obj, deleteHistory);
        }

        /// <summary>
        /// Загрузить в БД записи во всех блоках уставок
        /// </summary>
        /// <param name="path">файл уставок, результат работы метода CM.ExportAllSettings(DRVM, RCEvents, TeleConf, path)</param>
        public void ImportAllSettings(string path)
        {
            DB.ImportAllSettings(Obj, path);
        }

        /// <summary>
        /// Найти все различия для каждого блока уставок в прибором и в БД
        /// </summary>
        /// <param name="types">Какие блоки уставок проверять</param>
        public ValDiff[] GetSettingsDiffs(SettingsType[] types = null)
        {
            // An empty array is passed as null, the same as leaving the argument out. SettingsType
            // values are cast by number to eWellknownObjects.
            return DB.GetSettingsDiffs(Obj,
                                       Helper.IsNotEmpty(types)
                                           ? types.Select(o => (eWellknownObjects)o).ToArray()
                                           : null);
        }

        /// <summary>
        /// Полностью удалить записи журнала
        /// </summary>
        public void DeleteLog(LogType type)
        {
            // LogType must share numbering with eWellknownObjects, because the cast does no
            // mapping.
            DB.DeleteLog(Obj, (eWellknownObjects)type);
        }

        /// <summary>
        /// Полностью удалить все свойственные данной платформе
        /// таблицы логов и осциллограм
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods",
                         MessageId = "0:Obj",
                         Justification = "захардкожен")]
        public void DeleteAllLogs()
        {
            DB.DeleteAllLogs(Obj);
        }

        /// <summary>
        /// Получить таблицу журнала
        /// </summary>
        public DataTable GetLog(LogType type)
        {
            return DB.GetLog(Obj, (eWellknownObjects)type);
        }

        /// <summary>
        /// Конвертировать значение FP_State в алиас
        /// </summary>
        /// <param name="colName">колонка, в которой значение сигнального бита произвольного FP_.*State</param>
        public string GetFPStateAlias(string colName, DataRow row)
        {
            return DB.GetFPState(colName, row);
        }
    }
}
