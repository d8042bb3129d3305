using System;
using System.Globalization;
using System.Xml.Serialization;

namespace OBDETO.Data
{
    /// <summary>
    /// Named task argument, kept as text in the connection log (Params/i).
    /// The prefix groups parameters of one object (e.g. "Cfg" for the connection settings),
    /// the name stays bare so readers can switch on it.
    /// </summary>
    [Serializable]
    public class CMTaskParam
    {
        /// <summary>Для сериализации</summary>
        public CMTaskParam() { }

        public CMTaskParam(string name, object value) : this(null, name, value) { }

        public CMTaskParam(string prefix, string name, object value)
        {
            Prefix = prefix;
            Name = name;
            Value = ValueToString(value);
        }

        [XmlAttribute("Prefix")]
        public string Prefix { get; set; }
        [XmlAttribute("Name")]
        public string Name { get; set; }
        [XmlAttribute("Value")]
        public string Value { get; set; }

        /// <summary>
        /// Enums by name, bools as True/False, numbers in the invariant culture and times
        /// round-trip, so bool.Parse, int.Parse and Enum.Parse read them back.
        /// </summary>
        private static string ValueToString(object value)
        {
            if (value == null) return null;
            if (value is DateTime) return ((DateTime)value).ToString("o", CultureInfo.InvariantCulture);
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

    }
}
