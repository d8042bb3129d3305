/*
 * Stores RC5 log records as single tab-separated text lines, reads them back, and formats RC5
 * values for display. ToStorage writes Id, the stored time and a provider version field, then one
 * field per argument, expanding RC5Val arrays into one field per element. FromStorage splits on
 * tabs, rejects records outside the date range, parses those three header fields and passes the
 * fields from index 3 on to the FromStorage(parts, startIdx) overload. RC5Val fields use the text
 * forms "DS.DP=Val" or "DS.DP.VT=Val", written by RCValToStorage and read by RCValFromStorage.
 * Subclasses that return true from ReadProviderVer also get ProviderVer parsed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Xml.Serialization;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.RC5.Enums;
using MellaVan.Data;
using MellaVan.Data.DAL;

namespace OBDETO.RC5.Logs
{
    /// <summary>
    /// Baseclass for all RC5 log records
    /// </summary>
    [Serializable]
    public abstract class RC5BaseLogRec : BaseLogRec
    {
        #region public props

        /// <summary>
        /// string version of RC5 FW version who prepared the log
        /// </summary>
        [XmlIgnore]
        public string ProviderVerStr { get; private set; }

        /// <summary>
        /// version of RC5 FW version who prepared the log, inherited classes get "true" from ReadProviderVer
        /// </summary>
        [XmlIgnore]
        protected Version ProviderVer { get; private set; }

        /// <summary>
        /// version of PC FW version who prepared the log
        /// </summary>
        [XmlIgnore]
        public string DAL { get; private set; }

        #endregion

        #region virtual

        protected override eDevSeries DevSeries
        {
            get { return eDevSeries.RC5; }
        }

        /// <summary>
        /// true if inherited class can read the provider version from the record (the ProviderVer will be filled)
        /// </summary>
        protected virtual bool ReadProviderVer
        {
            // With the default false, FromStorage leaves ProviderVer null and fills ProviderVerStr
            // only when system columns are requested.
            get { return false; }
        }

        #endregion

        #region protected methods - overridden

        protected override ICMSettings CreateDummySettings(Metabase meta)
        {
            return new RC5Settings(60, 18d, eRC5RecloserType.Unknown, meta, 0);
        }

        /// <summary>
        /// These column names are the keys ToVisualTableRow writes in dev mode, so the two must
        /// stay in step.
        /// </summary>
        protected override List<DataColumn> GetSysColumns()
        {
            List<DataColumn> lstCol = new List<DataColumn>();

            AddColumn(lstCol, "SessId", typeof(int), "SessId");
            AddColumn(lstCol, "Provider", typeof(string), "Prov. v.");
            AddColumn(lstCol, "DAL", typeof(string), "DAL v.");
            AddColumn(lstCol, "ObjVer", typeof(int), "Obj.v");
            return lstCol;
        }

        /// <summary>
        /// Id, local time (shifted by the cache's base UTC offset) and HasError are always written.
        /// The system columns are written only in dev mode and only when a value is present, so
        /// absent ones stay DBNull; ObjVer counts as present only when above zero. In dev mode the
        /// row must contain the columns from GetSysColumns.
        /// </summary>
        public override void ToVisualTableRow(DataRow dr, int rcType, Version fwVer, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType, LogRecCache cache)
        {
            dr["Id"] = Id;
            dr["DateTime"] = Helper.ToLocalTime(Time, cache.BaseUtcOffset);
            dr["HasError"] = false;     // records with error are not stored

            if (devMode)
            {
                if (ProviderVerStr != null) dr["Provider"] = ProviderVerStr;
                if (DAL != null) dr["DAL"] = DAL;
                if (SessId != null) dr["SessId"] = SessId;
                if (ObjVer > 0) dr["ObjVer"] = ObjVer;
            }
        }

        #endregion

        #region protected methods

        /// <summary>
        /// Null gives an empty string, which keeps the field's position in the line. Only VT_BSTR
        /// text has tabs replaced by "&lt;TAB&gt;", because a raw tab would split the field on
        /// reading. VT_I4 omits the type segment, e.g. DS 5, DP 12, value "7" gives "5.12=7"; any
        /// other type also writes iVT, e.g. iVT 4 gives "5.12.4=7".
        /// </summary>
        private static string RCValToStorage(RC5Val rcVal)
        {
            if (rcVal == null)
                return "";

            var str = rcVal.Val;

            // if the stored value contains TAB, EnCodetAB will be executed by parser !!!
            if (rcVal.VT == eVARENUM.VT_BSTR && str != null && str.IndexOf('\t') >= 0) str = str.Replace('\t'.ToString(), "<TAB>");
            var ds = rcVal.DS;
            if (rcVal.VT == eVARENUM.VT_I4)
            {
                // "{DS}.{DP}={Val}"
                return Helper.Fill("{0}.{1}={2}", ds, rcVal.DP, str);
            }
            else
            {
                // "{DS}.{DP}.{VT}={Val}"
                return Helper.Fill("{0}.{1}.{2}={3}", ds, rcVal.DP, rcVal.iVT, str);
            }
        }

        /// <summary>
        /// Returns null for empty text, for a '.' or '=' that is missing or at position 0, and for
        /// a first '.' that comes after the '='. Non-numeric or over-65535 DS, DP or VT parts make
        /// ushort.Parse throw instead. The value is everything after the first '=', so it may
        /// itself contain '='.
        /// </summary>
        protected static RC5Val RCValFromStorage(string str)
        {
            if (Helper.IsEmpty(str)) return null;

            int idx1 = str.IndexOf('.');
            int idxEq = str.IndexOf('=');
            if (idx1 <= 0 || idxEq <= 0) return null;       // must be > 0
            if (idx1 > idxEq) return null;                  // '.' must precede '='

            // "{DS}.{DP}={Val}"
            // "{DS}.{DP}.{VT}={Val}"

            int idx2 = str.IndexOf('.', idx1 + 1);

            string sDS = str.Substring(0, idx1);

            RC5Val rcVal = new RC5Val();
            rcVal.DS = ushort.Parse(sDS);
            string sDP = null;
            // Any second '.' is taken as the start of the VT segment. For "5.12.4=abc": idx1 1,
            // idx2 4, idxEq 6, giving DS 5, DP "12" (length 4-1-1), VT "4" (length 6-4-1) and
            // value "abc".
            if (idx2 > 0)
            {
                // RC5Val is not integer
                sDP = str.Substring(idx1 + 1, idx2 - idx1 - 1);
                try
                {
                    string sVT = str.Substring(idx2 + 1, idxEq - idx2 - 1);
                    rcVal.iVT = ushort.Parse(sVT);
                }
                catch (Exception)
                {
                    throw;
                }
            }
            else
            {
                // RC5Val is integer
                sDP = str.Substring(idx1 + 1, idxEq - idx1 - 1);
                // Without a VT segment the type is VT_I4, mirroring RCValToStorage, which drops
                // the segment only for VT_I4.
                rcVal.iVT = (ushort)eVARENUM.VT_I4;
            }
            rcVal.DP = ushort.Parse(sDP);
            rcVal.Val = str.Substring(idxEq + 1);
            return rcVal;
        }

        /// <summary>
        /// Fields that parse to null are dropped rather than kept as gaps, so the array can be
        /// shorter than the remaining fields and its indices need not match field positions. Parse
        /// exceptions propagate.
        /// </summary>
        protected RC5Val[] RCValArrayFromStorage(string[] parts, int startIdx)
        {
            List<RC5Val> lst = new List<RC5Val>();

            for (int i = startIdx; i < parts.Length; i++)
            {
                var val = RCValFromStorage(parts[i]);
                if (val != null)
                {
                    lst.Add(val);
                }
            }

            return lst.ToArray();
        }

        /// <summary>
        /// Field layout: Id, Time via DateTimeToStorage, providerVer (written as given, without tab
        /// escaping), then the arguments. An RC5Val array adds one field per element and none when
        /// empty, so the field count varies; every other argument adds exactly one field. A null
        /// argument matches no branch and appends nothing, leaving an empty field. FromStorage
        /// expects providerVer as "ver" or "ver (dal)".
        /// </summary>
        protected string ToStorage(string providerVer, params object[] args)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(Id);
            sb.Append('\t');

            var tStorage = DateTimeToStorage(Time);
            sb.Append(tStorage);

            sb.Append('\t');
            sb.Append(providerVer);

            foreach (object arg in args)
            {
                if (arg is RC5Val[])
                {
                    foreach (RC5Val val in (RC5Val[])arg)
                    {
                        sb.Append('\t');
                        sb.Append(RCValToStorage(val));
                    }
                }
                else
                {
                    sb.Append('\t');
                    if (arg is RC5Val)
                    {
                        sb.Append(RCValToStorage((RC5Val)arg));
                    }
                    else if (arg is string)
                    {
                        string str = (string)arg;
                        if (str.IndexOf('\t') >= 0) str = str.Replace('\t'.ToString(), "<TAB>");
                        sb.Append(str);
                    }
                    else if (arg is DateTime)
                    {
                        DateTime t = (DateTime)arg;
                        var tStr = DateTimeToStorage(t);
                        sb.Append(tStr);
                    }
                    else
                    {
                        sb.Append(arg);
                    }
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Returns false for empty text, fewer than three fields, or a time outside the range. Both
        /// bounds are inclusive, and the check runs before Id or the version is parsed. Otherwise
        /// the result comes from the field overload starting at index 3; a non-numeric Id makes
        /// uint.Parse throw.
        /// </summary>
        public override bool FromStorage(string str, bool withSysColumns, DateTime? dateFrom, DateTime? dateTo)
        {
            if (Helper.IsEmpty(str)) return false;

            // fields separated with '\t'
            string[] parts = str.Split('\t');

            if (parts.Length >= 3)
            {
                Time = DateTimeFromStorage(parts[1]);

                if (dateFrom.HasValue && Time < dateFrom.Value) return false;
                if (dateTo.HasValue && Time > dateTo.Value) return false;

                Id = uint.Parse(parts[0]);
                if (withSysColumns || ReadProviderVer)
                {
                    // For "1.2.3 (4.5)": idx is 5, so ProviderVerStr is "1.2.3"; with ')' at 10,
                    // DAL is Substring(7, 10-5-2) = "4.5". DAL is read only with system columns.
                    int idx = parts[2].IndexOf(" (");
                    if (idx < 0)
                    {
                        ProviderVerStr = parts[2];
                    }
                    else
                    {
                        ProviderVerStr = parts[2].Substring(0, idx);
                        if (withSysColumns)
                        {
                            int idx2 = parts[2].IndexOf(")");
                            DAL = parts[2].Substring(idx + 2, idx2 - idx - 2);
                        }
                    }

                    // new Version throws unless the text has at least major.minor numeric parts,
                    // so a subclass enabling ReadProviderVer needs such a provider field.
                    if (ReadProviderVer && !Helper.IsEmpty(ProviderVerStr))
                    {
                        ProviderVer = new Version(ProviderVerStr);
                    }
                }

                return FromStorage(parts, 3);
            }
            else
            {
                // invalid structure => ignore
                return false;
            }
        }

        /// <summary>
        /// The member's editor type chooses the format. Editor types not listed, and numeric values
        /// of other VTs, leave the result empty. Units, when present and requested, are appended
        /// with no separator. The Date case without a date and the TimeSpan case with an editor
        /// return early and never get units; a TimeSpan member without editor config yields only
        /// the units.
        /// </summary>
        protected static string RCValToStringM(RC5Val val, eLangs lang, Metabase meta, StructMember member, bool withUnits = true)
        {
            string result = "";

            switch (member.EditorTypeId.Value)
            {
                case eEditorTypes.Combo:
                    // enum
                    EnumVal enumVal = member.EnumType.GetValue(val.AsInt, false, null);
                    // Enum numbers with no entry fall back to the value's own text instead of
                    // failing.
                    if (enumVal != null)
                    {
                        result = enumVal.Name.GetByLang(lang);
                    }
                    else
                    {
                        result = val.ToString2();
                    }
                    break;

                case eEditorTypes.Hex:
                    // Uppercase hex without a prefix, e.g. 255 gives "FF".
                    result = val.AsInt.ToString("X");
                    break;

                case eEditorTypes.Date:
                    if (val.AsDateTime == null) return null;
                    result = GetDateTimeFormat(val.AsDateTime.Value, false, true);
                    break;

                case eEditorTypes.TimeSpan:
                    if (member.EditorConfig != null)
                    {
                        var edit = member.EditorConfig.TimeSpanEditor;
                        if (edit != null)
                        {
                            return edit.AsString(edit.AsTimeSpan(val.AsInt));
                        }
                    }
                    break;

                case eEditorTypes.String:
                case eEditorTypes.AsgnMap:
                    result = val.AsString;
                    break;

                case eEditorTypes.Bool:
                    // Zero maps to entry 0 of the YesNo system enum, any other value to entry 1.
                    result = meta.GetSysEnumValName(null, eSysEnums.YesNo, val.AsInt == 0 ? 0 : 1, lang, true);
                    break;

                case eEditorTypes.Numeric:

                    switch (val.VT)
                    {
                        case (eVARENUM.VT_I4):
                            int c = 0;
                            if (member.EditorConfig != null && member.EditorConfig.NumericEditor != null)
                            {
                                c = member.EditorConfig.NumericEditor.Scale;
                            }

                            // A positive Scale multiplies the raw integer by RC5Val.GetKfc(c) and
                            // shows c decimals; for c 2 the built format is "{0:F2}".
                            if (c > 0)
                            {
                                var kfc = RC5Val.GetKfc(c);
                                string format = Helper.Fill("{{0:F{0}}}", c);

                                // Casting the dword to short keeps the low 16 bits as a signed
                                // number, e.g. 65535 becomes -1 in an unchecked context.
                                if (member.VT == (int)eVARENUM.VT_I2 && member.VT != null)
                                {
                                    // special conversion for signed values
                                    short signed = (short)val.AsDword;
                                    result = Helper.Fill(format, signed * kfc);
                                }
                                else
                                {
                                    result = Helper.Fill(format, val.AsInt * kfc);
                                }
                            }
                            else
                            {
                                if (member.VT == (int)eVARENUM.VT_I2 && member.VT != null)
                                {
                                    // special conversion for signed values
                                    short signed = (short)val.AsDword;
                                    result = Helper.Fill("{0:D}", signed);
                                }
                                else
                                {
                                    result = Helper.Fill("{0:D}", val.AsInt);
                                }
                            }
                            break;

                        case (eVARENUM.VT_R4):
                            // Floating values are shown with four decimals, and Scale is not
                            // applied to them.
                            result = Helper.Fill("{0:F4}", val.AsFloat);
                            break;

                        case (eVARENUM.VT_R8):
                            result = Helper.Fill("{0:F4}", val.AsDouble);
                            break;
                    }
                    break;
            }

            if (withUnits && member.Units != null)
            {
                result += member.Units.Name.GetByLang(lang);
            }

            return result;
        }
        #endregion
    }
}
