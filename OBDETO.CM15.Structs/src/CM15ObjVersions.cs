/*
 * Registry of CM15 binary struct versions, built from two static tables that are filled at type
 * load and only read afterwards. One table lists the struct types registered for each well-known
 * object in version order; the other maps each struct version to the comms object version that
 * carries it. Callers convert between struct versions and comms versions in both directions, find
 * a struct version from a raw byte length, and build a struct from bytes whose length matches
 * exactly. Log record sizes, versions reported by an Ident, and text reports of versions and field
 * sizes are derived from these tables. Comms settings anchor the scheme: their struct version is
 * the comms version itself, and firmware Version values carry it in the Major part.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using CYDENOR.Common;

namespace OBDETO.CM15.Structs
{
    /// <summary>
    /// Version control here
    /// </summary>
    [Serializable]
    public class CM15ObjVersions
    {
        /// <summary>
        /// EVERY char struct must be registered here. <para/>
        /// Key: object version. <para/>
        /// Value: CommsObjVer
        /// </summary>
        private static Dictionary<eWellknownObjects, Dictionary<int, int>>
            ObjVer_x_CommsObjVer = new Dictionary<eWellknownObjects, Dictionary<int, int>> {
                { eWellknownObjects.SysStngs,           new Dictionary<int,int> {{1,2},{3,2},{4,5},{5,6},{6,8},{7,9},{8,10},{9,11},{10,11},{11, 13} } },
                { eWellknownObjects.ProtStngs,          new Dictionary<int,int> {{1,2},{2,6},{3,8},{4,9},{5,10}, {6,13}} },
                { eWellknownObjects.ProtectionGroup,    new Dictionary<int,int> {{1,2},{2,6},{3,8},{4,9},{5,10}, {6,13}} }, // a group has the version of its protection settings
                { eWellknownObjects.UDDGStngs,          new Dictionary<int,int> {{1,2},{2,5},{3,9} } },
                { eWellknownObjects.EnergyMeterStngs,   new Dictionary<int,int> {{1,6},{2,9},{3,11},{4,11},{5,12}} },
                { eWellknownObjects.SystemStatus,       new Dictionary<int,int> {{1,2},{2,2},{3,6},{4,8},{5,9},{6,10},{7,11},{9,12}, {10, 13}} },
                { eWellknownObjects.EventLog,           new Dictionary<int,int> {{1,2},{2,8},{3,13}} },
                { eWellknownObjects.FltProf,            new Dictionary<int,int> {{1,2},{2,8},{3,9},{4,10},{5,13}} },
                { eWellknownObjects.MalfLog,            new Dictionary<int,int> {{1,2}} },
                { eWellknownObjects.LdProf,             new Dictionary<int,int> {{1,2}} },
                { eWellknownObjects.ChangeLog,          new Dictionary<int,int> {{1,2},{2,9}} },
                { eWellknownObjects.CommsLog,           new Dictionary<int,int> {{1,2}} },
                { eWellknownObjects.Oscilloscope,       new Dictionary<int,int> {{1,2},{2,10}} },
                { eWellknownObjects.EnergyMeterLog,     new Dictionary<int,int> {{1,6},{2,11}} },
                { eWellknownObjects.EnergyMeterMonthlyLog,new Dictionary<int,int> {{1,6},{2,11}} },
                { eWellknownObjects.EnergyMeterEventLog,new Dictionary<int,int> {{1,6},{2,9},{3,12}} },
                { eWellknownObjects.EnergyMeterChangeLog,new Dictionary<int,int>{{1,6},{2,12}} },
            }
            /// <summary>
            /// In each inner map the key is a struct version and the value is the comms version
            /// that carries it. Values never decrease as keys rise, and several keys can share one
            /// value: SysStngs 1 and 3 both map to 2, and 9 and 10 both map to 11. The reverse
            /// lookup has to resolve these shared values. CommsStngs and Ident have no entry here.
            /// </summary>
            ;

        /// <summary>
        /// Returns the earliest comms version that carries any struct version of the given object
        /// type.
        /// </summary>
        public static int GetMinCommsObjVerThatSupports(eWellknownObjects objType)
        {
            // CommsStngs is not in the mapping table because its struct version equals the comms
            // version, so the answer is the lowest registered comms settings version.
            if (objType == eWellknownObjects.CommsStngs)
                return GetMinCommsObjVer();
            Dictionary<int, int> dic = null;
            // The first entry of the inner map, in enumeration order, is the lowest listed struct
            // version, and its value is the earliest comms version. For example, EnergyMeterStngs
            // gives 6 and FltProf gives 2.
            if (ObjVer_x_CommsObjVer.TryGetValue(objType, out dic))
                return dic.First().Value;
            // Object types with no mapping entry, such as Ident, end here.
            throw new Exception( string.Format("Unsupported ObjType={0}", objType));
        }

        /// <summary>
        /// Forward mapping from struct version to comms version, by exact key only. For example,
        /// SysStngs v4 gives 5 and ProtStngs v6 gives 13. No nearest-version rounding is done.
        /// </summary>
        internal static int GetCommsObjVer(eWellknownObjects objType, int objVer)
        {
            if (objType == eWellknownObjects.CommsStngs)
                return objVer;
            Dictionary<int, int> dic = null;
            if (ObjVer_x_CommsObjVer.TryGetValue(objType, out dic))
            {
                int value = -1;
                // Version 0 is listed for no object type, so only the UDDGStngs special case below
                // lets it through.
                if (dic.TryGetValue(objVer, out value))
                    return value;
                else if (objType == eWellknownObjects.UDDGStngs && objVer == 0)
                    return 2;   // workaround
                // A known object type with an unlisted version, such as SystemStatus v8 or
                // SysStngs v2, throws here.
                throw new Exception(string.Format("Unsupported ObjType={0} v{1}", objType, objVer));
            }
            throw new Exception(string.Format("Unsupported ObjType={0}", objType));
        }
        /// <summary>
        /// LSB contains a version indicator - the highest version of the struct that will fit into the structure length. The CM15 then create a struct with only those fields that were contained in the file. The remaining fields receive default values.
        ///
        /// dwObject_Version      = $01 for base,
        /// dwObject_Version      = $02 for V2,
        /// dwObject_Version      = $03 for V3,
        /// etc
        /// </summary>
        internal static int GetObjVerByComms(eWellknownObjects objType, int commsObjVer)
        {
            // Reverse mapping from comms version to struct version. For comms settings both
            // numbers are the same.
            if (objType == eWellknownObjects.CommsStngs)
                return commsObjVer;
            // For SysStngs, comms 11 and 12 are answered with 10 before the table is searched. The
            // search alone would return key 9 for both, because 9 is the first key mapped to 11.
            if (objType == eWellknownObjects.SysStngs)
            {
                if (commsObjVer == 12) // workaround
                    return 10;
                else if (commsObjVer == 11) // workaround CM15 v3.0.4
                    return 10;
            }
            Dictionary<int, int> dic = null;
            if (ObjVer_x_CommsObjVer.TryGetValue(objType, out dic))
            {
                // Picks the highest comms version in the map that is not above the requested one,
                // then returns the first key carrying it. For example, ProtStngs with comms 7 has
                // candidates 2 and 6, so max is 6 and the result is struct 2. EnergyMeterStngs
                // with comms 11 returns key 3, not 4, because 3 comes first.
                var cvs = dic.Values;
                var cvs2 = cvs.Where(o => o <= commsObjVer).ToArray();
                // A comms version below every listed value has no candidate and falls through to
                // the throw, for example EnergyMeterStngs with comms 5.
                if (cvs2.Length > 0)
                {
                    var max = cvs2.Max();
                    foreach (var kvp in dic)
                    {
                        if (kvp.Value == max)
                            return kvp.Key;
                    }
                }
            }
            // Also reached for object types that have no mapping entry.
            throw new Exception(string.Format("Can't find data struct version for {0}, commsObjVer={1}", objType, commsObjVer));
        }
        /// <summary>
        /// Returns ProtStngs group struct type from ProtStngs struct
        /// </summary>
        public static Type GetProtGroupStructType(Type protStngsStruct)
        {
            // The given type must be creatable by Activator with no arguments and must implement
            // IBinaryProtSettings. Otherwise the as-cast yields null and the next line throws
            // NullReferenceException. The instance is used only to ask for its group struct type.
            var prot_instance = Activator.CreateInstance(protStngsStruct) as Settings.Prot.IBinaryProtSettings;
            return prot_instance.GetGroupStructType();
        }

        public static string ReportStructSizes()
        {
            // Builds a text report: each registered object type, each of its struct infos, and the
            // marked fields with their type name and unmarshalled size.
            StringBuilder sb = new StringBuilder();
            foreach (var kvp in Wko_x_StructVers)
            {
                sb.AppendLine(Helper.Fill("{0}", kvp.Key));
                foreach (var sv in kvp.Value)
                {
                    sb.AppendLine(Helper.Fill("\t{0}", sv));
                    // For ProtStngs the fields are listed from the group struct that the settings
                    // struct names, not from the settings struct itself.
                    var type = kvp.Key == eWellknownObjects.ProtStngs ? GetProtGroupStructType(sv.Type) : sv.Type;
                    // GetFields without binding flags returns public fields only, so non-public
                    // fields never appear in the report.
                    foreach (var field_info in type.GetFields())
                    {
                        // Only fields directly carrying StructDataPointAttribute are listed,
                        // because inherited attributes are excluded by the false argument.
                        if (field_info.GetCustomAttributes(false).Any(o => o is StructDataPointAttribute))
                        {
                            // Marshal.SizeOf gives the unmanaged size of the field's type, which
                            // is the number of bytes that field takes in the binary struct.
                            sb.AppendFormat("\t\t{0}\t{1}\t{2}", field_info.Name, field_info.FieldType.Name, Marshal.SizeOf(field_info.FieldType));
                            sb.AppendLine();
                        }
                    }
                }
            }
            return sb.ToString();
        }

        internal static StructVerInfo[] GetStructInfos(eWellknownObjects wko, bool throwExp = true)
        {
            StructVerInfo[] svs = null;
            // Returns the registered array itself, in registration order, so callers see the same
            // instance every time.
            if (Wko_x_StructVers.TryGetValue(wko, out svs))
                return svs;
            else if (throwExp)
                throw new Exception(Helper.Fill("Struct info for {0} not found", wko));
            return null;
        }

        /// <summary>
        /// Returns the last item from GetStructInfos(wko,true)
        /// Note: Prot struct is returned as _group
        /// </summary>
        internal static Type GetMaxSupportedStructType(eWellknownObjects wko)
        {
            // Last is the highest version only because each registry array is listed in ascending
            // version order.
            var type = GetStructInfos(wko).Last().Type;
            if (wko == eWellknownObjects.ProtStngs)
                type = GetProtGroupStructType(type);
            return type;
        }

        /// <summary>
        /// Returns true if specified ObjVer is supported for specified Wko
        /// </summary>
        public static bool IsSupported(eWellknownObjects wko, int objVer)
        {
            // An unregistered object type throws from GetStructInfos instead of returning false.
            foreach (var svi in GetStructInfos(wko))
                if (svi.Version == objVer)
                    return true;
            return false;
        }

        internal static StructVerInfo GetStructInfoBySize(eWellknownObjects wko, int size)
        {
            // The first registered struct whose size equals the length wins, so if two versions
            // ever share a size, the earlier one is chosen.
            var info = GetStructInfos(wko).FirstOrDefault(o => o.Size == size);
            if (info == null)
                throw new Exception(Helper.Fill("Unsupported {0} struct version, size={1}", wko, size));
            return info;
        }

        internal static StructVerInfo GetStructInfo(eWellknownObjects wko, int objVer)
        {
            // Matches on the registered Version, so gaps such as SystemStatus v8 or SysStngs v2
            // throw.
            var info = GetStructInfos(wko).FirstOrDefault(o => o.Version == objVer);
            if (info == null)
                throw new Exception(Helper.Fill("Unsupported {0} struct version {1}", wko, objVer));
            return info;
        }

        /// <summary>
        /// Keep backward compatibility (in which Protection had no version info in DataSet).
        /// </summary>
        public static int GetObjVer(eWellknownObjects wko, int size)
        {
            // Non-throwing size lookup. -1 means either the object type is unregistered or no
            // registered struct has that exact size.
            var infos = GetStructInfos(wko, false);
            if (infos != null)
            {
                var info = infos.FirstOrDefault(o => o.Size == size);
                if (info != null)
                    return info.Version;
            }
            return -1;
        }

        internal static object CreateStructInstance(eWellknownObjects wko, byte[] bytes)
        {
            if (bytes != null)
            {
                // Returns null, rather than throwing, for null bytes, an unregistered object type
                // or a length that matches no struct.
                var infos = GetStructInfos(wko, false);
                if (infos != null)
                {
                    // The length must equal a registered struct size exactly. A longer or shorter
                    // buffer is not truncated or padded, and it yields null.
                    var info = infos.FirstOrDefault(o => o.Size == bytes.Length);
                    if (info != null)
                        return Helper.ByteArrayToStructure(bytes, info.Type);
                }
            }
            return null;
        }

        /// <summary>
        /// Keep backward compatibility (in which Protection had no version info in DataSet).
        /// </summary>
        internal static object CreateStructInstance(eWellknownObjects wko, byte[] bytes, out int objVer, bool throwError)
        {
            // objVer stays -1 when bytes is null, and null is returned.
            objVer = -1;
            if (bytes != null)
            {
                objVer = GetObjVer(wko, bytes.Length);
                // With throwError false, an unknown size does not stop the call. The inner
                // overload then returns null and objVer stays -1.
                if (objVer < 0 && throwError)
                    throw new Exception(Helper.Fill("Unknown binary struct {0}, size={1}", wko, bytes.Length));
                // The inner overload repeats the size lookup with the same first-match rule, so
                // the struct type built always agrees with the objVer reported.
                return CreateStructInstance(wko, bytes);
            }
            return null;
        }

        internal static int GetLogRecSize(eWellknownObjects logType, int objVer)
        {
            // Returns the byte size of one log record for a log type and version, taken from each
            // record struct's SIZE constant.
            switch (logType)
            {
                case eWellknownObjects.EventLog:
                    // objVer values of 0 or below are treated as version 1, as in every case of
                    // this switch.
                    if (objVer <= 1)
                        return Logs.EventLog.EventLogRec_v1.SIZE;
                    if (objVer == 2)
                        return Logs.EventLog.EventLogRec_v2.SIZE;
                    if (objVer == 3)
                        return Logs.EventLog.EventLogRec_v3.SIZE;
                    // A version above those listed for a log type breaks out of the switch and
                    // returns -1. For example, EventLog v4 gives -1.
                    break;
                case eWellknownObjects.CommsLog:
                    if (objVer <= 1)
                        return Logs.CommsLog.CommsLogRec_v1.SIZE;
                    break;
                case eWellknownObjects.MalfLog:
                    if (objVer <= 1)
                        return Logs.MalfunctionLog.MalfLogRec_v1.SIZE;
                    break;
                case eWellknownObjects.LdProf:
                    if (objVer <= 1)
                        return Logs.LoadProfile.LoadProfileRec_v1.SIZE;
                    break;
                case eWellknownObjects.FltProf:
                    if (objVer <= 1)
                        return Logs.FaultProfile.FaultProfileRec_v1.SIZE;
                    if (objVer == 2)
                        return Logs.FaultProfile.FaultProfileRec_v2.SIZE;
                    if (objVer == 3)
                        return Logs.FaultProfile.FaultProfileRec_v3.SIZE;
                    if (objVer == 4)
                        return Logs.FaultProfile.FaultProfileRec_v4.SIZE;
                    if (objVer == 5)
                        return Logs.FaultProfile.FaultProfileRec_v5.SIZE;
                    break;
                case eWellknownObjects.ChangeLog:
                    if (objVer <= 1)
                        return Logs.ChangeLog.ChangeLogRec_v1.SIZE;
                    if (objVer == 2)
                        return Logs.ChangeLog.ChangeLogRec_v2.SIZE;
                    if (objVer == 3)
                        return Logs.ChangeLog.ChangeLogRec_v3.SIZE;
                    break;
                case eWellknownObjects.Oscilloscope:
                    // Only one record layout is listed for Oscilloscope, so any version above 1
                    // returns -1.
                    if (objVer <= 1)
                        return Logs.Osc.OscRec.SIZE;
                    break;
                case eWellknownObjects.EnergyMeterLog:
                    if (objVer <= 1)
                        return Logs.EnergyMeterLog.EnergyMeterLogRec_v1.SIZE;
                    if (objVer == 2)
                        return Logs.EnergyMeterLog.EnergyMeterLogRec_v2.SIZE;
                    break;
                case eWellknownObjects.EnergyMeterMonthlyLog:
                    if (objVer <= 1)
                        return Logs.EnergyMeterMonthlyLog.EnergyMeterMonthlyLogRec_v1.SIZE;
                    if (objVer == 2)
                        return Logs.EnergyMeterMonthlyLog.EnergyMeterMonthlyLogRec_v2.SIZE;
                    break;
                case eWellknownObjects.EnergyMeterEventLog:
                    if (objVer <= 1)
                        return Logs.EnergyMeterEventLog.EnergyMeterEventLogRec_v1.SIZE;
                    if (objVer == 2)
                        return Logs.EnergyMeterEventLog.EnergyMeterEventLogRec_v2.SIZE;
                    if (objVer == 3)
                        return Logs.EnergyMeterEventLog.EnergyMeterEventLogRec_v3.SIZE;
                    break;
                case eWellknownObjects.EnergyMeterChangeLog:
                    if (objVer <= 1)
                        return Logs.ChangeLog.EnergyMeterChangeLogRec_v1.SIZE;
                    if (objVer == 2)
                        return Logs.ChangeLog.EnergyMeterChangeLogRec_v2.SIZE;
                    break;
            }
            // Also the result for object types that are not logs, such as SysStngs.
            return -1;
        }

        public static Ident.IIdent CreateIdent(byte[] bytes)
        {
            // Returns null when the byte length matches no registered Ident struct, or when the
            // built struct does not implement IIdent.
            return CreateStructInstance(eWellknownObjects.Ident, bytes) as Ident.IIdent;
        }

        /// <summary>
        /// Returns object version from Ident
        /// </summary>
        internal static int GetObjVer(eWellknownObjects wko, Ident.IIdent objvers)
        {
            // Reads the version the device reports for each object type from the Ident and casts
            // it to int.
            switch (wko)
            {
                case eWellknownObjects.FltProf:
                    return (int)objvers.FltProf_ObjVer;
                case eWellknownObjects.LdProf:
                    return (int)objvers.LdProf_ObjVer;
                case eWellknownObjects.ChangeLog:
                    return (int)objvers.ChangeLog_ObjVer;
                case eWellknownObjects.EventLog:
                    return (int)objvers.EventLog_ObjVer;
                case eWellknownObjects.MalfLog:
                    return (int)objvers.MalfLog_ObjVer;
                case eWellknownObjects.CommsLog:
                    return (int)objvers.CommsLog_ObjVer;
                case eWellknownObjects.Oscilloscope:
                    return (int)objvers.Oscilloscope_ObjVer;
                case eWellknownObjects.EnergyMeterLog:
                    return (int)objvers.EnergyMeterLog_ObjVer;
                case eWellknownObjects.EnergyMeterMonthlyLog:
                    return (int)objvers.EnergyMeterMonthlyLog_ObjVer;
                case eWellknownObjects.EnergyMeterEventLog:
                    return (int)objvers.EnergyMeterEventLog_ObjVer;
                case eWellknownObjects.EnergyMeterChangeLog:
                    return (int)objvers.EnergyMeterChangeLog_ObjVer;
                case eWellknownObjects.SystemStatus:
                    return (int)objvers.SystemStatus_ObjVer;
                case eWellknownObjects.SysStngs:
                    return (int)objvers.SysStngs_ObjVer;
                case eWellknownObjects.ProtStngs:
                    return (int)objvers.ProtStngs_ObjVer;
                case eWellknownObjects.CommsStngs:
                    return (int)objvers.CommsStngs_ObjVer;
                case eWellknownObjects.EnergyMeterStngs:
                    return (int)objvers.EnergyMeterStngs_ObjVer;
                case eWellknownObjects.UDDGStngs:
                    return (int)objvers.UDDGStngs_ObjVer;
            }
            // Object types without a version field in the Ident, such as Ident itself or
            // ProtectionGroup, return -1.
            return -1;
        }

        internal static string ObjVersToString(Ident.IIdent idnt)
        {
            StringBuilder sb = new StringBuilder();
            // The comms settings version from the Ident is passed, together with the software
            // version, to CM15Helper.ComposeFwVer.
            var ver = CM15Helper.ComposeFwVer(idnt.Software_version, eWellknownObjects.CommsStngs, (int)idnt.CommsStngs_ObjVer);
            sb.AppendFormat("FwVer={0}", ver);
            sb.AppendLine();
            // Serial number and manufacturing date lines are written only when IsEmpty reports
            // them as not empty.
            if (!idnt.CM_serial_number.IsEmpty())
            {
                sb.AppendFormat("DeviceId={0}", idnt.CM_serial_number);
                sb.AppendLine();
            }
            sb.AppendFormat("IdentObjVer={0}", idnt.Version);
            sb.AppendLine();
            if (!idnt.ManufacturingDate.IsEmpty())
            {
                sb.AppendFormat("ManufacturingDate={0}", idnt.ManufacturingDate);
                sb.AppendLine();
            }
            // Every enum value is tried, but only positive versions are printed. Types that return
            // -1 and versions reported as 0 are left out.
            foreach (eWellknownObjects objType in Enum.GetValues(typeof(eWellknownObjects)))
            {
                var objver = GetObjVer(objType, idnt);
                if (objver > 0)
                {
                    sb.AppendFormat("{0}={1}", objType, objver);
                    sb.AppendLine();
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Intended for backward compatibility.
        /// </summary>
        public static int GetCommsObjVerByFwAssemblyVer(Version ver)
        { 
            return ver.Major;
        }

        public static int GetMaxCommsObjVer()
        {
            // Largest Version among the registered comms settings structs, which is the newest
            // comms version this code can handle.
            return GetStructInfos(eWellknownObjects.CommsStngs).Select(o => o.Version).Max();
        }

        public static int GetMinCommsObjVer()
        {
            // Smallest Version among the registered comms settings structs.
            // GetMinCommsObjVerThatSupports uses it for CommsStngs.
            return GetStructInfos(eWellknownObjects.CommsStngs).Select(o => o.Version).Min();
        }

        public static Version ComposeFwVer(int commsObjVer, int minor = 0, int build = 0, int revision = 0)
        {
            return new Version(commsObjVer, minor, build, revision);
        }

        /// <summary>
        /// Guesses a log's record version from the total byte count of its record array.
        /// Unregistered log types throw.
        /// </summary>
        public static int TryDetectLogObjVer(eWellknownObjects logType, int recArrSize)
        {
            var svs = GetStructInfos(logType);
            // Returns the first version, in registration order, whose record size divides the
            // total evenly. With record sizes of 40 and 48 bytes, 240 bytes matches both and
            // returns the first. A count of 0 divides by every size, so it always returns the
            // first registered version.
            foreach (var sv in svs)
                if (recArrSize % sv.Size == 0)
                    return sv.Version;
            return -1;
        }

        /// <summary>
        /// EVERY struct must be registered here
        /// </summary>
        private static Dictionary<eWellknownObjects, StructVerInfo[]>
             Wko_x_StructVers = new Dictionary<eWellknownObjects, StructVerInfo[]> {
                {eWellknownObjects.SystemStatus, new StructVerInfo[]{
                    new StructVerInfo(typeof(State.SysState_v1)),   // 1
                    new StructVerInfo(typeof(State.SysState_v2)),   // 2
                    new StructVerInfo(typeof(State.SysState_v3)),   // 3
                    new StructVerInfo(typeof(State.SysState_v4)),   // 4
                    new StructVerInfo(typeof(State.SysState_v5)),   // 5
                    new StructVerInfo(typeof(State.SysState_v6)),   // 6
                    new StructVerInfo(typeof(State.SysState_v7)),   // 7
                    new StructVerInfo(typeof(State.SysState_v9)),   // 9 (v8 doesn't exist)
                    new StructVerInfo(typeof(State.SysState_v10)),  // 10
                } },
                {eWellknownObjects.SysStngs, new StructVerInfo[]{
                    new StructVerInfo(typeof(Settings.Sys.SysSettings_v1)),     // 1
                    new StructVerInfo(typeof(Settings.Sys.SysSettings_v3)),     // 3
                    new StructVerInfo(typeof(Settings.Sys.SysSettings_v4)),     // 4
                    new StructVerInfo(typeof(Settings.Sys.SysSettings_v5)),     // 5
                    new StructVerInfo(typeof(Settings.Sys.SysSettings_v6)),     // 6
                    new StructVerInfo(typeof(Settings.Sys.SysSettings_v7)),     // 7
                    new StructVerInfo(typeof(Settings.Sys.SysSettings_v8)),     // 8
                    new StructVerInfo(typeof(Settings.Sys.SysSettings_v9)),     // 9
                    new StructVerInfo(typeof(Settings.Sys.SysSettings_v10)),    // 10
                    new StructVerInfo(typeof(Settings.Sys.SysSettings_v11)),     // 11
                } },
                {eWellknownObjects.ProtStngs, new StructVerInfo[]{
                    new StructVerInfo(typeof(Settings.Prot.ProtSettings_v1)),    // 1
                    new StructVerInfo(typeof(Settings.Prot.ProtSettings_v2)),    // 2
                    new StructVerInfo(typeof(Settings.Prot.ProtSettings_v3)),    // 3
                    new StructVerInfo(typeof(Settings.Prot.ProtSettings_v4)),    // 4
                    new StructVerInfo(typeof(Settings.Prot.ProtSettings_v5)),    // 5
                    new StructVerInfo(typeof(Settings.Prot.ProtSettings_v6)),    // 6
                } },
                {eWellknownObjects.CommsStngs, new StructVerInfo[]{
                    new StructVerInfo(typeof(Settings.Comms.CommsSettings_v2)),     // 2
                    new StructVerInfo(typeof(Settings.Comms.CommsSettings_v3)),     // 3
                    new StructVerInfo(typeof(Settings.Comms.CommsSettings_v4)),     // 4
                    new StructVerInfo(typeof(Settings.Comms.CommsSettings_v5)),     // 5
                    new StructVerInfo(typeof(Settings.Comms.CommsSettings_v6)),     // 6
                    new StructVerInfo(typeof(Settings.Comms.CommsSettings_v7)),     // 7
                    new StructVerInfo(typeof(Settings.Comms.CommsSettings_v8)),     // 8
                    new StructVerInfo(typeof(Settings.Comms.CommsSettings_v9)),     // 9
                    new StructVerInfo(typeof(Settings.Comms.CommsSettings_v10)),    // 10
                    new StructVerInfo(typeof(Settings.Comms.CommsSettings_v11)),    // 11
                    new StructVerInfo(typeof(Settings.Comms.CommsSettings_v12)),    // 12
                    new StructVerInfo(typeof(Settings.Comms.CommsSettings_v13)),    // 13
                } },
                {eWellknownObjects.EnergyMeterStngs, new StructVerInfo[]{
                    new StructVerInfo(typeof(Settings.EnergyMeter.EnergyMeterSettings_v1)), // 01
                    new StructVerInfo(typeof(Settings.EnergyMeter.EnergyMeterSettings_v2)), // 02
                    new StructVerInfo(typeof(Settings.EnergyMeter.EnergyMeterSettings_v3)), // 03
                    new StructVerInfo(typeof(Settings.EnergyMeter.EnergyMeterSettings_v4)), // 04
                    new StructVerInfo(typeof(Settings.EnergyMeter.EnergyMeterSettings_v5)), // 05
                } },
                {eWellknownObjects.Ident, new StructVerInfo[]{
                    new StructVerInfo(typeof(Ident.Ident_v1)), // 01
                    new StructVerInfo(typeof(Ident.Ident_v2)), // 02
                    new StructVerInfo(typeof(Ident.Ident_v3)), // 03
                    new StructVerInfo(typeof(Ident.Ident_v4)), // 04
                    new StructVerInfo(typeof(Ident.Ident_v5)), // 05
                    new StructVerInfo(typeof(Ident.Ident_v6)), // 06
                } },
                {eWellknownObjects.ChangeLog, new StructVerInfo[]{
                    new StructVerInfo(typeof(Logs.ChangeLog.ChangeLogRec_v1)), // 01
                    new StructVerInfo(typeof(Logs.ChangeLog.ChangeLogRec_v2)), // 02
                    new StructVerInfo(typeof(Logs.ChangeLog.ChangeLogRec_v3)), // 03
                } },
                { eWellknownObjects.EnergyMeterChangeLog, new StructVerInfo[]{
                    new StructVerInfo(typeof(Logs.ChangeLog.EnergyMeterChangeLogRec_v1)), // 01
                    new StructVerInfo(typeof(Logs.ChangeLog.EnergyMeterChangeLogRec_v2)), // 02
                } },
                {eWellknownObjects.CommsLog, new StructVerInfo[]{
                    new StructVerInfo(typeof(Logs.CommsLog.CommsLogRec_v1)), // 01
                } },
                {eWellknownObjects.EnergyMeterEventLog, new StructVerInfo[]{
                    new StructVerInfo(typeof(Logs.EnergyMeterEventLog.EnergyMeterEventLogRec_v1)), // 01
                    new StructVerInfo(typeof(Logs.EnergyMeterEventLog.EnergyMeterEventLogRec_v2)), // 02
                    new StructVerInfo(typeof(Logs.EnergyMeterEventLog.EnergyMeterEventLogRec_v3)), // 03
                } },
                {eWellknownObjects.EnergyMeterLog, new StructVerInfo[]{
                    new StructVerInfo(typeof(Logs.EnergyMeterLog.EnergyMeterLogRec_v1)), // 01
                    new StructVerInfo(typeof(Logs.EnergyMeterLog.EnergyMeterLogRec_v2)), // 02
                } },
                {eWellknownObjects.EnergyMeterMonthlyLog, new StructVerInfo[]{
                    new StructVerInfo(typeof(Logs.EnergyMeterMonthlyLog.EnergyMeterMonthlyLogRec_v1)), // 01
                    new StructVerInfo(typeof(Logs.EnergyMeterMonthlyLog.EnergyMeterMonthlyLogRec_v2)), // 02
                } },
                {eWellknownObjects.EventLog, new StructVerInfo[]{
                    new StructVerInfo(typeof(Logs.EventLog.EventLogRec_v1)), // 01
                    new StructVerInfo(typeof(Logs.EventLog.EventLogRec_v2)), // 02
                    new StructVerInfo(typeof(Logs.EventLog.EventLogRec_v3)), // 03
                } },
                {eWellknownObjects.FltProf, new StructVerInfo[]{
                    new StructVerInfo(typeof(Logs.FaultProfile.FaultProfileRec_v1)), // 01
                    new StructVerInfo(typeof(Logs.FaultProfile.FaultProfileRec_v2)), // 02
                    new StructVerInfo(typeof(Logs.FaultProfile.FaultProfileRec_v3)), // 03
                    new StructVerInfo(typeof(Logs.FaultProfile.FaultProfileRec_v4)), // 04
                    new StructVerInfo(typeof(Logs.FaultProfile.FaultProfileRec_v5)), // 05
                } },
                {eWellknownObjects.LdProf, new StructVerInfo[]{
                    new StructVerInfo(typeof(Logs.LoadProfile.LoadProfileRec_v1)), // 01
                } },
                {eWellknownObjects.MalfLog, new StructVerInfo[]{
                    new StructVerInfo(typeof(Logs.MalfunctionLog.MalfLogRec_v1)), // 01
                } },
            }
            /// <summary>
            /// Each array is listed in ascending version order. GetMaxSupportedStructType,
            /// TryDetectLogObjVer and the size lookups all depend on this order. The gaps match the
            /// keys of ObjVer_x_CommsObjVer. UDDGStngs and ProtectionGroup have no entries here, so
            /// struct lookups for them throw or return null.
            /// </summary>
            ;


    }

}
