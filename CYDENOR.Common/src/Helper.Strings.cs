using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace CYDENOR.Common
{
    /// <summary>The maker's general helpers; most are also extension methods.</summary>
    public static partial class Helper
    {
        /// <summary>string.Format with the invariant culture; with no arguments the format is returned as is.</summary>
        public static string Fill(this string format, params object[] args)
        {
            if (format == null) return null;
            if (args == null || args.Length == 0) return format;
            return string.Format(CultureInfo.InvariantCulture, format, args);
        }

        public static bool IsEmpty(this string s)
        {
            return string.IsNullOrEmpty(s);
        }

        public static bool IsNotEmpty(this string s)
        {
            return !string.IsNullOrEmpty(s);
        }

        /// <summary>True for null or an empty sequence.</summary>
        public static bool IsEmpty<T>(this IEnumerable<T> items)
        {
            if (items == null) return true;
            var coll = items as ICollection<T>;
            if (coll != null) return coll.Count == 0;
            return !items.Any();
        }

        public static bool IsNotEmpty<T>(this IEnumerable<T> items)
        {
            return !IsEmpty(items);
        }

        /// <summary>DateTime.MinValue counts as no date.</summary>
        public static bool IsEmpty(this DateTime date)
        {
            return date == DateTime.MinValue;
        }

        /// <summary>Case-insensitive (invariant) string equality; two nulls are equal.</summary>
        public static bool StrCmpI(this string a, string b)
        {
            return string.Equals(a, b, StringComparison.InvariantCultureIgnoreCase);
        }

        public static bool StartsWithI(this string s, string prefix)
        {
            if (s == null || prefix == null) return false;
            return s.StartsWith(prefix, StringComparison.InvariantCultureIgnoreCase);
        }

        public static bool EndsWithI(this string s, string suffix)
        {
            if (s == null || suffix == null) return false;
            return s.EndsWith(suffix, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>Removes <paramref name="prefix"/> when <paramref name="s"/> starts with it (case-sensitive).</summary>
        public static string RemovePrefix(this string s, string prefix)
        {
            if (s == null || string.IsNullOrEmpty(prefix)) return s;
            return s.StartsWith(prefix, StringComparison.Ordinal) ? s.Substring(prefix.Length) : s;
        }

        /// <summary>Removes <paramref name="suffix"/> when <paramref name="s"/> ends with it (case-sensitive).</summary>
        public static string RemoveSuffix(this string s, string suffix)
        {
            if (s == null || string.IsNullOrEmpty(suffix)) return s;
            return s.EndsWith(suffix, StringComparison.Ordinal) ? s.Substring(0, s.Length - suffix.Length) : s;
        }

        public static string RemovePrefixI(this string s, string prefix)
        {
            if (s == null || string.IsNullOrEmpty(prefix)) return s;
            return StartsWithI(s, prefix) ? s.Substring(prefix.Length) : s;
        }

        public static string RemoveSuffixI(this string s, string suffix)
        {
            if (s == null || string.IsNullOrEmpty(suffix)) return s;
            return EndsWithI(s, suffix) ? s.Substring(0, s.Length - suffix.Length) : s;
        }

        /// <summary>Strips one pair of surrounding double quotes; embedded quotes are left as they are.</summary>
        public static string UnQuote(this string s)
        {
            if (s != null && s.Length >= 2 && s[0] == '"' && s[s.Length - 1] == '"')
                return s.Substring(1, s.Length - 2);
            return s;
        }

        /// <summary>Joins the items' texts with <paramref name="separator"/>; null items give empty text.</summary>
        public static string Join<T>(this IEnumerable<T> items, string separator)
        {
            if (items == null) return string.Empty;
            return string.Join(separator, items.Select(o => o == null ? string.Empty : o.ToString()));
        }

        /// <summary>Splits on a whole separator string, keeping empty entries.</summary>
        public static string[] Split(this string s, string separator)
        {
            if (s == null) return new string[0];
            return s.Split(new[] { separator }, StringSplitOptions.None);
        }

        /// <summary>Replaces every character that is not allowed in a file name or path.</summary>
        public static string ReplaceInvalidPathChars(this string s, char replacement = '_')
        {
            if (s == null) return null;
            var invalid = new HashSet<char>(Path.GetInvalidFileNameChars().Concat(Path.GetInvalidPathChars()));
            // The maker's programs run on Windows, where these are never allowed in a name either.
            foreach (char c in "<>:\"/\\|?*") invalid.Add(c);
            var sb = new StringBuilder(s.Length);
            foreach (char c in s)
                sb.Append(invalid.Contains(c) || c < ' ' ? replacement : c);
            return sb.ToString();
        }

        /// <summary>Text of a number without trailing zeros, invariant culture ("0.25", "3").</summary>
        public static string ToString2(this decimal val)
        {
            return val.ToString("0.############################", CultureInfo.InvariantCulture);
        }
    }
}
