using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using CYDENOR.Common;
using OBDETO.Localization;
using Xunit;

namespace OBDETO.Localization.Tests
{
    public class TTests
    {
        [Fact]
        public void Field_GivesTextPerLanguage()
        {
            Assert.Equal("Cancel", T.Cancel.Get(eLangs.EN));
            Assert.Equal("Отмена", T.Cancel.Get(eLangs.RU));
        }

        [Fact]
        public void Field_FallsBackToEnglish_ForLanguageWithoutText()
        {
            Assert.Equal("Cancel", T.Cancel.Get(eLangs.PL));
        }

        [Fact]
        public void GetWkoName_GivesNamePerLanguage()
        {
            Assert.Equal("System settings", T.GetWkoName(eWellknownObjects.WKO_SYS, eLangs.EN));
            Assert.Equal("Настройки защит", T.GetWkoName(eWellknownObjects.WKO_PROT, eLangs.RU));
        }

        [Fact]
        public void GetWkoName_IsNull_ForObjectWithoutName()
        {
            Assert.Null(T.GetWkoName(eWellknownObjects.ConnLog, eLangs.EN));
        }

        [Fact]
        public void FormatText_IsFilledWithCallerArguments()
        {
            Assert.Equal("Невозможно вставить a в b", T.CantPaste_0_into_1.Get(eLangs.RU).Fill("a", "b"));
        }

        [Fact]
        public void EveryField_HasEnglishAndRussian_WithSamePlaceholders()
        {
            var bad = typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(f => f.FieldType == typeof(TDict))
                .Select(f => new { f.Name, D = (TDict)f.GetValue(null) })
                .Where(x => x.D.EN == null || x.D.RU == null || Placeholders(x.D.EN) != Placeholders(x.D.RU))
                .Select(x => x.Name)
                .ToList();
            Assert.Empty(bad);
        }

        static string Placeholders(string s)
        {
            return string.Join(",", Regex.Matches(s, @"\{\d+(:[^}]*)?\}").Cast<Match>().Select(m => m.Value).Distinct().OrderBy(v => v));
        }
    }
}
