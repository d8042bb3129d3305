using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace CYDENOR.Common
{
    public static partial class Helper
    {
        /// <summary>True when <paramref name="val"/> equals one of <paramref name="items"/>.</summary>
        public static bool In<T>(this T val, params T[] items)
        {
            if (items == null) return false;
            var cmp = EqualityComparer<T>.Default;
            foreach (var item in items)
                if (cmp.Equals(val, item)) return true;
            return false;
        }

        /// <summary>Casts <paramref name="obj"/> to <typeparamref name="T"/>; a number becomes an enum
        /// member of that value (undefined values are not rejected), a null becomes default(T).</summary>
        public static T To<T>(this object obj)
        {
            if (obj == null) return default(T);
            if (obj is T) return (T)obj;
            Type t = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            if (t.IsEnum)
            {
                if (obj is string) return (T)Enum.Parse(t, (string)obj);
                return (T)Enum.ToObject(t, obj);
            }
            if (obj is IConvertible && typeof(IConvertible).IsAssignableFrom(t))
                return (T)Convert.ChangeType(obj, t, CultureInfo.InvariantCulture);
            return (T)obj;
        }

        /// <summary>The integer value of an enum member.</summary>
        public static int ToInt(this Enum val)
        {
            return Convert.ToInt32(val, CultureInfo.InvariantCulture);
        }

        /// <summary>Adds <paramref name="item"/> to the list kept under <paramref name="id"/>, creating the list.</summary>
        public static void AddItemById<TKey, TItem>(this IDictionary<TKey, List<TItem>> dict, TItem item, TKey id)
        {
            List<TItem> list;
            if (!dict.TryGetValue(id, out list))
            {
                list = new List<TItem>();
                dict.Add(id, list);
            }
            list.Add(item);
        }

        public static void AddIfNotNull<T>(this ICollection<T> list, T item)
        {
            if (item != null) list.Add(item);
        }

        /// <summary>Adds <paramref name="item"/> unless the collection already holds it.</summary>
        public static bool AddIfNotExists<T>(this ICollection<T> list, T item)
        {
            if (list.Contains(item)) return false;
            list.Add(item);
            return true;
        }

        /// <summary>True when <paramref name="obj"/> is not null.</summary>
        public static bool NotNull(this object obj)
        {
            return obj != null;
        }

        /// <summary>A copy of <paramref name="len"/> items from <paramref name="start"/>; throws when out of range.</summary>
        public static T[] Slice<T>(this T[] arr, int start, int len)
        {
            var res = new T[len];
            Array.Copy(arr, start, res, 0, len);
            return res;
        }

        /// <summary>Sets every byte of <paramref name="data"/> to <paramref name="val"/>.</summary>
        public static void MemSet(byte[] data, byte val)
        {
            for (int i = 0; i < data.Length; i++) data[i] = val;
        }

        /// <summary>Reports progress when a worker is given and reports it.</summary>
        public static void SetProgress(BackgroundWorker wrk, int percent)
        {
            if (wrk != null && wrk.WorkerReportsProgress)
                wrk.ReportProgress(percent);
        }

        /// <summary>Upper-case hex text of an integral value without prefix or leading zeros ("FFFF").
        /// Negative values give their two's-complement 64-bit form.</summary>
        public static string ToHex(decimal val)
        {
            return ((long)decimal.Truncate(val)).ToString("X", CultureInfo.InvariantCulture);
        }

        /// <summary>A UTC time in the zone of the given offset; with no offset, in the machine's zone.</summary>
        public static DateTime ToLocalTime(this DateTime utc, TimeSpan? offset)
        {
            if (offset == null)
                return utc.ToLocalTime();
            return DateTime.SpecifyKind(utc, DateTimeKind.Unspecified) + offset.Value;
        }
    }
}
