/*
 * Holds one TCC library slot as stored in XML files: a slot Id, an integer type, a name, RC5
 * values keyed by DP with DS equal to the Id, and curve points (I, T). ToTCCLibrary converts it to
 * the matching TCCLibrary subclass: ANSI, IEC and TELI parameters come from the values, the
 * tabular curve from the points. FromTCCLibrary performs the reverse and computes UniqueKey.
 * UniqueKey is not serialized, so a deserialized or edited record needs ComputeUniqueKey before
 * its key is meaningful. SetId, SortValues and Clone keep the values' DS, their ordering and edit
 * copies consistent.
 */
using System;
using System.Xml.Serialization;
using OBDETO.Data.TCC;
using OBDETO.RC5.Enums;
using System.Collections.Generic;
using System.Linq;
using CYDENOR.Common;
using OBDETO.RC5.Enums.nonparsed;

namespace OBDETO.RC5.Settings
{
    /// <summary>
    /// class RC5TccLib
    ///     as used into xml files
    /// </summary>
    [Serializable]
    public sealed class RC5TccLib
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor; both lists stay null until set.
        /// </summary>
        public RC5TccLib() { }
        /// <summary>
        /// Called here only from FromTCCLibrary, before any value is added, so Id is already set
        /// when SetValue stamps it as DS.
        /// </summary>
        private RC5TccLib(int id, string name, tccTypes_LastVer type)
        {
            Id = id;
            Name = name;
            Type = type;
        }

        /// <summary>
        /// Id TCCLib record (3-14: 018 tccLibTCC1..12)
        /// </summary>
        [XmlAttribute("Id")]
        public int Id { get; set; }

        /// <summary>
        /// TCCLib tccType
        /// </summary>
        [XmlAttribute("Type")]
        public int iType { get; set; }

        /// <summary>
        /// TCCLib tccType
        /// </summary>
        [XmlIgnore]
        public tccTypes_LastVer Type { get { return (tccTypes_LastVer)iType; } set { iType = (int)value; } }

        /// <summary>
        /// TCCLib name (MMIName)
        /// </summary>
        [XmlAttribute("Name")]
        public string Name { get; set; }

        /// <summary>
        /// TCCLib values (DS=Id)
        /// </summary>
        [XmlArray("Values")]
        [XmlArrayItem("i")]
        public List<RC5Val> Values { get; set; }

        /// <summary>
        /// TCCLib points
        /// </summary>
        [XmlArray("Points")]
        [XmlArrayItem("p")]
        public List<RC5TccPoint> Points { get; set; }

        /// <summary>
        /// XmlSerializer calls ShouldSerializePoints to decide whether to write Points, so null and
        /// empty lists are both omitted; Values has no such method.
        /// </summary>
        public bool ShouldSerializePoints()
        {
            return Points != null && Points.Count > 0;
        }

        /// <summary>
        /// Matches on DP only and ignores DS; when several values share a DP, the first in list
        /// order wins. Returns null if the list is null or nothing matches.
        /// </summary>
        private RC5Val GetValue(CStngsLibTCC_valTypes dp)
        {
            if (Values != null)
            {
                return Values.Where(o => o.DP == (int)dp).FirstOrDefault();
            }
            return null;
        }

        /// <summary>
        /// A missing value gives null, which lets ToTCCLibrary substitute its defaults.
        /// </summary>
        internal int? GetIntValue(CStngsLibTCC_valTypes dp)
        {
            var val = GetValue(dp);
            if (val != null)
            {
                return val.AsInt;
            }
            return null;
        }

        internal float? GetFloatValue(CStngsLibTCC_valTypes dp)
        {
            var val = GetValue(dp);
            if (val != null)
            {
                return val.AsFloat;
            }
            return null;
        }

