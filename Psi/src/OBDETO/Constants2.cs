/*
 * Holds a version string constant visible only inside this assembly.
 */
namespace OBDETO
{
	internal static class Constants2
	{
		internal const string VerString = "3.8.0.0";
	}
}
