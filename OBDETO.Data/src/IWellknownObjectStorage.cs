/*
 * Contract for looking up file paths to stored settings, settings changes, name cache, system
 * state and journal volumes, plus time zone offset and function configuration loading.
 */
using System;
using CYDENOR.Common;

namespace OBDETO.Data
{
	public interface IWellknownObjectStorage
	{
		string GetSettingPath(eWellknownObjects wko, eCMSettingsKinds kind, bool createDir = false);
		string GetSettingsChangesPath(bool createDir = false);
		string GetUDNameCachePath(bool createDir = false);

		string GetLastSysStatePath();
		string GetLastJournalPath(eWellknownObjects logType);
		string GetNextJournalVolumePath(eWellknownObjects logType);

		TimeSpan? GetTimeZoneUtcOffset();

		CMFuncConf LoadCMFuncConf(eCMSettingsKinds kind);
	}
}