        /// <summary>
        /// Appends without replacing, so setting the same DP twice leaves two entries and GetValue
        /// returns the earlier one.
        /// </summary>
        private void SetValue(RC5Val val)
        {
            if (Values == null)
                Values = new List<RC5Val>();

            Values.Add(val);
        }

        /// <summary>
        /// Integers are stored as VT_I4, with DS the current Id and DP the parameter.
        /// </summary>
        private void SetValue(int val, CStngsLibTCC_valTypes dp)
        {
            var rc5Val = RC5Val.CreateFromUIVal(val, (int)eVARENUM.VT_I4, 0, null, Id, (int)dp);
            SetValue(rc5Val);
        }

        /// <summary>
        /// Floating parameters are stored as VT_R4 under the same DS/DP rule.
        /// </summary>
        private void SetValue(double val, CStngsLibTCC_valTypes dp)
        {
            var rc5Val = RC5Val.CreateFromUIVal(val, (int)eVARENUM.VT_R4, 0, null, Id, (int)dp);
            SetValue(rc5Val);
        }

        /// <summary>
        /// Rewrites DS on every value so the DS-equals-Id rule still holds after a move; ids above
        /// 65535 are truncated by the ushort cast. UniqueKey is left unchanged.
        /// </summary>
        internal void SetId(int id)
        {
            if (Id == id)
                return;

            Id = id;
            if (Values != null)
            {
                foreach (var val in Values)
                    val.DS = (ushort)id;
            }
        }

        /// <summary>
        /// removes the prefix from the MMIName
        /// </summary>
        internal string GetCleanName()
        {
            // Strips the type's MMI-name prefix from both the start and the end of Name, then
            // trims. With no prefix or no name, Name comes back unchanged.
            var tccType = GetTCCType();
            string prefix = TCCLibrary.GetMMINamePrefix(tccType);
            if (!Helper.IsEmpty(prefix) && !Helper.IsEmpty(Name))
            {
                var clean = Helper.RemovePrefixI(Name, prefix);
                clean = Helper.RemoveSuffixI(clean, prefix).Trim();
                return clean;
            }
            return Name;
        }

        /// <summary>
        /// translates the TCC type to the one used for TCCLibrary
        /// </summary>
        internal eTCCTypes GetTCCType()
        {
            // Types A to D map to their library types. Any other value, including numbers outside
            // the enum, falls back to eUserDefinedAB.
            switch (Type)
            {
                case tccTypes_LastVer.eTCCLibA:
                    return eTCCTypes.eDfltANSI;
                case tccTypes_LastVer.eTCCLibB:
                    return eTCCTypes.eDfltIEC;
                case tccTypes_LastVer.eTCCLibC:
                    return eTCCTypes.eCYDENORIntermountainTCC;
                case tccTypes_LastVer.eTCCLibD:
                    return eTCCTypes.eCYDENORIntermountainTCCCustom;
            }
            return eTCCTypes.eUserDefinedAB;
        }

