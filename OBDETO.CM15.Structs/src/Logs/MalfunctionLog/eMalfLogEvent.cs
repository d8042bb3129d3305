/*
 * Maps the numeric codes of malfunction log entries to names and pins each code to a fixed value,
 * so a raw int read from the log casts straight to its event. A few extra names alias existing
 * codes, so one value can carry two names.
 */
namespace OBDETO.CM15.Structs.Logs.MalfunctionLog
{
    /// <summary>
    /// Explicit values end at 44; the members after it continue implicitly, so DRVM_disconnected is
    /// 45 and Disabled_communication_with_feeder is 53.
    /// </summary>
    enum eMalfLogEvent : int
    {
        /// <summary>
        /// Zero is the enum's default, so an uninitialised or cleared field reads as
        /// MalfLogFirstMsg.
        /// </summary>
        MalfLogFirstMsg = 0,
        Excessive_trip_time = 1,
        Excessive_close_time = 2,
        No_response_from_feeder = 3,
        Feeder_connection_recovery = 4,
        Excessive_trip_time_ArcProt = 5,
        FCM_fault = 6,
        FCM_recovery = 7,
        SM_coil_isolated = 8,
        SM_coil_short_circuit = 9,
        SM_coil_recovery = 10,
        CPM_disconnected = 11,
        CPM_reconnected = 12,
        RTU_disconnected = 13,
        RTU_reconnected = 14,
        Shutdown = 15,
        Power_restart = 16,
        Loss_of_auxiliary_supply = 17,
        Restoration_of_auxiliary_supply = 18,
        Low_battery_found = 19,
        Battery_restoration = 20,
        Driver_not_ready = 21,
        Driver_ready = 22,
        GSM_disconnected = 23,
        GSM_reconnected = 24,
        WiFi_disconnected = 25,
        WiFi_reconnected = 26,
        Selector_Position_fault = 27,
        Selector_Position_recovery = 28,
        SM_manually_locked = 29,
        SM_manually_unlocked = 30,
        Selector_locked = 31,
        Selector_unlocked = 32,
        RIOI_disconnected = 33,
        RIOI_connected = 34,
        /// <summary>
        /// Reserved slots keep 35–42 occupied so the explicit codes after them stay fixed.
        /// </summary>
        Reserved2 = 35,
        Reserved3 = 36,
        Reserved4 = 37,
        Reserved5 = 38,
        Reserved6 = 39,
        Reserved7 = 40,
        Reserved8 = 41,
        Reserved9 = 42,
        Toggle_switch_locked = 43,
        Toggle_switch_operation = 44,
        DRVM_disconnected,
        DRVM_reconnected,
        IOM_disconnected,
        IOM_reconnected,
        SBM_disconnected,
        SBM_reconnected,
        Phases_state_mismatch,
        Phases_state_restoration,
        Disabled_communication_with_feeder,

        // Names the malfunction log decoder (009) switches on
        ManSet = SM_manually_locked,
        ManUnset = SM_manually_unlocked,
        /// <summary>
        /// The Modbus and diagnostic codes restart at 100, leaving 54–99 unnamed; a raw code in
        /// that gap casts without error, but Enum.IsDefined returns false and ToString gives the
        /// bare number.
        /// </summary>
        ModbusWrongAddr = 100,
        ModbusWrongParamVal = 101,
        ModbusSizeExceeds = 102,
        Watchdog = 103,
        IntTemperature = 104,
        S2000DetMissing = 105,
        S2000DetNotSupported = 106,
        S2000BadEventsOnProto = 107,
        S2000BadEventsOnProtoRs485 = 108
    }
}
