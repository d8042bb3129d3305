/*
 * Enumerates settings kinds by explicit code, with Unknown as zero.
 */
namespace OBDETO.Automation
{
	public enum SettingsType
	{
		Unknown = 0,
		Sys = 13,
		Prot = 12,
		Comms = 11,
		UDDG = 14,
		EnergyMeter = 16,
		SensorSim = 32,
		ProtConf = 30,
		FuncConf = 31,
		/// <summary>
		/// These aliases reuse earlier codes, so they compare equal to those members.
		/// </summary>
		Communication = Sys,
		Standard = Comms,
		ProtectionN1 = Prot,
		IndicationSignalsN1 = UDDG,
	}
}
