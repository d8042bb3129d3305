using System;
using System.Globalization;
using System.IO;
using System.Threading;

namespace CYDENOR.Common
{
    public static partial class Helper
    {
        /// <summary>The language of a culture; a culture of no supported language gives EN.</summary>
        public static eLangs ToLang(this CultureInfo culture)
        {
            if (culture == null) return eLangs.EN;
            switch (culture.TwoLetterISOLanguageName.ToLowerInvariant())
            {
                case "ru": return eLangs.RU;
                case "pl": return eLangs.PL;
                case "pt": return eLangs.PT;
                case "es": return eLangs.ES;
                case "zh": return eLangs.CN;
                default: return eLangs.EN;
            }
        }

        /// <summary>The (neutral) UI culture of a language: "ru", "en", "pl", "pt", "es", "zh-CN".</summary>
        public static CultureInfo ToCulture(this eLangs lang)
        {
            switch (lang)
            {
                case eLangs.RU: return CultureInfo.GetCultureInfo("ru");
                case eLangs.PL: return CultureInfo.GetCultureInfo("pl");
                case eLangs.PT: return CultureInfo.GetCultureInfo("pt");
                case eLangs.ES: return CultureInfo.GetCultureInfo("es");
                case eLangs.CN: return CultureInfo.GetCultureInfo("zh-CN");
                default: return CultureInfo.GetCultureInfo("en");
            }
        }

        /// <summary>The specific (regional) culture of a language, for dates and numbers:
        /// ru-RU, en-US, pl-PL, pt-PT, es-ES, zh-CN.</summary>
        public static CultureInfo ToRegionalCulture(this eLangs lang)
        {
            switch (lang)
            {
                case eLangs.RU: return CultureInfo.GetCultureInfo("ru-RU");
                case eLangs.PL: return CultureInfo.GetCultureInfo("pl-PL");
                case eLangs.PT: return CultureInfo.GetCultureInfo("pt-PT");
                case eLangs.ES: return CultureInfo.GetCultureInfo("es-ES");
                case eLangs.CN: return CultureInfo.GetCultureInfo("zh-CN");
                default: return CultureInfo.GetCultureInfo("en-US");
            }
        }

        /// <summary>Deletes a directory with all its contents (read-only files too). With
        /// <paramref name="waitUntilDeleted"/> it returns only once the directory is gone, since a
        /// delete can finish after Directory.Delete returns.</summary>
        public static void DeleteDirectory(string path, bool waitUntilDeleted = true)
        {
            if (!Directory.Exists(path)) return;
            foreach (var f in Directory.GetFiles(path, "*", SearchOption.AllDirectories))
                File.SetAttributes(f, FileAttributes.Normal);
            Directory.Delete(path, true);
            if (waitUntilDeleted)
            {
                for (int i = 0; i < 50 && Directory.Exists(path); i++)
                    Thread.Sleep(20);
            }
        }
    }
}
