/*
 * Models one entry of the device communications log as an event code plus a list of values, each
 * tagged with a DS/DP pair. Create builds an entry from a raw byte buffer, FromStorage and
 * ToStorage move it to and from a string array, and XML serialization uses iEvent and Vals.
 * ToVisualTableRow renders the entry: GetRow finds the message for the event code in the metabase,
 * and GetAdditionalInfo formats Par1–Par4 according to the message's info kind. The Par getters
 * read Vals, so Vals must be filled by one of these routes before the Info column can have any
 * content.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using OBDETO.CM15.Structs;
using OBDETO.CM15.Structs.Logs.CommsLog;
using OBDETO.Data;
using OBDETO.Localization;
using MellaVan.Data;
using MellaVan.Data.DAL;
using TEL = CYDENOR;

namespace OBDETO.CM15.Logs {
    /// <summary>
    /// Событие в журнале коммуникаций в архиве учета
    /// </summary>
    [Serializable]
    public sealed class CM15CommsLogRec : CM15BaseLogRec {

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to build entries from XML.
        /// </summary>
        public CM15CommsLogRec() {
        }

        /// <summary>
        /// Used only by Create, which passes the raw structure and its layout version on to the
        /// base class.
        /// </summary>
        private CM15CommsLogRec(Structs.Logs.ILogRec rec, int objVer) : base(rec, objVer) {}


        #region POCO

        /// <summary>
        /// The event is kept as a raw int, so codes that are not in eCommsLogMsg still serialize
        /// and display (GetRow shows an unknown code 57 as "?57").
        /// </summary>
        [XmlAttribute("Event")]
        public int iEvent { get; set; }

        [XmlIgnore]
        internal eCommsLogMsg Event {
            // The cast does not validate the value, so an undefined code stays a plain number
            // here.
            get { return (eCommsLogMsg) iEvent; }
        }

        /// <summary>
        /// Create adds one value for each DataPoint property of the raw structure, and the Par
        /// getters look up values with DS 0.
        /// </summary>
        [XmlArray("Vals"), XmlArrayItem("i")]
        public CM15Val[] Vals { get; set; }

        #endregion


        #region DummyFunctions

        public uint Par1 {
            get { return GetParamUint(eCommsLogParam.Param1); }
        }

        public uint Par2 {
            get { return GetParamUint(eCommsLogParam.Param2); }
        }

        public uint Par3 {
            get { return GetParamUint(eCommsLogParam.Param3); }
        }

        public uint Par4 {
            get { return GetParamUint(eCommsLogParam.Param4); }
        }

        /// <summary>
        /// Takes the first value with DS 0 and DP equal to the parameter id, so a duplicate DS/DP
        /// pair is ignored after its first occurrence.
        /// </summary>
        private uint GetParamUint(eCommsLogParam paramId) {
            var val = Vals?.FirstOrDefault(o => o.DS == 0 && o.DP == (int) paramId);
            // A missing parameter, or a null Vals, gives 0, which looks the same as a real zero.
            return val?.AsDword ?? 0;
        }
        #endregion

        #region overrides
        /// <summary>
        /// Tells the base class which system structure describes this record type.
        /// </summary>
        protected override eSysStructs GetRecStructType() {
            return eSysStructs.ComLogRec;
        }

        public override void ToVisualTableRow(System.Data.DataRow dr, int rcType, Version fwVer, Metabase meta, 
            TEL.Common.eLangs lang, bool devMode, TEL.Common.eBuildTypes buildType, LogRecCache cache) {

            // The base class fills the common columns first, and this method adds only the Event
            // and Info columns.
            base.ToVisualTableRow(dr, rcType, fwVer, meta, lang, devMode, buildType, cache);

            try {
                // получение строки события
                var row = GetRow(meta, lang);
                // вывод события
                dr["Event"] = row.Event;
                // дополнительная информация
                dr["Info"] = row.Info;
            } catch (Exception ex) {
                // A lookup or formatting failure is passed to the base handler together with
                // devMode, so a single bad entry does not stop the table from being built.
                base.HandleRowError(ex, dr, devMode);
            }
        }

        protected override bool FromStorage(string[] parts, int startIdx) {
            // The field at startIdx is the event code, and every field after it is a value,
            // matching the order that ToStorage writes.
            if (parts.Length > startIdx) {
                // int.Parse throws on a non-numeric field, and the exception is not caught here.
                this.iEvent = int.Parse(parts[startIdx]);

                // Параметры подменяются параметрами, преобразованными в объекты.
                if (parts.Length > startIdx + 1) {
                    this.Vals = RCValArrayFromStorage(parts, startIdx + 1);
                }
                return true;
            }
            // Returning false tells the caller that the array had no event field at this position.
            return false;
        }

        public override string ToStorage() {
            // Writes the event first and the values second, the order FromStorage expects.
            return ToStorage(new object[] { iEvent, Vals });
        }
        #endregion


        #region статика

        /// <summary>
        /// Возвращает версию структуры данных по размеру массива
        /// </summary>
        public static int GetObjVer(int sizeBytes) {
            // Only the v1 size is recognized, and any other size gives -1, which makes Create
            // return null.
            if (sizeBytes == CommsLogRec_v1.SIZE) return 1;

            return -1;
        }

        public static CM15CommsLogRec Create(byte[] buffer, int objVer = -1) {
            // A negative objVer means the version is detected from the buffer length.
            if (objVer < 0) {
                objVer = GetObjVer(buffer.Length);
            }
            ICommsLogRec raw;
            switch (objVer) {
                case 1:
                    raw = TEL.Common.Helper.ByteArrayToStructure<CommsLogRec_v1>(buffer);
                    break;
                default:
                    return null;
            }

            var rec = new CM15CommsLogRec(raw, objVer);

            // базовая не унаследованная часть
            rec.iEvent = (int)raw.Event;

            // свойства имеющие аттрибуты DataPoint
            List<CM15Val> vals = new List<CM15Val>();
            foreach (var property in GetDataPoints(raw.GetType())) {
                DataPointAttribute dataPoint = property.Key;
                PropertyInfo propertyInfo = property.Value;
                // Skips data points that were added in a layout version newer than the buffer's
                // version.
                if (dataPoint.VerMin > objVer) continue;

                CM15Val val = null;
                if (propertyInfo.PropertyType == typeof(UInt32)) {
                    val = new CM15Val((uint)propertyInfo.GetValue(raw, null));
                }
                else {
                    // Every data point must be a UInt32, and any other property type makes Create
                    // throw instead of returning a partial entry.
                    throw new Exception("Unknown CommsLogRec property type");
                }
                val.DS = (UInt16)dataPoint.DS;
                val.DP = (UInt16)dataPoint.DP;
                vals.Add(val);
            }
            rec.Vals = vals.ToArray();
            return rec;
        }
        #endregion

        private string GetAdditionalInfo(Msg msg, Metabase meta, TEL.Common.eLangs lang) {
            // получить тип дополнительной информации
            var infoType = (eCommsLogInfo)msg.InfoVal.Value;
            // получить формат описания события
            string eventDescFmt = msg.InfoVal.Name.GetByLang(lang);

            // в зависимости от типа дополнительной информации
            switch (infoType) {
                case eCommsLogInfo.IpAddress: {
                    // формируем строку ip адреса из параметров
                    string ipStr = TEL.Common.Helper.Fill("{0}.{1}.{2}.{3}",
                        (Par1 & 0xFF000000) >> 24,
                        (Par1 & 0x00FF0000) >> 16,
                        (Par1 & 0x0000FF00) >> 8,
                        (Par1 & 0x000000FF) >> 0
                        );
                    return TEL.Common.Helper.Fill(eventDescFmt, ipStr);
                }
                // All four parameters are passed, and the localized format string decides which of
                // them it uses.
                case eCommsLogInfo.DoubleInt: {
                    // форматируем 2 целых числа
                    string description = TEL.Common.Helper.Fill(eventDescFmt, Par1, Par2, Par3, Par4);
                    return description;
                }
                // Par1 is an index into the device-class system enum of the metabase.
                case eCommsLogInfo.DeviceClass: {
                    // устройство заканчивающее сессию
                    return meta.GetSysEnumValName(TEL.Common.eDevSeries.CM15, eSysEnums.CommLogDeviceClasses, (int)Par1, lang);
                }
                case eCommsLogInfo.EndReason: {
                    // причина окончания сессии
                    return meta.GetSysEnumValName(TEL.Common.eDevSeries.CM15, eSysEnums.CommLogEndReasons, (int)Par1, lang);
                }
                case eCommsLogInfo.IncorrectDataSet: {
                    // Причина ошибки
                    var i = 0U;
                    // Maps the error code in Par3 onto an index into the CommLogInfoIncDset enum,
                    // and the mapping for SetDataSet differs from the one for other events. For
                    // SetDataSet, Par3 12 gives 7 and 23 gives 8, and for other events Par3 20
                    // gives 5; in both mappings 30 gives 11.
                    if (Event == eCommsLogMsg.SetDataSet) {
                        i = Par3 <= 4 ? Par3 : (Par3 < 21) ? (Par3 - 5) : (Par3 <= 25) ? (Par3 - 15) : (Par3 - 19);
                    }
                    else {
                        i = (Par3 <= 3) ? Par3 : (Par3 <= 25) ? (Par3 - 15) : (Par3 - 19);
                    }
                    string errorStr = meta.GetSysEnumValName(TEL.Common.eDevSeries.CM15, eSysEnums.CommLogInfoIncDset,
                        unchecked((int)i), lang);

                    // если DS из диапазона штатных врезок
                    if (IsSettingsDataSet(Par1)) {
                        // выводим сообщение об ошибке настроек без механизма транзанкций
                        return TEL.Common.Helper.Fill(eventDescFmt, T.CommsLogStngRefuse.Get(lang), errorStr);
                    }
                    // иначе
                    else {
                        // выводим сообщение об ошибке с описанием DS/DP
                        var sysStruct = meta.GetSysStruct(eSysStructs.UnknownSettingsStruct, TEL.Common.eDevSeries.CM15, true);
                        // Otherwise Par1 and Par2 are treated as the DS and DP, and the field name
                        // is looked up in the metabase's unknown-settings structure.
                        StructMember structMember = sysStruct.Members.FirstOrDefault(o => o.iDS == (int)Par1 && o.iDP == (int)Par2);
                        string msgText;
                        if (structMember != null) {
                            msgText = TEL.Common.Helper.Fill(eventDescFmt,
                                structMember.Name.GetByLang(lang), errorStr);
                        }
                        else {
                            // When the metabase has no such field, the raw DS and DP numbers are
                            // shown with the error text.
                            msgText = TEL.Common.Helper.Fill("Undefined DS:{0}, DP:{1}; {2}", Par1, Par2, errorStr);
                        }
                        return msgText;
                    }
                }
            }
            // An info kind that has no case above gives null, which leaves the Info column empty.
            return null;
        }

        private RowRec GetRow(Metabase meta, TEL.Common.eLangs lang) {
            // If the metabase has no message list for the CM15 communications log, GetRow returns
            // null.
            var msgList = meta.GetMsgList(TEL.Common.eDevSeries.CM15, TEL.Common.eWellknownObjects.CommsLog);
            if (msgList == null) return null;

            RowRec rec = null;
            Msg msg = msgList.GetMessage(this.iEvent);
            if (msg != null) {
                rec = new RowRec(msg.MsgVal.Name.GetByLang(lang));
                // Additional info is formatted only when there are values and the message defines
                // an info kind, because the Par getters would otherwise all read 0.
                if (Vals != null && Vals.Length > 0 && msg.InfoVal != null) {
                    rec.Info = GetAdditionalInfo(msg, meta, lang);
                }
            }
            else {
                // вывод пояснения в ином случае
                rec = new RowRec(TEL.Common.Helper.Fill("?{0}", iEvent));
            }
            return rec;
        }

        /// <summary>
        /// Индексы наборов данных штатно записываемых коммуникационным протоколом cm15
        /// </summary>
        private static uint[] StngsDS = new[] {
            100U, 101U, 102U, 103U, 104U, 105U, 106U, 107U, 108U, 109U,
            110U, 111U, 112U, 113U, 114U, 115U, 116U, 117U, 118U, 119U,
            120U, 121U, 122U, 123U, 124U, 125U, 126U, 127U, 128U, 129U,
            130U, 131U, 132U, 133U, 134U, 135U, 136U, 137U, 138U, 139U,
            201U, 202U, 203U, 204U, 205U, 206U, 207U, 208U, 209U, 210U,
            211U, 212U, 213U, 214U, 215U, 216U, 217U, 218U, 219U, 220U,
            221U, 222U, 223U, 224U, 225U, 226U, 227U, 228U, 229U, 230U,
            231U, 232U, 233U, 234U, 235U, 236U, 237U, 238U, 239U, 301U,
            302U, 303U, 304U, 305U, 306U, 307U, 308U, 309U, 310U, 311U,
            312U, 313U, 314U, 315U, 316U, 317U, 318U, 319U, 320U, 321U,
            322U, 323U, 324U, 325U, 326U, 327U, 328U, 329U, 330U, 331U,
            332U, 333U, 334U, 335U, 336U, 337U, 338U, 339U, 401U, 402U,
            403U, 404U, 405U, 406U, 407U, 408U, 409U, 410U, 411U, 412U,
            413U, 414U, 415U, 416U, 417U, 418U, 419U, 420U, 421U, 422U,
            423U, 424U, 425U, 426U, 427U, 428U, 429U, 430U, 431U, 432U,
            433U, 434U, 435U, 436U, 437U, 438U, 439U, 901U, 902U, 903U,
            904U, 905U, 906U, 907U, 908U, 909U, 951U, 952U, 953U, 954U,
            955U, 956U, 993U, 995U, 1001U, 1002U, 1004U, 1005U, 1006U, 1007U,
            4001U, 4002U, 4003U
        };

        /// <summary>
        /// Holds the two display strings that ToVisualTableRow writes to the Event and Info
        /// columns.
        /// </summary>
        private class RowRec {

            public RowRec(string @event) {
                this.Event = @event;
            }

            public RowRec(string @event, string info) : this(@event) {
                this.Info = info;
            }

            public string Event { get; set; }
            public string Info { get; set; }
        }
        /// <summary>
        /// Adding a new standard settings data set only needs its index added to StngsDS.
        /// </summary>
        private static bool IsSettingsDataSet(uint iDataSet) {
            return StngsDS.Contains(iDataSet);
        }
    }
}
