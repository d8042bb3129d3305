using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using CYDENOR.Common;
using OBDETO.CM15.Structs;

namespace OBDETO.CM15
{
    /// <summary>
    /// Reads and writes the [DataPoint] fields of the device structures (also those of nested
    /// [StructDataPoint] structures), and converts the device encodings of time, HH:MM and the
    /// reclosing sequence.
    /// </summary>
    internal static class CM15StructSerializer
    {
        #region DataPoint attributes

        /// <summary>
        /// Way from the root structure to the field of one DataPoint attribute
        /// </summary>
        private sealed class DpaPath
        {
            public FieldInfo[] Fields;
        }

        private static readonly Dictionary<Type, Dictionary<string, DataPointAttribute>> _dpasByType = new Dictionary<Type, Dictionary<string, DataPointAttribute>>();
        private static readonly ConditionalWeakTable<DataPointAttribute, DpaPath> _paths = new ConditionalWeakTable<DataPointAttribute, DpaPath>();
        private static readonly object _sync = new object();

        /// <summary>
        /// DataPoint attributes of the structure and of its nested structures, by DataPointAttribute.UniqueKey.
        /// The same instances are returned for the same type, so they can be used as keys.
        /// </summary>
        public static Dictionary<string, DataPointAttribute> GetDPAs(Type type)
        {
            lock (_sync)
            {
                Dictionary<string, DataPointAttribute> res;
                if (!_dpasByType.TryGetValue(type, out res))
                {
                    res = new Dictionary<string, DataPointAttribute>();
                    CollectDPAs(type, new List<FieldInfo>(), res);
                    _dpasByType.Add(type, res);
                }
                return res;
            }
        }

        private static void CollectDPAs(Type type, List<FieldInfo> parents, Dictionary<string, DataPointAttribute> res)
        {
            // Declaration order is the wire order of a sequential structure
            var fields = type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).OrderBy(o => o.MetadataToken);
            foreach (var field in fields)
            {
                var path = new List<FieldInfo>(parents) { field };
                if (field.IsDefined(typeof(StructDataPointAttribute), false))
                {
                    CollectDPAs(field.FieldType, path, res);
                    continue;
                }
                foreach (DataPointAttribute dpa in field.GetCustomAttributes(typeof(DataPointAttribute), false))
                {
                    dpa.SetMemberType(field.FieldType);
                    _paths.Add(dpa, new DpaPath { Fields = path.ToArray() });
                    // A later field with the same DS/DP replaces an earlier one
                    res[dpa.UniqueKey] = dpa;
                }
            }
        }

        private static FieldInfo[] GetPath(object obj, DataPointAttribute dpa)
        {
            DpaPath path;
            if (_paths.TryGetValue(dpa, out path))
                return path.Fields;
            // An attribute made elsewhere: find the field by DS/DP in this structure
            DataPointAttribute own;
            if (GetDPAs(obj.GetType()).TryGetValue(dpa.UniqueKey, out own) && _paths.TryGetValue(own, out path))
                return path.Fields;
            throw new Exception(Helper.Fill("DataPoint {0} is not a member of {1}", dpa, obj.GetType().Name));
        }

        /// <summary>
        /// Values of the given DataPoints of the structure
        /// </summary>
        public static IEnumerable<KeyValuePair<DataPointAttribute, object>> GetDPAValues(ref object obj, IEnumerable<DataPointAttribute> dpas)
        {
            var res = new List<KeyValuePair<DataPointAttribute, object>>();
            foreach (var dpa in dpas)
            {
                object cur = obj;
                foreach (var field in GetPath(obj, dpa))
                    cur = cur == null ? null : field.GetValue(cur);
                res.Add(new KeyValuePair<DataPointAttribute, object>(dpa, cur));
            }
            return res;
        }

        /// <summary>
        /// Writes the values to the structure (boxed, so changes of nested structures are written back)
        /// </summary>
        public static void SetDPAValues(ref object obj, Dictionary<DataPointAttribute, object> values)
        {
            foreach (var kv in values)
            {
                var path = GetPath(obj, kv.Key);
                SetValue(obj, path, 0, kv.Key, kv.Value);
            }
        }

        private static void SetValue(object target, FieldInfo[] path, int idx, DataPointAttribute dpa, object value)
        {
            var field = path[idx];
            if (idx == path.Length - 1)
            {
                field.SetValue(target, ConvertTo(value, field.FieldType, dpa));
                return;
            }
            var nested = field.GetValue(target) ?? Activator.CreateInstance(field.FieldType);
            SetValue(nested, path, idx + 1, dpa, value);
            field.SetValue(target, nested);
        }

