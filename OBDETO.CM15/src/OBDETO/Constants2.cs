/*
 * Declares one internal constant holding a four-part version string.
 */
namespace OBDETO
{
    static class Constants2
    {
        internal const string VerString = "3.8.0.0";
    }
}
