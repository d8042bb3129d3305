/*
 * Holds an assembly-internal constant with a version string.
 */
namespace OBDETO
{
    internal static class Constants2
    {
        internal const string VerString = "3.8.0.0";
    }
}
