/*
 * Holds a version string constant kept as internal text.
 */
namespace OBDETO
{
    static class Constants2
    {
        internal const string VerString = "3.8.0.0";
    }
}
