/*
 * Holds one internal compile-time constant, the version string 3.8.0.0.
 */
namespace OBDETO
{
    internal static class Constants2
    {
        internal const string VerString = "3.8.0.0";
    }
}
