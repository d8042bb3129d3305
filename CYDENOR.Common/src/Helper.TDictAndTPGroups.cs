// Members of CYDENOR.Common that part 013 (OBDETO.Data) uses and that the library did not hold yet.
using System.Globalization;

namespace CYDENOR.Common
{
    public static partial class Helper
    {
        /// <summary>The text in the language of the current UI culture (EN when it has none).</summary>
        public static string Get(this TDict dict)
        {
            return dict.Get(CultureInfo.CurrentUICulture.ToLang());
        }
    }

    /// <summary>Sides of a teleprotection link; the member name is the alias of the side structure.</summary>
    public enum eTPSideGroups
    {
        Side1,
    }

    /// <summary>Teleprotection channel groups; the member name is the alias of the group structure.</summary>
    public enum eTPChannelGroups
    {
        Group1,
    }
}
