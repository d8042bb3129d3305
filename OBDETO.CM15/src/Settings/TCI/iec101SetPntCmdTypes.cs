/*
 * Declares an internal enum of set-point command kinds, numbered consecutively from zero and
 * closed by a trailing end marker.
 */
namespace OBDETO.CM15.Settings.TCI
{
    using System.Xml.Serialization;

    #region IEC101.XSD TYPES

    /// <summary>
    /// Only the first member has an explicit value, so each later one is the previous plus one and
    /// matches its two-digit suffix; inserting or reordering members shifts every value after the
    /// change.
    /// </summary>
    internal enum iec101SetPntCmdTypes {
        iec101SetPntCmdSetProtGroup00 = 0,
        iec101SetPntCmdSetProtGroup01,
        iec101SetPntCmdSetProtGroup02,
        iec101SetPntCmdSetProtGroup03,
        iec101SetPntCmdSetProtGroup04,
        iec101SetPntCmdSetProtGroup05,
        iec101SetPntCmdSetProtGroup06,
        iec101SetPntCmdSetProtGroup07,
        iec101SetPntCmdSetProtGroup08,
        iec101SetPntCmdSetProtGroup09,
        iec101SetPntCmdSetProtGroup10,
        iec101SetPntCmdSetProtGroup11,
        iec101SetPntCmdSetProtGroup12,
        iec101SetPntCmdSetProtGroup13,
        iec101SetPntCmdSetProtGroup14,
        iec101SetPntCmdSetProtGroup15,
        iec101SetPntCmdSetProtGroup16,
        iec101SetPntCmdSetProtGroup17,
        iec101SetPntCmdSetProtGroup18,
        iec101SetPntCmdSetProtGroup19,
        iec101SetPntCmdSetProtGroup20,
        iec101SetPntCmdSetProtGroup21,
        iec101SetPntCmdSetProtGroup22,
        iec101SetPntCmdSetProtGroup23,
        iec101SetPntCmdSetProtGroup24,
        iec101SetPntCmdSetProtGroup25,
        iec101SetPntCmdSetProtGroup26,
        iec101SetPntCmdSetProtGroup27,
        iec101SetPntCmdSetProtGroup28,
        iec101SetPntCmdSetProtGroup29,
        iec101SetPntCmdSetProtGroup30,
        iec101SetPntCmdSetProtGroup31,
        /// <summary>
        /// Takes the value 32, one past ProtGroup31, which equals the number of members before it.
        /// </summary>
        iec101SetPntCmdTypeLast,
    }
    #endregion
}
