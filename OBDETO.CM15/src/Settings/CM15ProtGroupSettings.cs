using System;
using System.Collections.Generic;
using System.Linq;
using CYDENOR.Common;
using System.Xml.Serialization;
using OBDETO.CM15.Structs;
using MellaVan.Data;
using OBDETO.Data.UDDG;
using OBDETO.CM15.Structs.Settings.Prot;
using OBDETO.Data.TCC;

namespace OBDETO.CM15.Settings
{
    /// <summary>
    /// Protection group settings.
    /// </summary>
    [Serializable, XmlRoot(ROOT_TAG)]
    public sealed class CM15ProtGroupSettings : CM15BaseSettings
    {
        /// <summary>The XML root node name.</summary>
        public const string ROOT_TAG = "CM15ProtGroupSettings";
        /// <summary>The path which is included in dp names, followed by the protection group number.</summary>
        internal const string PATHMARKER = ".Prot.Group";
        /// <summary>Initializes a new instance of the <see cref="CM15ProtGroupSettings"/> class.</summary>
        public CM15ProtGroupSettings() { }
        /// <summary>Initializes a new instance of the <see cref="CM15ProtGroupSettings"/> class.</summary>
        /// <param name="groupNo">The protection group number.</param>
        public CM15ProtGroupSettings(int groupNo)
        {
            // The group number becomes part of the node filter, e.g. group 2 gives ".Prot.Group2".
            this.GroupNo = groupNo;
            this.Values = new List<CM15Val>();
        }

        public override eWellknownObjects Wko { get { return eWellknownObjects.ProtectionGroup; } }
        /// <summary>Gets the path filter.</summary>
        /// <param name="groupNo">The group number.</param>
        /// <returns></returns>
        public static string GetPATHMARKER(int groupNo) { return CM15ProtGroupSettings.PATHMARKER + groupNo.ToString(); }
        /// <summary>Gets the XML node filter, that is part of DP path, so XmlSerializer will not serialize all object, but only part with specified path.</summary>
        public override string NodeFilter { get { return GetPATHMARKER(this.GroupNo); } }

        /// <summary>
        /// Only the parameterized constructor creates Values; the parameterless one relies on
        /// deserialization or the base class to fill it.
        /// </summary>
        [XmlAttribute("GroupNo")]
        public int GroupNo { get; set; }
        /// <summary>Gets or sets user defined TCC points. Instead of TccType.</summary>
        [XmlArray("TCCs"), XmlArrayItem("i")]
        public List<CM15Tcc> TCCs { get; set; }
        /// <summary>
        /// XmlSerializer convention: an empty or null TCC list is left out of the XML entirely.
        /// </summary>
        public bool ShouldSerializeTCCs()
        {
            return (this.TCCs != null) && (this.TCCs.Count > 0);
        }

        [XmlIgnore]
        public override bool IsEmpty { get { return base.IsEmpty && ((this.TCCs == null) || (this.TCCs.Count == 0)); } }

