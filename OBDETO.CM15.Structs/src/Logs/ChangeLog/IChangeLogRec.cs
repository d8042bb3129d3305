/*
 * Defines the change log record contract and the codes its Event field takes. A record identifies
 * a change by event code, DS and DP numbers, data type and source, and carries the old and new
 * values as raw bytes. DS and DP are the only settable members, so code can retarget a record
 * after it has been read.
 */
using CYDENOR.Common;

namespace OBDETO.CM15.Structs.Logs.ChangeLog
{
    interface IChangeLogRec : ILogRec
    {
        ushort Event { get; }
        ushort DS { get; set; }
        ushort DP { get; set; }
        byte DataType { get; }
        byte Source { get; }
        byte[] OldVal { get; }
        byte[] NewVal { get; }

        int ValArrayLen { get; }
    }

    /// <summary>
    /// Values 39 to 41 continue after EM_settings. The other three aliases reuse existing codes:
    /// Event_EMInternal and EM_settings are both 38 and compare equal, so which name an
    /// enum-to-text conversion prints for such a value is not fixed.
    /// </summary>
    enum eChangeLogMsg
    {
        Undef = 0,
        System_settings_uploaded = 1,
        Protection_settings_uploaded = 2,
        Comms_settings_uploaded = 3,
        Protection_counters_erased = 4,
        Energy_meters_erased = 5,
        Logs_erased = 6,
        Date_Time_adjusted = 7,
        Prot_password = 8,
        Comms_password = 9,
        System_password = 10,
        PCI_password = 11,
        Control_mode_changed = 12,
        Protection_status_changed = 13,
        Configuration_setting_changed = 14,
        ME_setting_changed = 15,
        PSE_setting_changed = 16,
        RTC_setting_changed = 17,
        IDC_setting_changed = 18,
        MMI_setting_changed = 19,
        WiFi_setting_changed = 20,
        IOI_setting_changed = 21,
        TDI_setting_changed = 22,
        TCI_setting_changed = 23,
        Prot_setting_changed = 24,
        Total_CO = 25,
        Contact_wear = 26,
        TCI_counters_erased = 27,
        WiFi_status_changed = 28,
        RBLT = 29,
        ChMes_Date_Time_adjusted_new = 30,
        IOI_setting_changed_new = 31,
        IOI_event = 32,
        UDS_event = 33,
        UDS_setting_changed = 34,
        RIOI_setting_changed = 35,
        UDS_Output = 36,
        Button_X_pressed = 37,
        EM_settings = 38,

        // Names the change log decoder (009) tests for
        Event_EMInternal = EM_settings,
        Event_IOI_I = IOI_setting_changed_new,
        Job_WriteFlash_new = Prot_setting_changed,
        Event_IN_Settings = 39,
        Event_USD111 = 40,
        Event_USD222 = 41
    }

    /// <summary>
    /// A separate numbering for the energy meter change log. Its codes overlap eChangeLogMsg with
    /// other meanings (6 is Date_Time_adjusted here but Logs_erased there), so the log a record
    /// came from decides which enum reads it.
    /// </summary>
    enum eMeterChangeLogMsg
    {
        Undef = 0,
        Software_uploaded = 1,
        Profile_step_changed = 2,
        Tariff_schedule_changed = 3,
        POD_setting_changed = 4,
        Meter_settings_uploaded = 5,
        Date_Time_adjusted = 6,
        Verification_mode_changed = 7,
        Meter_password_uploaded = 8,
        Meter_logs_erased = 9,
        Meter_ME_setting_changed = 10,
        Energy_meter_clock_correction = 11,   // recorded if energy meter clock deviates from RTC time more than some preset value
        EM_setting_changed = 12,
    }
}
