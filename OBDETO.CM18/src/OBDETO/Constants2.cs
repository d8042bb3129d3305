/*
 * Holds an internal version string constant for this assembly.
 */
using CYDENOR.Common;

namespace OBDETO
{
    /// <summary>Внутренние константы</summary>
    internal static class Constants2
    {
        internal const string VerString = "3.8.0.0" ;
    }
}
