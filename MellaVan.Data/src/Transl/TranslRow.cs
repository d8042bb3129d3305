/*
 * Holds one translatable row's name and description: the original Translation objects passed to
 * the constructor plus edited ones kept in NameNew and DescriptionNew. Per-language properties
 * read the edited text first and fall back to the original, and every write goes into the edited
 * object. Only the edited translations, alias, parent alias and device series reach XML, and empty
 * edits are left out.
 */
using System;
using CYDENOR.Common;
using MellaVan.Data.DAL;
using System.Xml.Serialization;

namespace MellaVan.Data.Transl
{
    [Serializable]
    public class TranslRow
    {
        /// <summary>
        /// The originals are private and readonly, so XmlSerializer never writes or restores them;
        /// after the parameterless constructor they stay null and reads depend on NameNew and
        /// DescriptionNew alone.
        /// </summary>
        private readonly Translation Name;
        private readonly Translation Description;

        /// <summary>
        /// Copied once from the original translations in the constructor; they stay false when an
        /// original is null or the row came from the parameterless constructor.
        /// </summary>
        [XmlIgnore]
        public readonly bool Multiline_Name;
        [XmlIgnore]
        public readonly bool Multiline_Description;

        public TranslRow() { }
        public TranslRow(eTranslType type, string alias, Translation name, Translation description)
        {
            this.Alias = alias;

            this.Name = name;
            this.Description = description;

            if (name != null)
                this.Multiline_Name = name.Multiline;

            if (description != null)
                this.Multiline_Description = description.Multiline;
        }

        private eDevSeries? _DevSeries;
        [XmlElement("DevSeries")]
        public eDevSeries? DevSeries
        {
            get { return _DevSeries; }
            set { _DevSeries = value; }
        }
        /// <summary>
        /// Follows the XmlSerializer ShouldSerialize pattern: the DevSeries element is written only
        /// when it has a value.
        /// </summary>
        public bool ShouldSerializeDevSeries()
        {
            return this.DevSeries != null;
        }

        private string _ParentAlias;
        [XmlAttribute("ParentAlias")]
        public string ParentAlias
        {
            get { return _ParentAlias; }
            set { _ParentAlias = value; }
        }

        private string _Alias;
        [XmlAttribute("Alias")]
        public string Alias
        {
            get { return _Alias; }
            set { _Alias = value; }
        }

        private bool _IsWellKnown;
        [XmlIgnore]
        public bool IsWellknownName
        {
            get { return _IsWellKnown; }
            set { _IsWellKnown = value; }
        }

        private Translation _NameNew;
        [XmlElement("Name")]
        public Translation NameNew
        {
            get
            {
                return _NameNew;
            }
            set
            {
                _NameNew = value;
            }
        }
        /// <summary>
        /// A NameNew that exists but is empty is left out of the XML, just like a null one.
        /// </summary>
        public bool ShouldSerializeNameNew()
        {
            return (this.NameNew != null && this.NameNew.IsNotEmpty);
        }

        private Translation _DescriptionNew;
        [XmlElement("Description")]
        public Translation DescriptionNew
        {
            get { return _DescriptionNew; }
            set { _DescriptionNew = value; }
        }
        public bool ShouldSerializeDescriptionNew()
        {
            return (this.DescriptionNew != null && this.DescriptionNew.IsNotEmpty);
        }

        /// <summary>
        /// True once either edited translation has content; the originals are not compared, so an
        /// edit repeating the original text still counts.
        /// </summary>
        public bool Changed
        {
            get
            {
                return (ShouldSerializeNameNew() || ShouldSerializeDescriptionNew());
            }
        }

        /// <summary>
        /// Prefers tnew's text for lang; told is consulted only when tnew is null or yields null,
        /// and null results when both are missing.
        /// </summary>
        static string GetByLang(Translation told, Translation tnew, eLangs lang)
        {
            if (tnew != null)
            {
                string s = tnew.GetByLang(lang, true);
                if (s != null) return s;
            }

            if (told != null)
                return told.GetByLang(lang, true);

            return null;
        }

        string GetName(eLangs lang)
        {
            return GetByLang(this.Name, this.NameNew, lang);
        }
        /// <summary>
        /// The first write creates NameNew holding just this language; later writes update it in
        /// place and never touch the original Name.
        /// </summary>
        void SetName(string value, eLangs lang)
        {
            if (this.NameNew == null)
                this.NameNew = new Translation(value, lang);
            else
                this.NameNew.SetText(value, lang);
        }

        /// <summary>
        /// Each language property routes through GetName and SetName with its own eLangs value; the
        /// Description properties below mirror this through GetDescription and SetDescription.
        /// </summary>
        [XmlIgnore]
        public string NameEN
        {
            get { return GetName(eLangs.EN); }
            set { SetName(value, eLangs.EN); }
        }

        [XmlIgnore]
        public string NameRU
        {
            get { return GetName(eLangs.RU); }
            set { SetName(value, eLangs.RU); }
        }

        [XmlIgnore]
        public string NamePL
        {
            get { return GetName(eLangs.PL); }
            set { SetName(value, eLangs.PL); }
        }

        [XmlIgnore]
        public string NamePT
        {
            get { return GetName(eLangs.PT); }
            set { SetName(value, eLangs.PT); }
        }

        [XmlIgnore]
        public string NameES
        {
            get { return GetName(eLangs.ES); }
            set { SetName(value, eLangs.ES); }
        }

        [XmlIgnore]
        public string NameCN
        {
            get { return GetName(eLangs.CN); }
            set { SetName(value, eLangs.CN); }
        }

        string GetDescription(eLangs lang)
        {
            return GetByLang(this.Description, this.DescriptionNew, lang);
        }
        /// <summary>
        /// Same create-or-update rule as SetName, applied to DescriptionNew.
        /// </summary>
        void SetDescription(string value, eLangs lang)
        {
            if (this.DescriptionNew == null)
                this.DescriptionNew = new Translation(value, lang);
            else
                this.DescriptionNew.SetText(value, lang);
        }

        [XmlIgnore]
        public string DescriptionEN
        {
            get { return GetDescription(eLangs.EN); }
            set { SetDescription(value, eLangs.EN); }
        }

        [XmlIgnore]
        public string DescriptionRU
        {
            get { return GetDescription(eLangs.RU); }
            set { SetDescription(value, eLangs.RU); }
        }

        [XmlIgnore]
        public string DescriptionPL
        {
            get { return GetDescription(eLangs.PL); }
            set { SetDescription(value, eLangs.PL); }
        }

        [XmlIgnore]
        public string DescriptionPT
        {
            get { return GetDescription(eLangs.PT); }
            set { SetDescription(value, eLangs.PT); }
        }

        [XmlIgnore]
        public string DescriptionES
        {
            get { return GetDescription(eLangs.ES); }
            set { SetDescription(value, eLangs.ES); }
        }

        [XmlIgnore]
        public string DescriptionCN
        {
            get { return GetDescription(eLangs.CN); }
            set { SetDescription(value, eLangs.CN); }
        }
    }
}
