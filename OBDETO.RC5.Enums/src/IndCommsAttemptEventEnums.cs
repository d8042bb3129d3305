/*
 * Defines one enum per version string for the same set of named refusal reasons, so a raw integer
 * can be decoded with the table that matches its version. Each copy carries an EnumVersion
 * attribute naming logCommsRefusalReasonTypes, its version string and the rclogs.h header path.
 * Codes 0 through 13 keep the same names and values in every table, and later tables mostly append
 * new reasons after them. Each enum ends with logCommsRefusalReasonTypeLast, whose value equals
 * the count of reasons before it, so that value shifts whenever a reason is added or dropped.
 * Decoding with another version's table silently mislabels any code at 14 or above.
 */
namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// Earliest table here, with 14 reasons numbered 0 through 13. A raw 14 is the end marker in
    /// this version, while from 2.50.0 onward the same 14 means VRCpowerFail.
    /// </summary>
    [EnumVersion("", "logCommsRefusalReasonTypes", "2.45.0", "mpm/include/rclogs.h", "RC02E_Release_2_45")]
    public enum logCommsRefusalReasonTypes_v2_45_0
    {
        /// <summary>
        /// Values are written out so each name keeps a fixed integer; reordering or renumbering a
        /// member would change how stored raw values decode.
        /// </summary>
        logCommsRefusalReasonLocalOn = 0,
        logCommsRefusalReasonRemoteOn = 1,
        logCommsRefusalReasonInsufficientRights = 2,
        logCommsRefusalReasonProtActive = 3,
        logCommsRefusalReasonAGTactive = 4,
        logCommsRefusalReasonABRnotAllowed = 5,
        logCommsRefusalReasonButtonDisabled = 6,
        logCommsRefusalReasonIOMtestMode = 7,
        logCommsRefusalReasonIOMdisconn = 8,
        logCommsRefusalReasonIOMfault = 9,
        logCommsRefusalReasonDRVMfault = 10,
        logCommsRefusalReasonPSMfault = 11,
        logCommsRefusalReasonBadConfirmPassword = 12,
        logCommsRefusalReasonHLTactive = 13,
        /// <summary>
        /// End marker rather than a reason; its value 14 is the number of reasons listed above it.
        /// </summary>
        logCommsRefusalReasonTypeLast = 14,
    }

    /// <summary>
    /// Adds VRCpowerFail at 14 and moves TypeLast to 15; every code below 14 matches 2.45.0.
    /// </summary>
    [EnumVersion("", "logCommsRefusalReasonTypes", "2.50.0", "mpm/include/rclogs.h", "RC02E_Release_2.50E")]
    public enum logCommsRefusalReasonTypes_v2_50_0
    {
        logCommsRefusalReasonLocalOn = 0,
        logCommsRefusalReasonRemoteOn = 1,
        logCommsRefusalReasonInsufficientRights = 2,
        logCommsRefusalReasonProtActive = 3,
        logCommsRefusalReasonAGTactive = 4,
        logCommsRefusalReasonABRnotAllowed = 5,
        logCommsRefusalReasonButtonDisabled = 6,
        logCommsRefusalReasonIOMtestMode = 7,
        logCommsRefusalReasonIOMdisconn = 8,
        logCommsRefusalReasonIOMfault = 9,
        logCommsRefusalReasonDRVMfault = 10,
        logCommsRefusalReasonPSMfault = 11,
        logCommsRefusalReasonBadConfirmPassword = 12,
        logCommsRefusalReasonHLTactive = 13,
        logCommsRefusalReasonVRCpowerFail = 14,
        /// <summary>
        /// Marker moves from 14 to 15 because one reason was appended.
        /// </summary>
        logCommsRefusalReasonTypeLast = 15,
    }

    /// <summary>
    /// Adds CommandDelay at 15 on top of the 2.50.0 set, pushing TypeLast to 16.
    /// </summary>
    [EnumVersion("", "logCommsRefusalReasonTypes", "2.51.0", "mpm/include/rclogs.h", "RC02E_Release_2.51E")]
    public enum logCommsRefusalReasonTypes_v2_51_0
    {
        logCommsRefusalReasonLocalOn = 0,
        logCommsRefusalReasonRemoteOn = 1,
        logCommsRefusalReasonInsufficientRights = 2,
        logCommsRefusalReasonProtActive = 3,
        logCommsRefusalReasonAGTactive = 4,
        logCommsRefusalReasonABRnotAllowed = 5,
        logCommsRefusalReasonButtonDisabled = 6,
        logCommsRefusalReasonIOMtestMode = 7,
        logCommsRefusalReasonIOMdisconn = 8,
        logCommsRefusalReasonIOMfault = 9,
        logCommsRefusalReasonDRVMfault = 10,
        logCommsRefusalReasonPSMfault = 11,
        logCommsRefusalReasonBadConfirmPassword = 12,
        logCommsRefusalReasonHLTactive = 13,
        logCommsRefusalReasonVRCpowerFail = 14,
        logCommsRefusalReasonCommandDelay = 15,
        /// <summary>
        /// Count of reasons 0 through 15, which is 16.
        /// </summary>
        logCommsRefusalReasonTypeLast = 16,
    }

    /// <summary>
    /// Adds IOItripInputActive at 16, so TypeLast becomes 17.
    /// </summary>
    [EnumVersion("", "logCommsRefusalReasonTypes", "2.57.2", "mpm/include/rclogs.h", "281ff4d7f8cae464dce1143d6bd01ddc1b4aae79")]
    public enum logCommsRefusalReasonTypes_v2_57_2
    {
        logCommsRefusalReasonLocalOn = 0,
        logCommsRefusalReasonRemoteOn = 1,
        logCommsRefusalReasonInsufficientRights = 2,
        logCommsRefusalReasonProtActive = 3,
        logCommsRefusalReasonAGTactive = 4,
        logCommsRefusalReasonABRnotAllowed = 5,
        logCommsRefusalReasonButtonDisabled = 6,
        logCommsRefusalReasonIOMtestMode = 7,
        logCommsRefusalReasonIOMdisconn = 8,
        logCommsRefusalReasonIOMfault = 9,
        logCommsRefusalReasonDRVMfault = 10,
        logCommsRefusalReasonPSMfault = 11,
        logCommsRefusalReasonBadConfirmPassword = 12,
        logCommsRefusalReasonHLTactive = 13,
        logCommsRefusalReasonVRCpowerFail = 14,
        logCommsRefusalReasonCommandDelay = 15,
        /// <summary>
        /// Only the tables for 2.57.2, 2.62.4, 2.67.0, the three 2.76 versions and 2.77.3 define
        /// code 16 as this reason.
        /// </summary>
        logCommsRefusalReasonIOItripInputActive = 16,
        logCommsRefusalReasonTypeLast = 17,
    }

    /// <summary>
    /// Unlike 2.57.2, this table has no IOItripInputActive, so it matches 2.51.0 member for member
    /// and TypeLast is 16. Example: a raw 16 decodes as IOItripInputActive with the 2.57.2 enum but
    /// as TypeLast with this one.
    /// </summary>
    [EnumVersion("", "logCommsRefusalReasonTypes", "2.57.3", "mpm/include/rclogs.h", "2bf7bba951fd19698dc5980d4fe120c790c6f405")]
    public enum logCommsRefusalReasonTypes_v2_57_3
    {
        logCommsRefusalReasonLocalOn = 0,
        logCommsRefusalReasonRemoteOn = 1,
        logCommsRefusalReasonInsufficientRights = 2,
        logCommsRefusalReasonProtActive = 3,
        logCommsRefusalReasonAGTactive = 4,
        logCommsRefusalReasonABRnotAllowed = 5,
        logCommsRefusalReasonButtonDisabled = 6,
        logCommsRefusalReasonIOMtestMode = 7,
        logCommsRefusalReasonIOMdisconn = 8,
        logCommsRefusalReasonIOMfault = 9,
        logCommsRefusalReasonDRVMfault = 10,
        logCommsRefusalReasonPSMfault = 11,
        logCommsRefusalReasonBadConfirmPassword = 12,
        logCommsRefusalReasonHLTactive = 13,
        logCommsRefusalReasonVRCpowerFail = 14,
        logCommsRefusalReasonCommandDelay = 15,
        /// <summary>
        /// Sixteen reasons, 0 through 15, so the marker is 16 here even though the previous table
        /// put it at 17.
        /// </summary>
        logCommsRefusalReasonTypeLast = 16,
    }

    /// <summary>
    /// Same members and values as 2.57.2, including IOItripInputActive at 16, with TypeLast at 17.
    /// </summary>
    [EnumVersion("", "logCommsRefusalReasonTypes", "2.62.4", "mpm/include/rclogs.h", "9cac7fcf8e4db2158f6755e49e59d45719b8ed06")]
    public enum logCommsRefusalReasonTypes_v2_62_4
    {
        logCommsRefusalReasonLocalOn = 0,
        logCommsRefusalReasonRemoteOn = 1,
        logCommsRefusalReasonInsufficientRights = 2,
        logCommsRefusalReasonProtActive = 3,
        logCommsRefusalReasonAGTactive = 4,
        logCommsRefusalReasonABRnotAllowed = 5,
        logCommsRefusalReasonButtonDisabled = 6,
        logCommsRefusalReasonIOMtestMode = 7,
        logCommsRefusalReasonIOMdisconn = 8,
        logCommsRefusalReasonIOMfault = 9,
        logCommsRefusalReasonDRVMfault = 10,
        logCommsRefusalReasonPSMfault = 11,
        logCommsRefusalReasonBadConfirmPassword = 12,
        logCommsRefusalReasonHLTactive = 13,
        logCommsRefusalReasonVRCpowerFail = 14,
        logCommsRefusalReasonCommandDelay = 15,
        logCommsRefusalReasonIOItripInputActive = 16,
        logCommsRefusalReasonTypeLast = 17,
    }

    /// <summary>
    /// Adds BlockedByCCV at 17 after the 2.62.4 set, and TypeLast becomes 18.
    /// </summary>
    [EnumVersion("", "logCommsRefusalReasonTypes", "2.67.0", "mpm/include/rclogs.h", "2e1837675d613037b0691f35aaf109e53355e79d")]
    public enum logCommsRefusalReasonTypes_v2_67_0
    {
        logCommsRefusalReasonLocalOn = 0,
        logCommsRefusalReasonRemoteOn = 1,
        logCommsRefusalReasonInsufficientRights = 2,
        logCommsRefusalReasonProtActive = 3,
        logCommsRefusalReasonAGTactive = 4,
        logCommsRefusalReasonABRnotAllowed = 5,
        logCommsRefusalReasonButtonDisabled = 6,
        logCommsRefusalReasonIOMtestMode = 7,
        logCommsRefusalReasonIOMdisconn = 8,
        logCommsRefusalReasonIOMfault = 9,
        logCommsRefusalReasonDRVMfault = 10,
        logCommsRefusalReasonPSMfault = 11,
        logCommsRefusalReasonBadConfirmPassword = 12,
        logCommsRefusalReasonHLTactive = 13,
        logCommsRefusalReasonVRCpowerFail = 14,
        logCommsRefusalReasonCommandDelay = 15,
        logCommsRefusalReasonIOItripInputActive = 16,
        /// <summary>
        /// Code 17 is first defined in this table and keeps this name in every later one.
        /// </summary>
        logCommsRefusalReasonBlockedByCCV = 17,
        logCommsRefusalReasonTypeLast = 18,
    }

    /// <summary>
    /// Largest table here at 22 reasons: after the 2.67.0 set it adds OperModeDisable at 18,
    /// CCVAllAllowedDisable at 19, IOMModeEnabled at 20 and VOIMtripInputActive at 21, with
    /// TypeLast at 22.
    /// </summary>
    [EnumVersion("", "logCommsRefusalReasonTypes", "2.76.35", "mpm/include/rclogs.h", "TELCOMMS (2.76.35)-(02.09.2020)")]
    public enum logCommsRefusalReasonTypes_v2_76_35
    {
        logCommsRefusalReasonLocalOn = 0,
        logCommsRefusalReasonRemoteOn = 1,
        logCommsRefusalReasonInsufficientRights = 2,
        logCommsRefusalReasonProtActive = 3,
        logCommsRefusalReasonAGTactive = 4,
        logCommsRefusalReasonABRnotAllowed = 5,
        logCommsRefusalReasonButtonDisabled = 6,
        logCommsRefusalReasonIOMtestMode = 7,
        logCommsRefusalReasonIOMdisconn = 8,
        logCommsRefusalReasonIOMfault = 9,
        logCommsRefusalReasonDRVMfault = 10,
        logCommsRefusalReasonPSMfault = 11,
        logCommsRefusalReasonBadConfirmPassword = 12,
        logCommsRefusalReasonHLTactive = 13,
        logCommsRefusalReasonVRCpowerFail = 14,
        logCommsRefusalReasonCommandDelay = 15,
        logCommsRefusalReasonIOItripInputActive = 16,
        logCommsRefusalReasonBlockedByCCV = 17,
        /// <summary>
        /// Codes 18 and 19 are present in all three 2.76 tables and in 2.77.3.
        /// </summary>
        logCommsRefusalReasonOperModeDisable = 18,
        logCommsRefusalReasonCCVAllAllowedDisable = 19,
        /// <summary>
        /// Codes 20 and 21 exist only in this table and the 2.77.3 one; the 2.76.69 and 2.76.7
        /// tables stop at 19.
        /// </summary>
        logCommsRefusalReasonIOMModeEnabled = 20,
        logCommsRefusalReasonVOIMtripInputActive = 21,
        logCommsRefusalReasonTypeLast = 22,
    }

    /// <summary>
    /// Keeps codes 18 and 19 from 2.76.35 but has neither IOMModeEnabled nor VOIMtripInputActive,
    /// so TypeLast is 20. A raw 20 therefore reads as IOMModeEnabled under 2.76.35 but as TypeLast
    /// here.
    /// </summary>
    [EnumVersion("", "logCommsRefusalReasonTypes", "2.76.69", "mpm/include/rclogs.h", "TELCOMMS (2.76.69)-(11.06.2020)")]
    public enum logCommsRefusalReasonTypes_v2_76_69
    {
        logCommsRefusalReasonLocalOn = 0,
        logCommsRefusalReasonRemoteOn = 1,
        logCommsRefusalReasonInsufficientRights = 2,
        logCommsRefusalReasonProtActive = 3,
        logCommsRefusalReasonAGTactive = 4,
        logCommsRefusalReasonABRnotAllowed = 5,
        logCommsRefusalReasonButtonDisabled = 6,
        logCommsRefusalReasonIOMtestMode = 7,
        logCommsRefusalReasonIOMdisconn = 8,
        logCommsRefusalReasonIOMfault = 9,
        logCommsRefusalReasonDRVMfault = 10,
        logCommsRefusalReasonPSMfault = 11,
        logCommsRefusalReasonBadConfirmPassword = 12,
        logCommsRefusalReasonHLTactive = 13,
        logCommsRefusalReasonVRCpowerFail = 14,
        logCommsRefusalReasonCommandDelay = 15,
        logCommsRefusalReasonIOItripInputActive = 16,
        logCommsRefusalReasonBlockedByCCV = 17,
        logCommsRefusalReasonOperModeDisable = 18,
        logCommsRefusalReasonCCVAllAllowedDisable = 19,
        /// <summary>
        /// Twenty reasons, 0 through 19.
        /// </summary>
        logCommsRefusalReasonTypeLast = 20,
    }

    /// <summary>
    /// Identical member for member to 2.76.69. The tables appear in file order rather than numeric
    /// version order, so this 2.76.7 copy sits after 2.76.69, and position in the file says nothing
    /// about which version is newer.
    /// </summary>
    [EnumVersion("", "logCommsRefusalReasonTypes", "2.76.7", "mpm/include/rclogs.h", "TELCOMMS (2.76.7)-(12.12.2019)")]
    public enum logCommsRefusalReasonTypes_v2_76_7
    {
        logCommsRefusalReasonLocalOn = 0,
        logCommsRefusalReasonRemoteOn = 1,
        logCommsRefusalReasonInsufficientRights = 2,
        logCommsRefusalReasonProtActive = 3,
        logCommsRefusalReasonAGTactive = 4,
        logCommsRefusalReasonABRnotAllowed = 5,
        logCommsRefusalReasonButtonDisabled = 6,
        logCommsRefusalReasonIOMtestMode = 7,
        logCommsRefusalReasonIOMdisconn = 8,
        logCommsRefusalReasonIOMfault = 9,
        logCommsRefusalReasonDRVMfault = 10,
        logCommsRefusalReasonPSMfault = 11,
        logCommsRefusalReasonBadConfirmPassword = 12,
        logCommsRefusalReasonHLTactive = 13,
        logCommsRefusalReasonVRCpowerFail = 14,
        logCommsRefusalReasonCommandDelay = 15,
        logCommsRefusalReasonIOItripInputActive = 16,
        logCommsRefusalReasonBlockedByCCV = 17,
        logCommsRefusalReasonOperModeDisable = 18,
        logCommsRefusalReasonCCVAllAllowedDisable = 19,
        /// <summary>
        /// Same marker value as 2.76.69, since both list reasons 0 through 19.
        /// </summary>
        logCommsRefusalReasonTypeLast = 20,
    }

    /// <summary>
    /// Same 22 members and values as 2.76.35, so codes 20 and 21 are defined again after being
    /// absent from the 2.76.69 and 2.76.7 tables, and TypeLast is back at 22.
    /// </summary>
    [EnumVersion("", "logCommsRefusalReasonTypes", "2.77.3", "mpm/include/rclogs.h", "TELCOMMS (2.77.3)-(09.04.2021)")]
    public enum logCommsRefusalReasonTypes_v2_77_3
    {
        logCommsRefusalReasonLocalOn = 0,
        logCommsRefusalReasonRemoteOn = 1,
        logCommsRefusalReasonInsufficientRights = 2,
        logCommsRefusalReasonProtActive = 3,
        logCommsRefusalReasonAGTactive = 4,
        logCommsRefusalReasonABRnotAllowed = 5,
        logCommsRefusalReasonButtonDisabled = 6,
        logCommsRefusalReasonIOMtestMode = 7,
        logCommsRefusalReasonIOMdisconn = 8,
        logCommsRefusalReasonIOMfault = 9,
        logCommsRefusalReasonDRVMfault = 10,
        logCommsRefusalReasonPSMfault = 11,
        logCommsRefusalReasonBadConfirmPassword = 12,
        logCommsRefusalReasonHLTactive = 13,
        logCommsRefusalReasonVRCpowerFail = 14,
        logCommsRefusalReasonCommandDelay = 15,
        logCommsRefusalReasonIOItripInputActive = 16,
        logCommsRefusalReasonBlockedByCCV = 17,
        logCommsRefusalReasonOperModeDisable = 18,
        logCommsRefusalReasonCCVAllAllowedDisable = 19,
        /// <summary>
        /// A raw 20 or 21 decodes to these names only with this table or the 2.76.35 one; with the
        /// 2.76.69 or 2.76.7 table, 20 is the end marker and 21 has no name.
        /// </summary>
        logCommsRefusalReasonIOMModeEnabled = 20,
        logCommsRefusalReasonVOIMtripInputActive = 21,
        /// <summary>
        /// Marker equals the 22 reasons above it, matching 2.76.35.
        /// </summary>
        logCommsRefusalReasonTypeLast = 22,
    }
}
