/*
 * Declares a progress callback that receives an overall percentage and a message text.
 */
using OBDETO.AllDevices;

namespace OBDETO.Automation
{
	public delegate void ReportFirmwareUpdateProgressDelegate(int totalPercent, string message);
}
