/*
 * Enumerates log kinds by explicit code, with Unknown as zero, the default value.
 */
namespace OBDETO.Automation
{
	public enum LogType
	{
		Unknown = 0,
		EventLog = 1,
		ChangeLog = 2,
		CommsLog = 3,
		FaultProfile = 4,
		LoadProfile = 5,
		MalfunctionLog = 6,
		OscLog = 9,

		/// <summary>
		/// Energy meter log codes run from 17 to 20.
		/// </summary>
		EnergyMeterLog = 17,
		EnergyMeterEventLog = 18,
		EnergyMeterChangeLog = 19,
		EnergyMeterMonthlyLog = 20,
	}
}