        private static object ConvertTo(object value, Type type, DataPointAttribute dpa)
        {
            if (value == null || type.IsInstanceOfType(value))
            {
                if (type == typeof(byte[]) && value is byte[] && dpa.ArrLen > 0 && ((byte[])value).Length != dpa.ArrLen)
                {
                    var arr = new byte[dpa.ArrLen];
                    Array.Copy((byte[])value, arr, Math.Min(arr.Length, ((byte[])value).Length));
                    return arr;
                }
                return value;
            }
            if (type == typeof(byte[]))
            {
                // Text goes as a zero padded ASCII array
                var bytes = Encoding.Default.GetBytes(Convert.ToString(value));
                var arr = new byte[dpa.ArrLen > 0 ? dpa.ArrLen : bytes.Length];
                Array.Copy(bytes, arr, Math.Min(arr.Length, bytes.Length));
                return arr;
            }
            if (type.IsEnum)
                return Enum.ToObject(type, Convert.ToInt64(value));
            if (type == typeof(bool))
                return Convert.ToInt64(value) != 0;
            return Convert.ChangeType(value, type);
        }

        /// <summary>
        /// Sets (or replaces) the value of DS/DP in values
        /// </summary>
        public static void SetDpaValue(int ds, int dp, object value, Dictionary<DataPointAttribute, object> values, Dictionary<string, DataPointAttribute> dpas)
        {
            var dpa = dpas[DataPointAttribute.CreateUniqueKey(ds, dp)];
            values[dpa] = value;
        }

        #endregion

        #region Time

        /// <summary>
        /// Device time of a log record: 8 bytes YY (from 2000), MM, DD, hh, mm, ss, msH, msL.
        /// An empty (zero) time gives DateTime.MinValue.
        /// </summary>
        public static DateTime GetLogRecTime(byte[] arr)
        {
            if (arr == null || arr.Length < 8 || arr[1] == 0 || arr[2] == 0)
                return DateTime.MinValue;
            int ms = (arr[6] << 8) | arr[7];
            return new DateTime(2000 + arr[0], arr[1], arr[2], arr[3], arr[4], arr[5]).AddMilliseconds(ms);
        }

        public static byte[] ToLogRecTime(DateTime dt)
        {
            if (dt == DateTime.MinValue)
                return new byte[8];
            return new[]
            {
                (byte)(dt.Year - 2000), (byte)dt.Month, (byte)dt.Day,
                (byte)dt.Hour, (byte)dt.Minute, (byte)dt.Second,
                (byte)(dt.Millisecond >> 8), (byte)(dt.Millisecond & 0xFF),
            };
        }

        /// <summary>
        /// System time written in a change message (the log record time layout); null when the bytes
        /// are no valid time.
        /// </summary>
        public static DateTime? GetChMesLogSystemTime(byte[] arr)
        {
            try
            {
                var dt = GetLogRecTime(arr);
                return dt == DateTime.MinValue ? (DateTime?)null : dt;
            }
            catch (ArgumentOutOfRangeException)
            {
                return null;
            }
        }

        /// <summary>
        /// HH:MM time word: hours in the high byte, minutes in the low byte
        /// </summary>
        public static TimeSpan timeHHMM_to_TimeSpan(ushort value)
        {
            return new TimeSpan(value >> 8, value & 0xFF, 0);
        }

        public static ushort timeHHMM_from_TimeSpan(TimeSpan ts)
        {
            return (ushort)((ts.Hours << 8) | ts.Minutes);
        }

        /// <summary>
        /// "hh:mm" of a little-endian HH:MM word
        /// </summary>
        public static string timeHHMMToString(byte[] arr)
        {
            if (arr == null || arr.Length < 2)
                return "?";
            var ts = timeHHMM_to_TimeSpan(BitConverter.ToUInt16(arr, 0));
            return string.Format("{0:00}:{1:00}", ts.Hours, ts.Minutes);
        }

        #endregion

        #region Reclosing sequence

        private const char FAST = 'F';
        private const char DELAYED = 'D';

        /// <summary>
        /// The reclosing sequence packs one trip per nibble, first trip in the lowest nibble:
        /// 1 - fast (F), 2 - delayed (D). Only tripsCount nibbles are read, e.g. 0x2211 with 4 trips is "FFDD".
        /// </summary>
        public static string AROCSeqToString(uint dword, int tripsCount)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < tripsCount && i < 8; i++)
            {
                var nibble = (dword >> (i * 4)) & 0x0F;
                if (nibble == 1)
                    sb.Append(FAST);
                else if (nibble == 2)
                    sb.Append(DELAYED);
                else
                    break;
            }
            return sb.ToString();
        }

        public static uint AROCSeqFromString(string seq)
        {
            uint res = 0;
            int i = 0;
            foreach (var c in seq ?? "")
            {
                uint nibble;
                if (char.ToUpper(c) == FAST)
                    nibble = 1;
                else if (char.ToUpper(c) == DELAYED)
                    nibble = 2;
                else
                    continue;
                res |= nibble << (i * 4);
                i++;
            }
            return res;
        }

        #endregion
    }
}
