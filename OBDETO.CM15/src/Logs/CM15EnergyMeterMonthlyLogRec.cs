/*
 * Decodes a monthly energy-meter log record from a byte buffer into a flat array of data-point
 * values, keeps that array as text for storage, and fills a visual table row from it. Create picks
 * a struct layout by version, given or inferred from buffer length, and copies each data-point
 * property valid for that version into a CM15Val tagged with its DS and DP. ToVisualTableRow reads
 * these values back by DP through GetInt and uses each column's last DS to decide how to render
 * them. FromStorage and ToStorage pass Vals through the base class text helpers.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using CYDENOR.Common;
using MellaVan.Data;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;
using OBDETO.Data;
using OBDETO.CM15.Structs;
using OBDETO.CM15.Structs.Logs;
using OBDETO.CM15.Structs.Logs.EnergyMeterMonthlyLog;
using EnergyMeterMonthlyLog = OBDETO.CM15.Structs.Logs.EnergyMeterMonthlyLog;

namespace OBDETO.CM15.Logs
{
    #region class CM15EnergyMeterMonthlyLogRec

    [Serializable]
    public class CM15EnergyMeterMonthlyLogRec : CM15BaseLogRec
    {
        #region ' construction '

        public CM15EnergyMeterMonthlyLogRec()
        {
        }

        /// <summary>
        /// Used by Create to hand the decoded struct and its layout version to the base class.
        /// </summary>
        private CM15EnergyMeterMonthlyLogRec(ILogRec rec, int objVer)
            : base(rec, objVer)
        {
        }

        #endregion


        #region ' members '

        /// <summary>
        /// One entry per data point; GetInt finds entries by DP, so DS does not affect lookups.
        /// </summary>
        [System.Xml.Serialization.XmlArray("Vals"), System.Xml.Serialization.XmlArrayItem("i")]
        public CM15Val[] Vals { get; set; }

        #endregion

        #region ' enums '

        /// <summary>
        /// Compared with a column's last DS; W takes the value 1 implicitly, and the other members
        /// have explicit values with gaps between them.
        /// </summary>
        private enum eColKind
        {
            Undef = 0,

            W,

            TariffEnergy = 4,

            RecordType = 10,
        }

        #endregion


        /// <summary>
        /// Returns the first value whose DP matches; int.MinValue marks a missing reading, whether
        /// Vals is null or no entry matches.
        /// </summary>
        private int GetInt(eEnergyMeterMonthlyLogParam paramId)
        {
            if (Vals != null)
            {
                var val = Vals.FirstOrDefault(o => o.DP == (int)paramId);
                if (val != null)
                    return val.AsInt;
            }

            return int.MinValue;
        }

        #region ' static members '

        /// <summary>
        /// An unmatched size yields -1, which makes Create return null.
        /// </summary>
        public static int GetObjVer(int sizeBytes)
        {
            if (sizeBytes == EnergyMeterMonthlyLogRec_v1.SIZE)
                return 1;
            if (sizeBytes == EnergyMeterMonthlyLogRec_v2.SIZE)
                return 2;
            return -1;
        }

        /// <summary>
        /// Example: with objVer left at -1 and a buffer whose length equals the v2 size, the
        /// version becomes 2; an explicit objVer skips the size check.
        /// </summary>
        public static CM15EnergyMeterMonthlyLogRec Create(byte[] buffer, int objVer = -1)
        {
            if (objVer < 0)
                objVer = GetObjVer(buffer.Length);

            IEnergyMeterMonthlyLogRec rec;

            #region ' выбираем структуру '

            if (objVer == 1)
                rec = Helper.ByteArrayToStructure<EnergyMeterMonthlyLogRec_v1>(buffer);
            else if (objVer == 2)
                rec = Helper.ByteArrayToStructure<EnergyMeterMonthlyLogRec_v2>(buffer);
            else
                return null;

            #endregion

            var rec1 = new CM15EnergyMeterMonthlyLogRec(rec, objVer);
            var arr = new List<CM15Val>();

            // Each pair couples a data-point attribute with the struct property that holds its
            // value.
            foreach (var dp in GetDataPoints(rec.GetType()))
            {
                var dpAttr = dp.Key;
                var prop = dp.Value;

                // Points whose VerMin is above the decoded version are left out of Vals.
                if (dpAttr.VerMin <= objVer)
                {
                    CM15Val val = null;
                    // Byte properties are widened to int; any other property type throws and
                    // aborts the whole Create call.
                    if (prop.PropertyType == typeof(int))
                        val = new CM15Val((int)prop.GetValue(rec, null));
                    else if (prop.PropertyType == typeof(byte))
                        val = new CM15Val((int)(byte)prop.GetValue(rec, null));
                    else
                        throw new Exception("Unknown EnergyMeterMonthlyLogRec property type");

                    val.DS = (ushort)dpAttr.DS;
                    val.DP = (ushort)dpAttr.DP;
                    arr.Add(val);
                }
            }

            rec1.Vals = arr.ToArray();

            return rec1;
        }


        #endregion


        #region ' storage support '

        /// <summary>
        /// Returns false and leaves Vals unchanged when no parts follow startIdx.
        /// </summary>
        protected override bool FromStorage(string[] parts, int startIdx)
        {
            if (parts.Length > startIdx)
            {
                Vals = RCValArrayFromStorage(parts, startIdx);
                return true;
            }

            return false;
        }

        public override string ToStorage()
        {
            return ToStorage(Vals);
        }

        #endregion


        #region ' визуализация '

        protected override eSysStructs GetRecStructType()
        {
            return eSysStructs.energyMeterMonthlyLogRec;
        }

        protected override StructTree GetRecTree(Metabase meta)
        {
            // The tree is looked up for the CntModbus series.
            return StructTreeCache.Get(GetRecStructType(), eDevSeries.CntModbus, meta);
        }

        public override void ToVisualTableRow(DataRow dr, int rcType, Version fwVer, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType, LogRecCache cache)
        {
            // The base class fills the common columns first, and this method then fills the
            // data-point columns.
            base.ToVisualTableRow(dr, rcType, fwVer, meta, lang, devMode, buildType, cache);

            try
            {
                foreach (var col in cache.ColumnMembers)
                {
                    var m = col.Value as StructTreeNode;
                    // Columns without both a last DS and DP are left untouched.
                    if (m.iLastDS.HasValue && m.iLastDP.HasValue)
                    {
                        var ds = (eColKind)m.iLastDS;
                        var dp = (eEnergyMeterMonthlyLogParam)m.iLastDP.Value;

                        // Energy columns receive the raw value; a missing reading is written as
                        // DBNull.
                        if (Helper.In(ds, eColKind.W, eColKind.TariffEnergy))
                        {
                            var energy = GetInt(dp);
                            dr[col.Key] = energy == int.MinValue ? (object)DBNull.Value : energy;
                        }
                        else if (ds == eColKind.RecordType)
                        {
                            var val = GetInt(dp);
                            // A missing reading (int.MinValue) is negative too, so it shows the
                            // ForMonth name; if the enum has no ForMonth, the cell stays unset.
                            if (val < 0)
                            {
                                var evMonth = m.EnumType.GetValue("ForMonth");
                                if (evMonth != null)
                                    dr[col.Key] = m.EnumType.GetValueName(evMonth.Value, lang);
                            }
                            else
                                dr[col.Key] = m.EnumType.GetValueName(val, lang);
                        }
                        else
                            dr[col.Key] = DBNull.Value;
                    }
                }
            }
            catch (Exception ex)
            {
                // Columns written before the failure keep their values.
                HandleRowError(ex, dr, devMode);
            }
        }

        #endregion
    }

    #endregion

}
