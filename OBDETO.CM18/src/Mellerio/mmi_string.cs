using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace OBDETO.CM18.Mellerio
{
    /// <summary>
    /// Строки MMI (файлы strings-*.xml): корень "strings", элементы "string" с id и текстом на
    /// каждом языке.
    /// </summary>
    [Serializable]
    [XmlRoot("strings")]
    public class mmi_string_collection
    {
        public mmi_string_collection() { }

        public mmi_string_collection(mmi_string[] strings)
        {
            Strings = strings;
        }

        [XmlElement("string")]
        public mmi_string[] Strings { get; set; }
    }

    /// <summary>Одна строка MMI: идентификатор и переводы</summary>
    [Serializable]
    public class mmi_string
    {
        public enum lang
        {
            en,
            ru
        }

        public mmi_string() { }

        public mmi_string(string id, string en, string ru)
        {
            Id = id;
            // A missing translation is left out, so GetString returns null for that language.
            var vals = new List<value>();
            if (en != null)
                vals.Add(new value(lang.en, en));
            if (ru != null)
                vals.Add(new value(lang.ru, ru));
            Values = vals.ToArray();
        }

        [XmlAttribute("id")]
        public string Id { get; set; }

        [XmlElement("value")]
        public value[] Values { get; set; }

        public override string ToString()
        {
            return Id;
        }

        [Serializable]
        public class value
        {
            public value() { }

            public value(lang lang, string text)
            {
                Lang = lang;
                Text = text;
            }

            [XmlAttribute("lang")]
            public lang Lang { get; set; }

            [XmlText]
            public string Text { get; set; }
        }
    }
}