        /// <summary>Returns true if given data set is for SEF</summary>
        /// <param name="ds">The ds.</param>
        /// <returns>True if 'ds' is for SEF protection, else false.</returns>
        public static bool IsSEF(int ds) { return ds == 110; }
        /// <summary>
        /// Returns true if given data set is for OC1,OC2,EF1,EF2
        /// </summary>
        /// <param name="ds">The ds.</param>
        /// <returns>True if 'ds' is for OC1,OC2,EF1,EF2, else false.</returns>
        internal static bool DSIn_OC1_OC2_EF1_EF2_SEF(int ds)
        {
            // Data sets 101, 102, 104 and 105 are OC1, OC2, EF1 and EF2; 110 is SEF.
            return Helper.In(ds, 101, 102, 104, 105) || IsSEF(ds);
        }
        /// <summary>Determines whether the specified dp has to handle TCCType.</summary>
        /// <param name="dp">The dp.</param>
        /// <returns>
        ///   <c>true</c> if it is TCCType; otherwise, <c>false</c>.
        /// </returns>
        public static bool DPIsTCCType(int dp)
        {
            // DPs 1 and 8 are side-1 TCC types, and 129 and 136 are the same points offset by 128
            // for side 2.
            return Helper.In(dp, 1, 129, 8, 136);
        }
        /// <summary>Gets the TCC type settings value. Null if not found.</summary>
        /// <param name="path">The path.</param>
        /// <param name="ds">The ds.</param>
        /// <returns>TCC type value</returns>
        internal CM15Val GetTCCType(string path, int ds)
        {
            if(DSIn_OC1_OC2_EF1_EF2_SEF(ds))
            {
                int dp = 1;
                if(IsSEF(ds)) { dp = 8; }
                // Side 2 points sit 128 above side 1, so SEF side 2 reads DP 136 and OC side 2
                // reads DP 129.
                if((path ?? "").Contains(".Side2.")) { dp += 128; } // side2
                return this.GetVal(path, "TCCType", ds, dp);
            }
            return null;
        }
        /// <summary>Determines whether the specified dp has to handle TCC library.</summary>
        /// <param name="dp">The dp.</param>
        /// <returns>
        ///   <c>true</c> if it is TCC library data point; otherwise, <c>false</c>.
        /// </returns>
        public static bool DPIsTCCLibrary(int dp)
        {
            return Helper.In(dp, 60001, 60201);
        }
        /// <summary>Gets the library data point number depending on path. Default is side1 (60001), side2 is 60201</summary>
        /// <param name="path">The path.</param>
        /// <returns>data point number</returns>
        internal static int GetTCCLibraryDP(string path)
        {
            // A null path counts as side 1.
            if(!(path ?? "").Contains(".Side2.")) { return 60001; }
            else { return 60201; }
        }
        /// <summary>Gets the CM15 native tabulated TCC points which is then converted to TCC</summary>
        /// <param name="ds">The data set.</param>
        /// <param name="dp">The data point.</param>
        /// <returns>Array of translated points.</returns>
        internal TCCPoint[] GetTabulatedTCCPoints(int ds, int dp)
        {
            CM15Tcc o;
            if(this.TCCs != null)
            {
                // Points are keyed by data set and data point pair; only the first match is used.
                o = this.TCCs.FirstOrDefault(x => x.DS == ds && x.DP == dp);
                if(o != null)
                {
                    // Returns a new array of converted points, so callers cannot change the stored
                    // list through it.
                    return o.Points.Select(x => new TCCPoint(x.I, x.T)).ToArray();
                }
            }
            // Null, not an empty array, means no tabulated curve is stored for this pair.
            return null;
        }
        /// <summary>Sets the CM15 native tabulated TCC points.</summary>
        /// <param name="points">The points.</param>
        /// <param name="ds">The data set.</param>
        /// <param name="dp">The data point.</param>
        internal void SetTabulatedTCCPoints(IEnumerable<TCCPoint> points, int ds, int dp)
        {
            if(this.TCCs == null) { this.TCCs = new List<CM15Tcc>(); }
            CM15Tcc o = this.TCCs.FirstOrDefault(x => x.DS == ds && x.DP == dp);
            // Null input stores an empty point list rather than removing the entry, so the pair
            // stays present.
            var pl = (points ?? new TCCPoint[0]).Select(x => new CM15TccPoint(x.I, x.T)).ToList();
            // An existing entry for the pair has its points replaced, so no duplicate pairs are
            // added.
            if(o == null) { o = new CM15Tcc(ds, dp, pl); this.TCCs.Add(o); }
            else { o.Points = pl; }

        }
        /// <summary>Converts the TCC type got from FW into GUI presentation of TCC type.</summary>
        /// <param name="fwTCCType">Type of the fw TCC.</param>
        /// <param name="ds">The protection id.</param>
        /// <returns></returns>
        public static eTCCTypes ConvertTCCTypeFromFw(int fwTCCType, int ds)
        {
            if(IsSEF(ds))
            {
                // SEF uses its own small code space 0 to 2, separate from the eCM15TCCType
                // numbering used by other protections.
                switch(fwTCCType)
                {
                    case 0: return eTCCTypes.EMM;
                    case 1: return eTCCTypes.ASEF;
                    case 2: return eTCCTypes.CBEMM;
                    // Unknown codes map to -1 instead of throwing, so callers must handle an
                    // out-of-range enum.
                    default: return (eTCCTypes)(-1);
                }
            }
            else
            {
                switch((eCM15TCCType)fwTCCType)
                {
                    // Several firmware curves collapse into one GUI family; the specific curve is
                    // recovered through GetTCCLibraryKey.
                    case eCM15TCCType.ABB_CO_8: case eCM15TCCType.ABB_CO_9: case eCM15TCCType.ABB_CO_11: return eTCCTypes.ANSI;
                    case eCM15TCCType.GE_I_2T: case eCM15TCCType.GE_I_4T: case eCM15TCCType.GE_T_6: return eTCCTypes.IEC;
                    case eCM15TCCType.IEC_NI: return eTCCTypes.EMM;
                    case eCM15TCCType.USER_DEF: return eTCCTypes.CM15;
                    case eCM15TCCType.S_OC: return eTCCTypes.ASEF;
                    default: return (eTCCTypes)(-1);
                }
            }
        }
        /// <summary>Gets the library key in CM15's MetaData for given curve type</summary>
        /// <param name="type">Type of the curve.</param>
        /// <returns>Key or null if 'type' is not supported.</returns>
        public static string GetTCCLibraryKey(eCM15TCCType type)
        {
            // Keys must match those in ConvertTCCTypeToFw; changing one side alone breaks the
            // round trip.
            switch(type)
            {
                case eCM15TCCType.ABB_CO_8: return "b8ffbd4edacf30e081705058b5861593"; 
                case eCM15TCCType.ABB_CO_9: return "cc3c91022a0d1bd77e12ad6e4c96f364";
                case eCM15TCCType.ABB_CO_11: return "49531193434c7210e20631a628513c07";
                case eCM15TCCType.GE_I_2T: return "58b6d6ef032b3711cb1a6ee67aa17cef";
                case eCM15TCCType.GE_I_4T: return "600f3b8e9ed6f253e9ac97c196937a80";
                case eCM15TCCType.GE_T_6: return "21ceda4702edcad93a506dcce9097738";
                default: return null;
            }
        }
        /// <summary>Converts the TCC type given from GUI into FW presentation of TCC type.</summary>
        /// <param name="type">Type of the GUI TCC.</param>
        /// <param name="ds">The protection id.</param>
        /// <param name="libKey">The curve library key.</param>
        /// <returns></returns>
        public static int ConvertTCCTypeToFw(eTCCTypes type, int ds, string libKey = null)
        {
            switch(type)
            {
                case eTCCTypes.EMM: if(IsSEF(ds)) { return 0; } else { return (int)eCM15TCCType.IEC_NI; }
                case eTCCTypes.ASEF: if(IsSEF(ds)) { return 1; } else { return (int)eCM15TCCType.S_OC; }
                // Outside SEF, CBEMM encodes as raw 0, not a named curve.
                case eTCCTypes.CBEMM: if(IsSEF(ds)) { return 2; } else { return 0; }
                case eTCCTypes.CM15: return (int)eCM15TCCType.USER_DEF;
                case eTCCTypes.IEC:
                case eTCCTypes.ANSI:
                    // IEC and ANSI need the library key to pick the exact curve; an empty or
                    // unrecognised key falls through to IEC_NI.
                    if(!Helper.IsEmpty(libKey))
                    {
                        switch(libKey)
                        {
                            case "49531193434c7210e20631a628513c07": return (int)eCM15TCCType.ABB_CO_11;
                            case "b8ffbd4edacf30e081705058b5861593": return (int)eCM15TCCType.ABB_CO_8;
                            case "cc3c91022a0d1bd77e12ad6e4c96f364": return (int)eCM15TCCType.ABB_CO_9;
                            case "21ceda4702edcad93a506dcce9097738": return (int)eCM15TCCType.GE_T_6;
                            case "58b6d6ef032b3711cb1a6ee67aa17cef": return (int)eCM15TCCType.GE_I_2T;
                            case "600f3b8e9ed6f253e9ac97c196937a80": return (int)eCM15TCCType.GE_I_4T;
                        }

                    }
                    return (int)eCM15TCCType.IEC_NI;
                default: return (int)eCM15TCCType.IEC_NI;
            }
        }
        /// <summary>
        /// Creates copy of this instance.
        /// </summary>
        /// <returns>Copy of this instance.</returns>
        public CM15ProtGroupSettings Clone()
        {
            CM15ProtGroupSettings dest = (CM15ProtGroupSettings)this.MemberwiseClone();
            dest.Values = this.CloneValues();
            // The TCC list is deep-copied point by point via CM15Tcc.Clone; a null list becomes an
            // empty one in the copy.
            if(this.TCCs != null) { dest.TCCs = this.TCCs.Select(o => o.Clone()).ToList(); }
            else { dest.TCCs = new List<CM15Tcc>(); }
            return dest;
        }
        protected override CM15BaseSettings CloneInternal() { return this.Clone(); }
    }
}
