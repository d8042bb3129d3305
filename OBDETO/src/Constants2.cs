/*
 * Assembly version string, kept const so the AssemblyVersion attribute accepts it.
 */
namespace OBDETO
{
    internal static class Constants2
    {
        internal const string VerString = "3.8.0.0";
    }
}