        public TCCLibrary ToTCCLibrary()
        {
            // Missing ANSI and IEC parameters become -1, while missing TELI parameters get fixed
            // defaults (e.g. 3 sections, Tmax 10, Imax 300). Ias1 is set to 1 and is neither read
            // from nor written to the values. Types other than A to D throw, naming both the enum
            // and the raw number.
            switch (Type)
            {
                case tccTypes_LastVer.eTCCLibA:
                    {
                        var A = GetFloatValue(CStngsLibTCC_valTypes.A);
                        var B = GetFloatValue(CStngsLibTCC_valTypes.B);
                        var D = GetFloatValue(CStngsLibTCC_valTypes.D);
                        var n = GetFloatValue(CStngsLibTCC_valTypes.N);
                        string cleanName = GetCleanName();
                        return new TCCLibraryANSI(cleanName, null, null, (A ?? -1), (B ?? -1), (D ?? -1), (n ?? -1));
                    }
                case tccTypes_LastVer.eTCCLibB:
                    {
                        var A = GetFloatValue(CStngsLibTCC_valTypes.A_IEC);
                        var n = GetFloatValue(CStngsLibTCC_valTypes.N_IEC);
                        string cleanName = GetCleanName();
                        return new TCCLibraryIEC(cleanName, null, null, (A ?? -1), (n ?? -1));
                    }
                case tccTypes_LastVer.eTCCLibC:
                    {
                        var lib = new TCCLibraryTELI(GetCleanName());
                        lib.NumberOfSections = GetIntValue(CStngsLibTCC_valTypes.Number_of_Section) ?? 3;
                        lib.Ip = GetFloatValue(CStngsLibTCC_valTypes.Ip) ?? 2;
                        lib.Tmax = GetFloatValue(CStngsLibTCC_valTypes.Tmax) ?? 10;
                        lib.I1 = GetFloatValue(CStngsLibTCC_valTypes.I1) ?? 50;
                        lib.T1 = GetFloatValue(CStngsLibTCC_valTypes.T1) ?? 3;
                        lib.I2 = GetFloatValue(CStngsLibTCC_valTypes.I2) ?? 100;
                        lib.T2 = GetFloatValue(CStngsLibTCC_valTypes.T2) ?? 0.25;
                        lib.Imax = GetFloatValue(CStngsLibTCC_valTypes.Imax) ?? 300;
                        lib.Tmin = GetFloatValue(CStngsLibTCC_valTypes.T_min_index) ?? 0.05;
                        lib.Ias1 = 1;
                        lib.Ias2 = GetFloatValue(CStngsLibTCC_valTypes.Ias2) ?? 1;
                        lib.Ias3 = GetFloatValue(CStngsLibTCC_valTypes.Ias3) ?? 1;
                        return lib;
                    }
                case tccTypes_LastVer.eTCCLibD:
                    var lib2 = new TCCLibraryTabular(GetCleanName())
                    { Points = Points == null ? new List<TCCPoint>() : Points.Select(o => new TCCPoint((double)o.I, (double)o.T)).ToList() };
                    return lib2;
            }
            throw new Exception(Helper.Fill("Unsupported tccTypes:{0} ({1})", Type, iType));
        }

        /// <summary>
        /// Slot index 0 maps to Id 3, so index 11 gives 14, matching the documented 3-14 range.
        /// </summary>
        internal static int GetIdByIndex(int index)
        {
            var id = index + 3;
            return id;
        }

