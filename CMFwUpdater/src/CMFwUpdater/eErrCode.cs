/*
 * Numbered failure codes, one through ten, each naming a distinct fault the updater can report.
 */
namespace CMFwUpdater
{
    internal enum eErrCode
    {
        MultipleInstance = 1,
        NoRecloserConnected = 2,
        IncorrectCommandLine = 3,
        FirmwareFileNotExists = 4,
        IncorrectFirmwareFile = 5,
        NotCompatibleFirmwareFile = 6,
        LogDirCreationError = 7,
        SaveLogFileError = 8,
        SettingsFileError = 9,
        MaxConnectionAttemptsExceeded = 10,
    }
}
