/*
 * Enumerates firmware kinds, each pinned to an explicit numeric code.
 */
namespace OBDETO.Automation
{
	public enum FirmwareType
	{
		CPM = 9,
		DRVM = 5,
		MPM = 3,
		PSM = 4,
		IOM = 14,
		Host = 8,

		Menu = 10,
		Comms = 12,

		Assembly = 2,
	}
}
