/*
 * Turns a binary energy-meter log record into a list of tagged values, and those values into cells
 * of a display table. Create picks the v1 or v2 struct layout, either from the buffer length or
 * from the version passed in. It then reflects over the struct's data points to fill Vals,
 * skipping points newer than that version. The typed properties read back from Vals by data-point
 * id, with Int32.MinValue or NaN marking a point that is absent. ToVisualTableRow maps each
 * column's tree node to one of the column-kind getters, scaling power values by 1/1000 before it
 * writes them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Serialization;
using CYDENOR.Common;
using OBDETO.CM15.Structs;
using OBDETO.CM15.Structs.Logs;
using OBDETO.CM15.Structs.Logs.EnergyMeterLog;
using OBDETO.Data;
using MellaVan.Data;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;
using EnergyMeterLog = OBDETO.CM15.Structs.Logs.EnergyMeterLog;
using TEL = CYDENOR;

namespace OBDETO.CM15.Logs
{
    /// <summary>
    /// A log record whose only serialized payload is Vals; every typed property below is computed
    /// from it on each read.
    /// </summary>
    [Serializable]
    public class CM15EnergyMeterLogRec : CM15BaseLogRec
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor; an instance made this way has
        /// Vals null until deserialization or a caller sets it.
        /// </summary>
        public CM15EnergyMeterLogRec()
        {
        }

        /// <summary>
        /// Used only by Create, which first decodes the struct and resolves the version, then hands
        /// both to the base class.
        /// </summary>
        private CM15EnergyMeterLogRec(ILogRec rec, int objVer) : base(rec, objVer)
        {
            
        }

        /// <summary>
        /// Serialized as a Vals element with one "i" child per value. Each entry carries DS and DP
        /// ids next to its value, and DP is the key the accessors search by.
        /// </summary>
        [XmlArrayItem("i")]
        [XmlArray("Vals")]
        public CM15Val[] Vals {get; set; }

        /// <summary>
        /// Linear search for the first entry whose DP equals the parameter id; DS is not compared.
        /// Int32.MinValue is returned when Vals is null or has no match, for example a point that
        /// Create skipped because its VerMin was above the record version.
        /// </summary>
        private int GetInt(EnergyMeterLog.eEnergyMeterLogParam paramId)
        {
            if (Vals != null)
            {
                CM15Val item = Vals.FirstOrDefault(o => o.DP == (int)paramId);
                if (item != null)
                {
                    return item.AsInt;
                }
            }
            return Int32.MinValue;
        }

        /// <summary>
        /// Same lookup as GetInt, but the missing marker is NaN. NaN carries through the sums in
        /// GetPQ and GetS, so one missing phase makes the whole total NaN.
        /// </summary>
        private double GetDouble(EnergyMeterLog.eEnergyMeterLogParam paramId)
        {
            if (Vals != null)
            {
                CM15Val item = Vals.FirstOrDefault(o => o.DP == (int)paramId);
                if (item != null)
                {
                    return item.AsDouble;
                }
            }
            return Double.NaN;
        }

        /// <summary>
        /// All int accessors are XmlIgnore so that Vals alone is written; a missing point reads as
        /// Int32.MinValue.
        /// </summary>
        [XmlIgnore]
        public int Wp => GetInt(EnergyMeterLog.eEnergyMeterLogParam.Wp);

        [XmlIgnore]
        public int Wq => GetInt(EnergyMeterLog.eEnergyMeterLogParam.Wq);

        [XmlIgnore]
        public int Ws => GetInt(EnergyMeterLog.eEnergyMeterLogParam.Ws);

        [XmlIgnore]
        public int WpM => GetInt(EnergyMeterLog.eEnergyMeterLogParam.WpM);

        [XmlIgnore]
        public int WqM => GetInt(EnergyMeterLog.eEnergyMeterLogParam.WqM);

        [XmlIgnore]
        public int WsM => GetInt(EnergyMeterLog.eEnergyMeterLogParam.WsM);

        /// <summary>
        /// Per-phase values for phases a, b and c; each has an M counterpart below, and a missing
        /// point reads as NaN.
        /// </summary>
        [XmlIgnore]
        public double Pa => GetDouble(EnergyMeterLog.eEnergyMeterLogParam.Pa);

        [XmlIgnore]
        public double Qa => GetDouble(EnergyMeterLog.eEnergyMeterLogParam.Qa);

        [XmlIgnore]
        public double Pb => GetDouble(EnergyMeterLog.eEnergyMeterLogParam.Pb);

        [XmlIgnore]
        public double Qb => GetDouble(EnergyMeterLog.eEnergyMeterLogParam.Qb);

        [XmlIgnore]
        public double Pc => GetDouble(EnergyMeterLog.eEnergyMeterLogParam.Pc);

        [XmlIgnore]
        public double Qc => GetDouble(EnergyMeterLog.eEnergyMeterLogParam.Qc);

        [XmlIgnore]
        public double PaM => GetDouble(EnergyMeterLog.eEnergyMeterLogParam.PaM);

        [XmlIgnore]
        public double QaM => GetDouble(EnergyMeterLog.eEnergyMeterLogParam.QaM);

        [XmlIgnore]
        public double PbM => GetDouble(EnergyMeterLog.eEnergyMeterLogParam.PbM);

        [XmlIgnore]
        public double QbM => GetDouble(EnergyMeterLog.eEnergyMeterLogParam.QbM);

        [XmlIgnore]
        public double PcM => GetDouble(EnergyMeterLog.eEnergyMeterLogParam.PcM);

        [XmlIgnore]
        public double QcM => GetDouble(EnergyMeterLog.eEnergyMeterLogParam.QcM);

        /// <summary>
        /// Tariff-numbered variants 1 to 4 of the three W series, each again with an M counterpart;
        /// GetTariffEnergy reads them.
        /// </summary>
        [XmlIgnore]
        public int Wp1 => GetInt(EnergyMeterLog.eEnergyMeterLogParam.Wp1);

        [XmlIgnore]
        public int Wq1 => GetInt(EnergyMeterLog.eEnergyMeterLogParam.Wq1);

        [XmlIgnore]
        public int Ws1 => GetInt(EnergyMeterLog.eEnergyMeterLogParam.Ws1);

        [XmlIgnore]
        public int Wp1M => GetInt(EnergyMeterLog.eEnergyMeterLogParam.Wp1M);

        [XmlIgnore]
        public int Wq1M => GetInt(EnergyMeterLog.eEnergyMeterLogParam.Wq1M);

        [XmlIgnore]
        public int Ws1M => GetInt(EnergyMeterLog.eEnergyMeterLogParam.Ws1M);

        [XmlIgnore]
        public int Wp2 => GetInt(EnergyMeterLog.eEnergyMeterLogParam.Wp2);

        [XmlIgnore]
        public int Wq2 => GetInt(EnergyMeterLog.eEnergyMeterLogParam.Wq2);

        [XmlIgnore]
        public int Ws2 => GetInt(EnergyMeterLog.eEnergyMeterLogParam.Ws2);

        [XmlIgnore]
        public int Wp2M => GetInt(EnergyMeterLog.eEnergyMeterLogParam.Wp2M);

        [XmlIgnore]
        public int Wq2M => GetInt(EnergyMeterLog.eEnergyMeterLogParam.Wq2M);

        [XmlIgnore]
        public int Ws2M => GetInt(EnergyMeterLog.eEnergyMeterLogParam.Ws2M);

        [XmlIgnore]
        public int Wp3 => GetInt(EnergyMeterLog.eEnergyMeterLogParam.Wp3);

        [XmlIgnore]
        public int Wq3 => GetInt(EnergyMeterLog.eEnergyMeterLogParam.Wq3);

        [XmlIgnore]
        public int Ws3 => GetInt(EnergyMeterLog.eEnergyMeterLogParam.Ws3);

        [XmlIgnore]
        public int Wp3M => GetInt(EnergyMeterLog.eEnergyMeterLogParam.Wp3M);

        [XmlIgnore]
        public int Wq3M => GetInt(EnergyMeterLog.eEnergyMeterLogParam.Wq3M);

        [XmlIgnore]
        public int Ws3M => GetInt(EnergyMeterLog.eEnergyMeterLogParam.Ws3M);

        [XmlIgnore]
        public int Wp4 => GetInt(EnergyMeterLog.eEnergyMeterLogParam.Wp4);

        [XmlIgnore]
        public int Wq4 => GetInt(EnergyMeterLog.eEnergyMeterLogParam.Wq4);

        [XmlIgnore]
        public int Ws4 => GetInt(EnergyMeterLog.eEnergyMeterLogParam.Ws4);

        [XmlIgnore]
        public int Wp4M => GetInt(EnergyMeterLog.eEnergyMeterLogParam.Wp4M);

        [XmlIgnore]
        public int Wq4M => GetInt(EnergyMeterLog.eEnergyMeterLogParam.Wq4M);

        [XmlIgnore]
        public int Ws4M => GetInt(EnergyMeterLog.eEnergyMeterLogParam.Ws4M);

        /// <summary>
        /// Read only in the CurTariff branch of ToVisualTableRow, where it is written to the row
        /// without scaling.
        /// </summary>
        [XmlIgnore]
        public int CurTariff => GetInt(EnergyMeterLog.eEnergyMeterLogParam.CurTariff);

        [XmlIgnore]
        public int RecType => GetInt(EnergyMeterLog.eEnergyMeterLogParam.RecType);

        /// <summary>
        /// Maps a buffer length to a layout version; -1 for any other length, which makes Create
        /// return null. If both sizes were equal, v1 would be chosen because it is checked first.
        /// </summary>
        public static int GetObjVer(int sizeBytes)
        {
            if (sizeBytes == EnergyMeterLogRec_v1.SIZE) return 1;
            if (sizeBytes == EnergyMeterLogRec_v2.SIZE) return 2;
            return -1;
        }

        /// <summary>
        /// Passing a non-negative objVer skips length detection, so the caller's version decides
        /// the layout the buffer is read as. A version other than 1 or 2 returns null.
        /// </summary>
        public static CM15EnergyMeterLogRec Create(byte[] buffer, int objVer = -1)
        {
	        if (objVer < 0) {
		        objVer = GetObjVer(buffer.Length);
	        }
            IEnergyMeterLogRec rec;
            if (objVer == 1) {
	            rec = Helper.ByteArrayToStructure<EnergyMeterLogRec_v1>(buffer);
            } else if (objVer == 2) {
	            rec = Helper.ByteArrayToStructure<EnergyMeterLogRec_v2>(buffer);
            } else {
	            return null;
            }
            // The decoded struct must implement both IEnergyMeterLogRec and ILogRec, because it is
            // cast to ILogRec for the base constructor.
            var obj = new CM15EnergyMeterLogRec((ILogRec)rec, objVer);
            List<CM15Val> vals = new List<CM15Val>();
            // Data points are enumerated on the runtime struct type, so v1 and v2 can expose
            // different point sets; each key holds VerMin, DS and DP, and each value is the
            // property to read.
            foreach (var item in GetDataPoints(((object)rec).GetType())){
                var di = item.Key;
                var prop = item.Value;
                // Points whose VerMin is above the record version are left out, e.g. a point with
                // VerMin 2 is skipped for objVer 1.
                if (di.VerMin <= objVer) {
                    CM15Val val = null;
                    // Only float, int and UInt16 properties are supported; a UInt16 is widened to
                    // int. Any other type throws and aborts creation of the whole record.
                    if (prop.PropertyType == typeof(float)) {
                        val = new CM15Val((float)prop.GetValue(rec, null));
                    } else if (prop.PropertyType == typeof(int)) {
                        val = new CM15Val((int)prop.GetValue(rec, null));
                    } else if (prop.PropertyType == typeof(UInt16)) {
                        val = new CM15Val(Convert.ToInt32((UInt16)prop.GetValue(rec, null)));
                    } else {
                        throw new Exception("Unknown EnergyMeterLogRec property type");
                    }
                    // Tags each value with its DS and DP ids as UInt16; DP is what GetInt and
                    // GetDouble match on later.
                    val.DS = (UInt16)di.DS;
                    val.DP = (UInt16)di.DP;
		            vals.Add(val);
	            }
	        }
            // The array keeps the enumeration order of the data points; lookups do not depend on
            // that order.
            obj.Vals = vals.ToArray();
            return obj;
        }

        /// <summary>
        /// Parses parts from startIdx onward into Vals. When no part remains at startIdx, for
        /// example 5 parts with startIdx 5, it returns false and leaves Vals unchanged.
        /// </summary>
        protected override bool FromStorage(string[] parts, int startIdx)
        {
            if (parts.Length > startIdx) {
	            Vals = RCValArrayFromStorage(parts, startIdx);
	            return true;
            }
            return false;
        }

        /// <summary>
        /// Counterpart of FromStorage: Vals is written through the base helper so the same parts
        /// can be parsed back.
        /// </summary>
        public override string ToStorage()
        {
            return ToStorage(Vals);
        }

        /// <summary>
        /// Names the struct type; GetRecTree uses it as the cache key for the column tree.
        /// </summary>
        protected override eSysStructs GetRecStructType()
        {
            return eSysStructs.EnergyMeterLogRec;
        }

        /// <summary>
        /// Column kinds taken from a node's last DS number in ToVisualTableRow. Undef and any
        /// unlisted value fall through to the CurTariff check, or else to DBNull.
        /// </summary>
        private enum eColKind
        {
            Undef = 0,
            W = 1,
            PQ = 2,
            S = 3,
            TariffEnergy = 4
        }

        /// <summary>
        /// Magnitude of the P and Q vector; e.g. P 3000 and Q 4000 give 5000, which shows as 5 at
        /// scale 0 after the division by 1000.
        /// </summary>
        private static double GetApparentPower(double P, double Q)
        {
            return Math.Sqrt(P*P + Q*Q);
        }

        /// <summary>
        /// Energy counters are returned as stored ints, with no scaling. A missing point yields
        /// Int32.MinValue in the row. An id outside this kind throws, and ToVisualTableRow hands
        /// that to HandleRowError.
        /// </summary>
        private int GetW(EnergyMeterLog.eEnergyMeterLogCol colId)
        {
            switch (colId) {
                case EnergyMeterLog.eEnergyMeterLogCol.Wp: {
                    return this.Wp;
                }
                case EnergyMeterLog.eEnergyMeterLogCol.WpM: {
                    return this.WpM;
                }
                case EnergyMeterLog.eEnergyMeterLogCol.Wq: {
                    return this.Wq;
                }
                case EnergyMeterLog.eEnergyMeterLogCol.WqM: {
                    return this.WqM;
                }
                case EnergyMeterLog.eEnergyMeterLogCol.Ws: {
                    return this.Ws;
                }
                case EnergyMeterLog.eEnergyMeterLogCol.WsM: {
                    return this.WsM;
                }
                default: {
                    throw new Exception(Helper.Fill("Unknown Energy column {0}", colId));
                }
            }
        }

        /// <summary>
        /// Totals add the three phases; e.g. Pa 1000, Pb 1500 and Pc 500 give 3000, which
        /// ToVisualTableRow shows as 3. Single-phase ids return the stored value as is.
        /// </summary>
        private double GetPQ(EnergyMeterLog.eEnergyMeterLogCol colId)
        {
            switch (colId) {
                case EnergyMeterLog.eEnergyMeterLogCol.P: {
                    return this.Pa + this.Pb + this.Pc;
                }
                case EnergyMeterLog.eEnergyMeterLogCol.PM: {
                    return this.PaM + this.PbM + this.PcM;
                }
                case EnergyMeterLog.eEnergyMeterLogCol.Q: {
                    return this.Qa + this.Qb + this.Qc;
                }
                case EnergyMeterLog.eEnergyMeterLogCol.QM: {
                    return this.QaM + this.QbM + this.QcM;
                }
                case EnergyMeterLog.eEnergyMeterLogCol.PA: {
                    return this.Pa;
                }
                case EnergyMeterLog.eEnergyMeterLogCol.PAM: {
                    return this.PaM;
                }
                case EnergyMeterLog.eEnergyMeterLogCol.PB: {
                    return this.Pb;
                }
                case EnergyMeterLog.eEnergyMeterLogCol.PBM: {
                    return this.PbM;
                }
                case EnergyMeterLog.eEnergyMeterLogCol.PC: {
                    return this.Pc;
                }
                case EnergyMeterLog.eEnergyMeterLogCol.PCM: {
                    return this.PcM;
                }
                case EnergyMeterLog.eEnergyMeterLogCol.QA: {
                    return this.Qa;
                }
                case EnergyMeterLog.eEnergyMeterLogCol.QAM: {
                    return this.QaM;
                }
                case EnergyMeterLog.eEnergyMeterLogCol.QB: {
                    return this.Qb;
                }
                case EnergyMeterLog.eEnergyMeterLogCol.QBM: {
                    return this.QbM;
                }
                case EnergyMeterLog.eEnergyMeterLogCol.QC: {
                    return this.Qc;
                }
                case EnergyMeterLog.eEnergyMeterLogCol.QCM: {
                    return this.QcM;
                }
                default: {
                    throw new Exception(Helper.Fill("Unknown Power column {0}", colId));
                }
            }
        }

        /// <summary>
        /// The total is the sum of per-phase magnitudes, not the magnitude of the summed P and Q.
        /// Phases (3,4) and (4,-3) give 5+5=10 this way, while the summed vector (7,1) would give
        /// about 7.07.
        /// </summary>
        private double GetS(EnergyMeterLog.eEnergyMeterLogCol colId)
        {
            switch (colId) {
                case EnergyMeterLog.eEnergyMeterLogCol.S: {
                    double S1 = GetApparentPower(this.Pa, this.Qa);
                    double S2 = GetApparentPower(this.Pb, this.Qb);
                    double S3 = GetApparentPower(this.Pc, this.Qc);
                    return S1 + S2 + S3;
                }
                case EnergyMeterLog.eEnergyMeterLogCol.SM: {
                    double S1M = GetApparentPower(this.PaM, this.QaM);
                    double S2M = GetApparentPower(this.PbM, this.QbM);
                    double S3M = GetApparentPower(this.PcM, this.QcM);
                    return S1M + S2M + S3M;
                }
                case EnergyMeterLog.eEnergyMeterLogCol.SA: {
                    return GetApparentPower(this.Pa, this.Qa);
                }
                case EnergyMeterLog.eEnergyMeterLogCol.SB: {
                    return GetApparentPower(this.Pb, this.Qb);
                }
                case EnergyMeterLog.eEnergyMeterLogCol.SC: {
                    return GetApparentPower(this.Pc, this.Qc);
                }
                case EnergyMeterLog.eEnergyMeterLogCol.SAM: {
                    return GetApparentPower(this.PaM, this.QaM);
                }
                case EnergyMeterLog.eEnergyMeterLogCol.SBM: {
                    return GetApparentPower(this.PbM, this.QbM);
                }
                case EnergyMeterLog.eEnergyMeterLogCol.SCM: {
                    return GetApparentPower(this.PcM, this.QcM);
                }
                default: {
                    throw new Exception(Helper.Fill("Unknown apparent power column {0}", colId));
                }
            }
        }

        /// <summary>
        /// Covers tariffs 1 to 4 for each W series with and without M, 24 ids in all, returned as
        /// unscaled ints.
        /// </summary>
        private int GetTariffEnergy(EnergyMeterLog.eEnergyMeterLogCol colId)
        {
            switch (colId) {
                case EnergyMeterLog.eEnergyMeterLogCol.Wp1: {
                    return this.Wp1;
                }
                case EnergyMeterLog.eEnergyMeterLogCol.Wp1M: {
                    return this.Wp1M;
                }
                case EnergyMeterLog.eEnergyMeterLogCol.Wq1: {
                    return this.Wq1;
                }
                case EnergyMeterLog.eEnergyMeterLogCol.Wq1M: {
                    return this.Wq1M;
                }
                case EnergyMeterLog.eEnergyMeterLogCol.Ws1: {
                    return this.Ws1;
                }
                case EnergyMeterLog.eEnergyMeterLogCol.Ws1M: {
                    return this.Ws1M;
                }
                case EnergyMeterLog.eEnergyMeterLogCol.Wp2: {
                    return this.Wp2;
                }
                case EnergyMeterLog.eEnergyMeterLogCol.Wp2M: {
                    return this.Wp2M;
                }
                case EnergyMeterLog.eEnergyMeterLogCol.Wq2: {
                    return this.Wq2;
                }
                case EnergyMeterLog.eEnergyMeterLogCol.Wq2M: {
                    return this.Wq2M;
                }
                case EnergyMeterLog.eEnergyMeterLogCol.Ws2: {
                    return this.Ws2;
                }
                case EnergyMeterLog.eEnergyMeterLogCol.Ws2M: {
                    return this.Ws2M;
                }
                case EnergyMeterLog.eEnergyMeterLogCol.Wp3: {
                    return this.Wp3;
                }
                case EnergyMeterLog.eEnergyMeterLogCol.Wp3M: {
                    return this.Wp3M;
                }
                case EnergyMeterLog.eEnergyMeterLogCol.Wq3: {
                    return this.Wq3;
                }
                case EnergyMeterLog.eEnergyMeterLogCol.Wq3M: {
                    return this.Wq3M;
                }
                case EnergyMeterLog.eEnergyMeterLogCol.Ws3: {
                    return this.Ws3;
                }
                case EnergyMeterLog.eEnergyMeterLogCol.Ws3M: {
                    return this.Ws3M;
                }
                case EnergyMeterLog.eEnergyMeterLogCol.Wp4: {
                    return this.Wp4;
                }
                case EnergyMeterLog.eEnergyMeterLogCol.Wp4M: {
                    return this.Wp4M;
                }
                case EnergyMeterLog.eEnergyMeterLogCol.Wq4: {
                    return this.Wq4;
                }
                case EnergyMeterLog.eEnergyMeterLogCol.Wq4M: {
                    return this.Wq4M;
                }
                case EnergyMeterLog.eEnergyMeterLogCol.Ws4: {
                    return this.Ws4;
                }
                case EnergyMeterLog.eEnergyMeterLogCol.Ws4M: {
                    return this.Ws4M;
                }
                default: {
                    throw new Exception(Helper.Fill("Unknown Tariff energy column {0}", colId));
                }
            }
        }

        /// <summary>
        /// The tree is shared from a cache keyed by record struct type, the CM15 series and the
        /// metabase, and it is not rebuilt per record.
        /// </summary>
        protected override StructTree GetRecTree(Metabase meta)
        {
            return StructTreeCache.Get(this.GetRecStructType(), eDevSeries.CM15, meta);
        }

        public override void ToVisualTableRow(DataRow dr, int rcType, Version fwVer, Metabase meta, 
            TEL.Common.eLangs lang, bool devMode, TEL.Common.eBuildTypes buildType, LogRecCache cache)
        {
            // The base class fills the common columns first; the loop below only writes
            // energy-meter columns over them.
            base.ToVisualTableRow(dr, rcType, fwVer, meta, lang, devMode, buildType, cache);
            try {
                // The whole loop is inside one try, so an exception in any column stops filling
                // all the columns after it.
                foreach (KeyValuePair<string, StructMember> column in cache.ColumnMembers) {
                    var node = column.Value as StructTreeNode;
                    // Columns whose node lacks DS or DP are not touched here and keep whatever the
                    // base call wrote.
                    if (node.iLastDS.HasValue == false) continue;
                    if (node.iLastDP.HasValue == false) continue;
                    // The node's last DS chooses the column kind and its last DP chooses the
                    // column id within that kind.
                    var colKind = (eColKind)node.iLastDS.Value;
                    var colId = (EnergyMeterLog.eEnergyMeterLogCol)node.iLastDP.Value;
                    if (colKind == eColKind.W) {
                        dr[column.Key] = this.GetW(colId);
                    } else if (colKind == eColKind.PQ) {
                        double val = this.GetPQ(colId);
                        // Divided by 1000 and rounded to the node's BaseNumScale decimals, 0 when
                        // unset; e.g. 12345.6 at scale 2 becomes 12.35.
                        dr[column.Key] = Math.Round(val / 1000, node.BaseNumScale ?? 0);
                    } else if (colKind == eColKind.S) {
                        double val = this.GetS(colId);
                        dr[column.Key] = Math.Round(val / 1000, node.BaseNumScale ?? 0);
                    } else if (colKind == eColKind.TariffEnergy) {
                        dr[column.Key] = this.GetTariffEnergy(colId);
                    } else if (colId == EnergyMeterLog.eEnergyMeterLogCol.CurTariff) {
                        dr[column.Key] = this.CurTariff;
                    } else {
                        // Any other combination of kind and id leaves the cell empty as DBNull.
                        dr[column.Key] = DBNull.Value;
                    }
                }
            } catch (Exception ex) {
                // Receives the row and devMode, for example for the exception a getter throws on
                // an id it does not know.
                this.HandleRowError(ex, dr, devMode);
            }
        }
    }
}
