/*
 * Holds the settings for one protection group, identified by GroupNo, serialized under the root
 * tag and matched to nodes through a path filter built from the group number. Alongside the
 * inherited values it keeps point/time tables for tabulated curves, one per DS and DP pair. Static
 * helpers recognise which data points carry a curve type or a curve library. They also translate
 * firmware curve codes into broader curve families and back. The ANSI and IEC families need a
 * library key from GetTCCLibraryKey to pick the exact firmware curve.
 */
namespace OBDETO.CM18.Settings
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;

    using CYDENOR.Common;
    using MellaVan.Data.DAL;
    using MellaVan.Data;
    using MellaVan.Data.Dto;
    using OBDETO.Data;
    using OBDETO.Data.TCC;

    /// <summary>
    /// Trip group settings, that contains all visible state of trip group: avail library, current TCC types, visible setpoints(?)
    ///  Use only for settings at whole group, not for settings of separate setpoint
    /// </summary>
    [Serializable]
    [XmlRoot(ROOT_TAG)]
    public sealed class CM18ProtGroupSettings : CM18BaseSettings
    {
        #region const

        public const string ROOT_TAG = "CM18ProtGroupSettings";

        /// <summary>
        /// Combined with the group number by GetPATHMARKER. For example, group 2 gives
        /// ".Prot.Group2".
        /// </summary>
        internal const string PATHMARKER = ".Prot.Group";

        #endregion const

        /// <summary>
        /// For XmlSerializer
        /// </summary>
        public CM18ProtGroupSettings() { }

        public CM18ProtGroupSettings(int groupNo)
        {
            GroupNo = groupNo;
            // TCCs stays null until SetTabulatedTCCPoints first needs it.
            Values = new List<CM18Val>();
        }

        public override eWellknownObjects Wko
        {
            // Every group reports the same well-known object, whatever its number.
            get { return eWellknownObjects.wkoGroupParent; }
        }

        public static string GetPATHMARKER(int groupNo)
        {
            return PATHMARKER + groupNo.ToString();
        }

        public override string NodeFilter
        {
            get { return GetPATHMARKER(this.GroupNo); }
        }

        #region XML Serialized fields

        [XmlAttribute("GroupNo")]
        public int GroupNo { get; set; }

        [XmlArray("TCCs"), XmlArrayItem("i")]
        public List<CM18Tcc> TCCs { get; set; }

        #endregion XML Serialized fields

        /// <summary>
        /// XmlSerializer calls this by naming convention, so a null or empty TCCs list writes no
        /// TCCs element.
        /// </summary>
        public bool ShouldSerializeTCCs()
        {
            return TCCs != null && TCCs.Count > 0;
        }

        public override bool IsEmpty
        {
            get
            {
                // A group counts as empty only when the base settings are empty and it holds no
                // curve tables.
                return base.IsEmpty && (TCCs == null || TCCs.Count == 0);
            }
        }

        #region Tabulated libraries
        /// <summary>
        /// Used algorithm:
        ///  ds=='xyz'+'OC1+', 'OC1-',
        ///  ds=='xyz'+'OC2+', 'OC2-',
        ///  ds=='xyz'+'EF1+', 'EF1-',
        ///  ds=='xyz'+'EF2+', 'EF2-',
        ///  ds=='xyz'+'SEF+', 'SEF-',
        /// </summary>
        internal static bool DSIn_OC1_OC2_EF1_EF2_SEF(string ds)
        {
            if (Helper.IsEmpty(ds))
            {
                // The check runs before EndsWith is called on ds. A suffix must include the dot,
                // so "X.OC1+" matches but "OC1+" alone does not.
                return false;
            }
            return
                ds.EndsWith(".OC1+") || ds.EndsWith(".OC1-") ||
                ds.EndsWith(".OC2+") || ds.EndsWith(".OC2-") ||
                ds.EndsWith(".EF1+") || ds.EndsWith(".EF1-") ||
                ds.EndsWith(".EF2+") || ds.EndsWith(".EF2-") ||
                ds.EndsWith(".SEF+") || ds.EndsWith(".SEF-");
        }

        public static bool DPIsTCCType(string dp)
        {
            return dp == "TCCType";
        }

        internal CM18Val GetTCCType(string path, string ds)
        {
            // Only the overcurrent, earth-fault and sensitive earth-fault stages listed above have
            // a curve type. Every other ds gets null.
            if (DSIn_OC1_OC2_EF1_EF2_SEF(ds))
            {
                return GetVal(path, "TCCType", ds, "TCCType", false);
            }
            else
            {
                return null;
            }
        }

        public static bool DPIsTCCLibrary(string dp)
        {
            return dp == eVirtualElemVals.VirtLibrary.ToString() || dp == eVirtualElemVals.VirtLibrary2.ToString();
        }

        internal static string GetTCCLibraryDP(string path)
        {
            // Paths containing ".Side2." use the second library point. A null path is treated as
            // empty and gets the first.
            return (path ?? "").Contains(".Side2.") ? eVirtualElemVals.VirtLibrary2.ToString() : eVirtualElemVals.VirtLibrary.ToString();
        }

        /// <summary>
        /// Returns point<=>time plot for tabulated TCC types
        /// </summary>
        internal TCCPoint[] GetTabulatedTCCPoints(string ds, string dp)
        {
            // Takes the first table matching both DS and DP, and returns null when no tables exist
            // or none match.
            var tcc = TCCs == null ? null : TCCs.FirstOrDefault(o => o.DS == ds && o.DP == dp);
            return tcc == null ? null : tcc.Points.Select(o => new TCCPoint(o.I, o.T)).ToArray();
        }

        /// <summary>
        /// Sets/clears point<=>time plot for tabulated TCC types
        /// </summary>
        internal void SetTabulatedTCCPoints(IEnumerable<TCCPoint> points, string ds, string dp)
        {
            // A null list is created on first use, so every call leaves TCCs non-null.
            if(this.TCCs == null)
            {
                this.TCCs = new List<CM18Tcc>();
            }
            var tcc = TCCs.FirstOrDefault(o => o.DS == ds && o.DP == dp);
            // Null points become an empty list. The entry is then kept with no points, not
            // removed.
            List<CM18TccPoint> pointsList = (points ?? new TCCPoint[0]).Select(o => new CM18TccPoint(o.I, o.T)).ToList();
            if(tcc == null)
            {
                tcc = new CM18Tcc(ds, dp, pointsList);
                this.TCCs.Add(tcc);
            }
            else
            {
                // An existing entry has its points replaced, so this method never adds a second
                // table for the same DS and DP.
                tcc.Points = pointsList;
            }
        }

        /// <summary>
        /// Converts TCC type from firmware to standart constants
        /// </summary>
        public static eTCCTypes ConvertTCCTypeFromFw(int fwTCCType, string ds)
        {
            // Several firmware curves collapse into one family here, so ANSI_MI, ANSI_VI and
            // ANSI_EI all become ANSI. Going back the other way needs the library
            // key to recover which curve it was. The ds argument is not read.
            switch ((eCM18TCCType)fwTCCType)
            {
                case eCM18TCCType.ANSI_MI:
                case eCM18TCCType.ANSI_VI:
                case eCM18TCCType.ANSI_EI:
                    return eTCCTypes.ANSI;
                case eCM18TCCType.IEC_I:
                case eCM18TCCType.IEC_VI:
                case eCM18TCCType.IEC_EI:
                    return eTCCTypes.IEC;
                case eCM18TCCType.TD:
                    return eTCCTypes.NA;
                case eCM18TCCType.CYDENOR_I:
                    return eTCCTypes.TELI;
                case eCM18TCCType.UD:
                    return eTCCTypes.Tabular;
                // Any code not listed, including 0, maps to Undefined.
                default:
                    return eTCCTypes.Undefined;
            }
        }

        /// <summary>
        /// Converts standart TCC type to firmware constants
        /// </summary>
        public static int ConvertTCCTypeToFw(eTCCTypes type, string ds, string libKey = null)
        {
            // The ds argument is not read. Example: Tabular gives UD's code, which
            // ConvertTCCTypeFromFw maps back to Tabular.
            switch (type)
            {
                case eTCCTypes.NA:
                    return (int)eCM18TCCType.TD;
                case eTCCTypes.TELI:
                    return (int)eCM18TCCType.CYDENOR_I;
                case eTCCTypes.Tabular:
                    return (int)eCM18TCCType.UD;
                case eTCCTypes.ANSI:
                case eTCCTypes.IEC:
                    if (Helper.IsEmpty(libKey))
                    {
                        // A family with no key cannot name a concrete curve, so it returns 0.
                        return 0;
                    }
                    // The library key picks the concrete firmware curve, and these strings must
                    // match those returned by GetTCCLibraryKey. An empty or unknown key gives 0,
                    // the same code used for TELTD and Undefined.
                    switch (libKey)
                    {
                        case "b8ffbd4edacf30e081705058b5861593":
                            return (int)eCM18TCCType.ANSI_MI;
                        case "cc3c91022a0d1bd77e12ad6e4c96f364":
                            return (int)eCM18TCCType.ANSI_VI;
                        case "49531193434c7210e20631a628513c07":
                            return (int)eCM18TCCType.ANSI_EI;
                        case "58b6d6ef032b3711cb1a6ee67aa17cef":
                            return (int)eCM18TCCType.IEC_I;
                        case "600f3b8e9ed6f253e9ac97c196937a80":
                            return (int)eCM18TCCType.IEC_VI;
                        case "21ceda4702edcad93a506dcce9097738":
                            return (int)eCM18TCCType.IEC_EI;
                        default:
                            return 0;
                    }
                case eTCCTypes.TELTD:
                    return 0;
                case eTCCTypes.Undefined:
                default:
                    return 0;
            }
        }
        #endregion

        #region TCC lib hash
        /// <summary>
        /// Inverse of the key switch in ConvertTCCTypeToFw. Codes other than the six ANSI and IEC
        /// curves give null, which ConvertTCCTypeToFw then turns into 0.
        /// </summary>
        public static string GetTCCLibraryKey(eCM18TCCType type)
        {
            switch (type)
            {
                case eCM18TCCType.ANSI_MI:
                    return "b8ffbd4edacf30e081705058b5861593";
                case eCM18TCCType.ANSI_VI:
                    return "cc3c91022a0d1bd77e12ad6e4c96f364";
                case eCM18TCCType.ANSI_EI:
                    return "49531193434c7210e20631a628513c07";
                case eCM18TCCType.IEC_I:
                    return "58b6d6ef032b3711cb1a6ee67aa17cef";
                case eCM18TCCType.IEC_VI:
                    return "600f3b8e9ed6f253e9ac97c196937a80";
                case eCM18TCCType.IEC_EI:
                    return "21ceda4702edcad93a506dcce9097738";
                default:
                    return null;
            }
        }
        #endregion TCC lib hash

        #region ICloneable Members

        public CM18ProtGroupSettings Clone()
        {
            // The shallow copy is followed by fresh copies of Values and of each curve table, so
            // the clone can be edited without touching the original. A null TCCs list becomes an
            // empty one in the copy.
            CM18ProtGroupSettings s = (CM18ProtGroupSettings)MemberwiseClone();
            s.Values = CloneValues();
            s.TCCs = TCCs != null ? TCCs.Select(o => o.Clone()).ToList() : new List<CM18Tcc>();
            return s;
        }

        protected override CM18BaseSettings CloneInternal()
        {
            // Lets base-class cloning return this derived type.
            return Clone();
        }

        #endregion ICloneable Members
    }
}
