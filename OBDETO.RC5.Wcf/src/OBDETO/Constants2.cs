/*
 * Holds the version string that the assembly attributes use as both versions.
 */
namespace OBDETO
{
    static class Constants2
    {
        internal const string VerString = "3.8.0.0";

    }
}
