using System;
using System.Collections.Generic;

namespace CYDENOR.Common
{
    /// <summary>A string given per language; EN is the fallback when a language has no text.</summary>
    public class TDict : Dictionary<eLangs, string>
    {
        public TDict() { }

        public TDict(string en, string ru)
        {
            EN = en;
            RU = ru;
        }

        public string EN { get { return GetOwn(eLangs.EN); } set { Set(eLangs.EN, value); } }
        public string RU { get { return GetOwn(eLangs.RU); } set { Set(eLangs.RU, value); } }
        public string PL { get { return GetOwn(eLangs.PL); } set { Set(eLangs.PL, value); } }
        public string PT { get { return GetOwn(eLangs.PT); } set { Set(eLangs.PT, value); } }
        public string ES { get { return GetOwn(eLangs.ES); } set { Set(eLangs.ES, value); } }
        public string CN { get { return GetOwn(eLangs.CN); } set { Set(eLangs.CN, value); } }

        /// <summary>The text for <paramref name="lang"/>; falls back to EN when that language has none.</summary>
        public string Get(eLangs lang)
        {
            return Get(lang, false);
        }

        /// <summary>The text for <paramref name="lang"/>. <paramref name="strict"/>: only the text stored
        /// for that language (null when it has none); otherwise falls back to EN.</summary>
        public string Get(eLangs lang, bool strict)
        {
            string s = GetOwn(lang);
            if (s != null || strict)
                return s;
            return GetOwn(eLangs.EN);
        }

        private string GetOwn(eLangs lang)
        {
            string s;
            return TryGetValue(lang, out s) && s != null ? s : null;
        }

        private void Set(eLangs lang, string value)
        {
            if (value == null) Remove(lang);
            else this[lang] = value;
        }
    }
}
