/*
 * Holds a single internal version string constant.
 */
namespace OBDETO
{
    internal static class Constants2
    {
        internal const string VerString = "3.8.0.0";
    }
}
