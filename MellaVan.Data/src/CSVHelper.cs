/*
 * Converts lists of objects to and from delimited text, with one row per object and one column per
 * public property, tab-separated by default and ending rows with CRLF. Save picks the properties,
 * optionally filtered by attributes, and writes their names as a header row. It then formats each
 * value so Parse can read it back: quoted and escaped strings, round-trip dates, 1/0 booleans,
 * invariant-culture numbers and quoted enum names. Load matches header names to properties of T,
 * converts each cell with Parse by the property's type and undoes the string escaping. The file
 * methods wrap Save and Load with UTF-8 reads and writes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYDENOR.Common;
using System.Data.Linq.Mapping;
using System.Xml.Serialization;
using System.ComponentModel;
using System.IO;
using MellaVan.Data.DAL;
using System.Data.Linq;
using System.Reflection;
using System.Globalization;
using System.Text.RegularExpressions;

namespace MellaVan.Data
{
    public class CSVHelper
    {
        /// <summary>
        /// Parallel to REPLACES: the character at each index is written as the escape text at the
        /// same index. Save walks both arrays in this order and Load looks each escape up by its
        /// index, so the two arrays must keep the same length and pairing.
        /// </summary>
        static char[] CHARS = new char[] { '\\', '\t', '\r', '\n' };
        static string[] REPLACES = new string[] { @"\\", @"\t", @"\r", @"\n" };

        /// <summary>
        /// Unquotes the text before Enum.Parse and casts the boxed result through object, so T has
        /// to be the enum type itself; a name that is not a member makes Enum.Parse throw.
        /// </summary>
        static T EnumParse<T>(string str)
        {
            var v = (T)(object)(Enum.Parse(typeof(T), Helper.UnQuote(str)));
            return v;
        }

        /// <summary>
        /// Turns one cell back into a value of the property's type, mirroring the formats Save
        /// writes. Null or empty text gives null for every type, before any type test. The plain
        /// and nullable forms of each value type share a branch, so int and int? both go through
        /// int.Parse. Booleans are read as a byte to match Save's 1/0 output: 1 gives true, 0 or 2
        /// give false, and text like "true" throws. Dates use DateTimeStyles.RoundtripKind to read
        /// Save's "o" format. Text that does not fit the type makes the parse call throw.
        /// </summary>
        static object Parse(string str, Type type)
        {
            if (string.IsNullOrEmpty(str)) return null;

            if (type == typeof(string)) return Helper.UnQuote(str);
            else
            if (type == typeof(bool) || type == typeof(bool?)) return Helper.To<bool>(byte.Parse(str) == 1);
            else
            if (type == typeof(byte) || type == typeof(byte?)) return Helper.To<byte>(byte.Parse(str));
            else
            if (type == typeof(int) || type == typeof(int?)) return Helper.To<int>(int.Parse(str));
            else
            if (type == typeof(long) || type == typeof(long?)) return Helper.To<long>(long.Parse(str));
            else
            if (type == typeof(decimal) || type == typeof(decimal?)) return Helper.To<decimal>(decimal.Parse(str, CultureInfo.InvariantCulture));
            else
            if (type == typeof(double) || type == typeof(double?)) return Helper.To<double>(double.Parse(str, CultureInfo.InvariantCulture));
            else
            if (type == typeof(float) || type == typeof(float?)) return Helper.To<float>(float.Parse(str, CultureInfo.InvariantCulture));
            else
            if (type == typeof(DateTime) || type == typeof(DateTime?)) return Helper.To<DateTime>(DateTime.Parse(str, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind));
            else
            if (type == typeof(Guid) || type == typeof(Guid?)) return new Guid(str);
            else
            if (type.IsGenericType)
            {
                // Reached only for generic types not matched above. A single type argument that is
                // an enum, as in a nullable enum property, is parsed by name from the unquoted
                // text; any other generic type throws.
                var gat = type.GetGenericArguments();
                if (gat.Length > 1)
                {
                    throw new Exception(Helper.Fill("Unsupported generic type {0} for CSV-field", type));
                }
                var gtype = gat.First();
                if (gtype.IsEnum)
                {
                    return Enum.Parse(gtype, Helper.UnQuote(str));
                }

                throw new Exception(Helper.Fill("Unsupported generic type argument {0} for CSV-field", type));               
            }
            else
            if (type.IsEnum) return Enum.Parse(type, Helper.UnQuote(str));
            else throw new Exception(Helper.Fill("Unsupported data type={0}", type));
        }

        /// <summary>
        /// With no filter flag, every public property is kept in reflection order. When
        /// browsableOnly or markedAsColumn is set, a property is kept if it passes either test:
        /// Browsable(true), or Column without FullTableOnly, where FullTableOnly is let through
        /// only when skipIgnoreInSnapshot is set. useXmlIgnore also drops XmlIgnore properties, and
        /// when it is the only flag, every property without XmlIgnore is kept. Example: with
        /// browsableOnly and markedAsColumn both set, a property with Column and Browsable(false)
        /// is still written through the Column test.
        /// </summary>
        public static string Save<T>(IEnumerable<T> list, 
            char fieldDelim = '\t', 
            bool browsableOnly = false, 
            bool markedAsColumn = false,
            bool useXmlIgnore = false,
            bool skipIgnoreInSnapshot = false)
            where T : class
        {
            var props = typeof(T).GetProperties();
            if (browsableOnly || markedAsColumn || useXmlIgnore)
            {
                List<PropertyInfo> nowProps = new List<PropertyInfo>();
                foreach (var prop in props)
                {
                    var xmlignore = prop.GetCustomAttributes(typeof(XmlIgnoreAttribute), true).FirstOrDefault() as XmlIgnoreAttribute;
                    if (browsableOnly)
                    {
                        var attr = prop.GetCustomAttributes(typeof(BrowsableAttribute), true).FirstOrDefault() as BrowsableAttribute;
                        if (attr != null && attr.Browsable == true)
                        {
                            if (!useXmlIgnore || xmlignore == null)
                            {
                                nowProps.Add(prop);
                                continue;
                            }
                        }
                    }
                    if (markedAsColumn)
                    {
                        var attr = prop.GetCustomAttributes(typeof(ColumnAttribute), true).FirstOrDefault() as ColumnAttribute;
                        if (attr != null)
                        {
                            var attr2 = prop.GetCustomAttributes(typeof(FullTableOnlyAttribute), true).FirstOrDefault() as FullTableOnlyAttribute;
                            if (attr2 == null || skipIgnoreInSnapshot)
                            {
                                if (!useXmlIgnore || xmlignore == null)
                                {
                                    nowProps.Add(prop);
                                    continue;
                                }
                            }                            
                        }
                    }
                    if (!browsableOnly && !markedAsColumn)
                    {
                        if (!useXmlIgnore || xmlignore == null)
                        {
                            nowProps.Add(prop);
                        }
                    }
                }
                props = nowProps.ToArray();
            }


            var sb = new StringBuilder();
            var cnt = list.Count();

            {
                // The header holds the selected names in the same order the value loop uses, which
                // is how Load maps each column back to a property.
                var colnames = props.Select(o => o.Name).ToArray();
                sb.Append(String.Join(fieldDelim.ToString(), colnames)).Append("\r\n");

                foreach (var x in list)
                {
                    var line = new StringBuilder();
                    for (int i = 0; i < props.Length; i++)
                    {
                        var val = props[i].GetValue(x, null);
                        // Backslash, tab, CR and LF inside a string are written as the two-character
                        // escapes, so each record stays on one physical line and one field. The
                        // backslash is escaped first, so a literal "\t" already in the text reloads
                        // as itself.
                        if (val is string && val != null)
                        {
                            var valstr = (string)val;
                            if (valstr.Length > 0 && valstr.IndexOfAny(CHARS) >= 0)
                            {
                                for (int j = 0; j < CHARS.Length; j++)
                                {
                                    if (valstr.IndexOf(CHARS[j])>=0)
                                    {
                                        valstr = valstr.Replace(CHARS[j].ToString(), REPLACES[j]);
                                    }
                                }                                
                            }

                            // Strings are wrapped in double quotes, which Parse passes through
                            // Helper.UnQuote when reading.
                            line.Append("\"" + valstr + "\"");
                        }
                        else
                        if ((val is DateTime || val is DateTime?) && val != null)
                        {
                            // The "o" round-trip format keeps the Kind and all seven fractional
                            // digits, and Parse reads it back with DateTimeStyles.RoundtripKind.
                            line.Append(((DateTime)val).ToString("o", CultureInfo.InvariantCulture));
                        }
                        else
                        if ((val is bool || val is bool?) && val != null)
                        {
                            // Written as 1 or 0 because Parse reads booleans with byte.Parse.
                            line.Append(((bool)val) ? "1" : "0");
                        }
                        else
                        if ((val is decimal || val is decimal?) && val != null)
                        {
                            line.Append(((decimal)val).ToString(CultureInfo.InvariantCulture));
                        }
                        else
                        if ((val is double || val is float) && val != null)
                        {
                            // Invariant culture keeps the decimal point as '.', which is what
                            // Parse's invariant-culture parse expects.
                            line.Append(Convert.ToString(val, CultureInfo.InvariantCulture));
                        }
                        else
                        if (val is Enum && val != null)
                        {                            
                            // Enums are written by name in quotes and Parse looks the name up, so
                            // renaming an enum member stops older text from loading.
                            line.Append("\"" + val.ToString() + "\"");
                        }
                        else
                        {
                            // Null values append nothing, giving an empty cell that Parse turns
                            // back into null. Other types use the current culture's ToString.
                            line.Append(val);
                        }
                        // No delimiter follows the last field, so each row has as many delimiters
                        // as the header.
                        if (i != props.Length-1)
                        {
                            line.Append(fieldDelim);
                        }
                    }
                    sb.Append(line.ToString()).Append("\r\n");
                }
                return sb.ToString();
            }
        }


        /// <summary>
        /// Rebuilds objects from text in Save's layout. Lines are split on CRLF and empty lines are
        /// dropped, so the first remaining line must be the header and each later line fills one
        /// array element: a header plus three rows gives an array of length 3. Empty text leaves no
        /// header, which makes the array size negative and throws. Header names are matched to
        /// public properties by exact, case-sensitive name. Unknown columns are ignored, and
        /// properties with no column keep the value new T() gives them. The referenced string is
        /// only read.
        /// </summary>
        public static T[] Load<T>(ref string str, char fieldDelim = '\t') 
            where T : class, new()
        {
            var lines = str.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            var ii = 0;
            var props = typeof(T).GetProperties();
            Dictionary<PropertyInfo, int> dictprop = new Dictionary<PropertyInfo, int>();
            T[] ret = new T[lines.Length - 1];

            for (ii = 0; ii < lines.Length; ii++)
            {
                var line = lines[ii].Split(new char[] { fieldDelim });
                if (ii == 0)
                {
                    for (int jj = 0; jj < line.Length; jj++)
                    {
                        var colname = line[jj];
                        // A quoted header name loses its first and last characters; Save itself
                        // writes names without quotes.
                        if (colname.StartsWith("\""))
                        {
                            colname = colname.Substring(1, colname.Length - 2);
                        }
                        var prop = props.FirstOrDefault(o => o.Name == colname);
                        if (prop != null)
                        {
                            // Maps each property to its column index; a name repeated in the
                            // header makes Dictionary.Add throw ArgumentException.
                            dictprop.Add(prop, jj);
                        }
                    }
                }
                else
                {
                    T item = new T();

                    foreach (var o in dictprop)
                    {
                        // Each cell is read by its header column index, so a row with fewer fields
                        // than that index throws IndexOutOfRangeException. An empty cell becomes
                        // null.
                        var val = Parse(line[o.Value], o.Key.PropertyType);
                        if (val != null && o.Key.PropertyType == typeof(string))
                        {
                            var valstr = (string)val;
                            if (!string.IsNullOrEmpty(valstr))
                            {
                                // Reverses the escaping done in Save in one pass, using the same index
                                // pairing of REPLACES to CHARS, so an escaped backslash before t, r or n
                                // stays a backslash. A backslash before any other character is kept.
                                valstr = Regex.Replace(valstr, @"\\[\\trn]", m => CHARS[Array.IndexOf(REPLACES, m.Value)].ToString());
                                val = valstr;
                            }
                        }
                        // Read-only properties are skipped, so their columns are parsed but not
                        // stored.
                        if (o.Key.CanWrite)
                        {
                            o.Key.SetValue(item, val, null);
                        }
                    }
                    // Element ii - 1 is filled because index 0 of lines was the header.
                    ret[ii - 1] = item;
                }
            }

            return ret;
        }

        /// <summary>
        /// Reads the whole file as UTF-8 text and hands it to Load with the same delimiter.
        /// </summary>
        public static T[] LoadFromFile<T>(string path, 
            char fieldDelim = '\t') where T : class, new()
        {
            var str = File.ReadAllText(path, Encoding.UTF8);
            return Load<T>(ref str, fieldDelim);
        }

        /// <summary>
        /// Writes Save's output as UTF-8, replacing any existing file. skipIgnoreInSnapshot is not
        /// passed, so when markedAsColumn is set, FullTableOnly columns are left out unless the
        /// Browsable test lets them in.
        /// </summary>
        public static void SaveToFile<T>(string path, 
            IEnumerable<T> list, 
            char fieldDelim = '\t',
            bool browsableOnly = false,
            bool markedAsColumn = false,
            bool useXmlIgnore = false)
            where T : class
        {
            var str = Save<T>(list, fieldDelim, browsableOnly, markedAsColumn,useXmlIgnore);
            File.WriteAllText(path, str, Encoding.UTF8);            
        }
    }

}