        /// <summary>
        /// Throws ArgumentNullException on null and a plain Exception for library types other than
        /// the four handled. ANSI, IEC and TELI records take MMIName, while the tabular one takes
        /// Name. The given id becomes the DS of each stored value. UniqueKey is computed last, once
        /// all values and points exist.
        /// </summary>
        public static RC5TccLib FromTCCLibrary(TCCLibrary lib, int id)
        {
            if (lib == null)
            {
                throw new ArgumentNullException("lib");
            }

            RC5TccLib rLib = null;
            if (lib is TCCLibraryANSI)
            {
                var l = (TCCLibraryANSI)lib;
                rLib = new RC5TccLib(id, lib.MMIName, tccTypes_LastVer.eTCCLibA);
                rLib.SetValue(l.A, CStngsLibTCC_valTypes.A);
                rLib.SetValue(l.B, CStngsLibTCC_valTypes.B);
                rLib.SetValue(l.D, CStngsLibTCC_valTypes.D);
                rLib.SetValue(l.n, CStngsLibTCC_valTypes.N);
            }
            else if (lib is TCCLibraryIEC)
            {
                var l = (TCCLibraryIEC)lib;
                rLib = new RC5TccLib(id, lib.MMIName, tccTypes_LastVer.eTCCLibB);
                rLib.SetValue(l.A, CStngsLibTCC_valTypes.A_IEC);
                rLib.SetValue(l.n, CStngsLibTCC_valTypes.N_IEC);
            }
            else if (lib is TCCLibraryTELI)
            {
                var l = (TCCLibraryTELI)lib;
                rLib = new RC5TccLib(id, lib.MMIName, tccTypes_LastVer.eTCCLibC);
                rLib.SetValue(l.NumberOfSections, CStngsLibTCC_valTypes.Number_of_Section);
                rLib.SetValue(l.Ip, CStngsLibTCC_valTypes.Ip);
                rLib.SetValue(l.Tmax, CStngsLibTCC_valTypes.Tmax);
                rLib.SetValue(l.I1, CStngsLibTCC_valTypes.I1);
                rLib.SetValue(l.T1, CStngsLibTCC_valTypes.T1);
                rLib.SetValue(l.I2, CStngsLibTCC_valTypes.I2);
                rLib.SetValue(l.T2, CStngsLibTCC_valTypes.T2);
                rLib.SetValue(l.Imax, CStngsLibTCC_valTypes.Imax);
                rLib.SetValue(l.Tmin, CStngsLibTCC_valTypes.T_min_index);
                rLib.SetValue(l.Ias2, CStngsLibTCC_valTypes.Ias2);
                rLib.SetValue(l.Ias3, CStngsLibTCC_valTypes.Ias3);
            }
            else if (lib is TCCLibraryTabular)
            {
                var l = (TCCLibraryTabular)lib;
                rLib = new RC5TccLib(id, lib.Name, tccTypes_LastVer.eTCCLibD);
                rLib.Points = l.Points == null ? new List<RC5TccPoint>() :
                              l.Points.Select(o => new RC5TccPoint(o.I, o.T)).ToList();
            }
            else
            {
                throw new Exception(Helper.Fill("Unsupported TCCLibrary:{0}", lib.GetType().Name));
            }
            rLib.ComputeUniqueKey();
            return rLib;
        }

        /// <summary>
        /// to compare two TCCLibs
        /// </summary>
        internal string ParamsToString(bool withType)
        {
            // Round-trips through ToTCCLibrary, so missing values are compared as their defaults,
            // names are cleaned, and unsupported types throw.
            var lib = ToTCCLibrary();
            return lib.ParamsToString(withType);
        }

        internal void ComputeUniqueKey()
        {
            // The key covers the parameters including type, so it goes stale after Values, Points
            // or Type change. SetId and SortValues do not recompute it.
            UniqueKey = ParamsToString(true).Replace(Environment.NewLine, "\r\n").MD5Hash(); // as TCCLibrary.UniqueKey: CRLF text under Mono too
        }

        [XmlIgnore]
        public string UniqueKey { get; private set; }

        /// <summary>
        /// Some actions in UI require a sorting of both lists
        /// </summary>
        public void SortValues()
        {
            // Both lists are replaced with new sorted lists, so references taken earlier keep the
            // old order. Values sort by DS then DP, and points by I.
            if (Values != null)
            {
                Values = Values.OrderBy(o => o.DS).ThenBy(o => o.DP).ToList();
            }

            if (Points != null)
            {
                Points = Points.OrderBy(o => o.I).ToList();
            }
        }

        /// <summary>
        /// Some actions in UI edits are canceled.
        ///     (Copy values to preset the original ones.)
        /// </summary>
        public RC5TccLib Clone()
        {
            // MemberwiseClone copies Id, iType, Name and UniqueKey. The lists are then copied
            // element by element, so edits to the clone's entries don't reach the original. Null
            // Values becomes an empty list, while null Points stays null.
            var clone = (RC5TccLib)this.MemberwiseClone();
            if (Values != null)
            {
                clone.Values = Values.Select(o => o.Clone()).ToList();
            }
            else
            {
                clone.Values = new List<RC5Val>();
            }

            if (Points != null)
            {
                clone.Points = Points.Select(o => o.Clone()).ToList();
            }

            return clone;
        }
    }
}
