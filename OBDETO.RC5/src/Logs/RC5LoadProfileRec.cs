using System;
using System.Data;
using System.Linq;
using System.Xml.Serialization;
using CYDENOR.Common;
using OBDETO.Data;
using MellaVan.Data;
using MellaVan.Data.Dto;

namespace OBDETO.RC5.Logs
{
    /// <summary>
    /// One load profile record: the measured values of one interval (DP numbers of
    /// CLogLdProfRecordEx_valTypes), stored as "DS.DP=value" fields like the fault profile.
    /// </summary>
    [Serializable]
    public class RC5LoadProfileRec : RC5BaseLogRec
    {
        [XmlArray("Vals"), XmlArrayItem("i")]
        public RC5Val[] Vals { get; set; }

        protected override bool EnumColumnsAsInt { get { return true; } }

        protected override eSysStructs GetRecStructType()
        {
            return eSysStructs.LoadProfileRec;
        }

        protected override StructTree GetRecTree(Metabase meta)
        {
            return StructTreeCache.Get(GetRecStructType(), eDevSeries.RC5, meta);
        }

        public override void ToVisualTableRow(DataRow dr, int rcType, Version fwVer, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType, LogRecCache cache)
        {
            base.ToVisualTableRow(dr, rcType, fwVer, meta, lang, devMode, buildType, cache);
            try
            {
                ValsToRow(Vals, dr, meta, lang, cache);
            }
            catch (Exception ex)
            {
                HandleRowError(ex, dr, devMode);
            }
        }

        /// <summary>
        /// Each column whose member has a DS and DP gets the value with that DS/DP: enums as their
        /// integer, others formatted by the member's editor without units.
        /// </summary>
        internal static void ValsToRow(RC5Val[] vals, DataRow dr, Metabase meta, eLangs lang, LogRecCache cache)
        {
            if (vals == null)
                return;
            foreach (var kv in cache.ColumnMembers)
            {
                var colMem = kv.Value as StructTreeNode;
                if (colMem == null || colMem.iLastDS == null || colMem.iLastDP == null)
                    continue;
                var val = vals.FirstOrDefault(o => o.DS == colMem.iLastDS.Value && o.DP == colMem.iLastDP.Value);
                if (val == null)
                    continue;
                if (colMem.EnumType != null)
                    dr[kv.Key] = val.AsInt;
                else
                    dr[kv.Key] = RCValToStringM(val, lang, meta, colMem, false);
            }
        }

        protected override bool FromStorage(string[] parts, int startIdx)
        {
            if (parts.Length > startIdx)
            {
                Vals = RCValArrayFromStorage(parts, startIdx);
                return true;
            }
            return false;
        }

        public override string ToStorage(string providerVer)
        {
            return ToStorage(providerVer, Vals ?? new RC5Val[0]);
        }
    }
}
