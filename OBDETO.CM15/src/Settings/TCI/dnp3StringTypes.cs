/*
 * Defines consecutive string identifiers starting at zero, with a closing terminator value.
 */
namespace OBDETO.CM15.Settings.TCI

{

    internal enum dnp3StringTypes
    {
        dnp3StringSoftwareVersion00 = 0,
        /// <summary>
        /// Values continue implicitly from 1, so each ds_000 member equals its numeric suffix, up
        /// to 31.
        /// </summary>
        ds_000_01,
        ds_000_02,
        ds_000_03,
        ds_000_04,
        ds_000_05,
        ds_000_06,
        ds_000_07,
        ds_000_08,
        ds_000_09,
        ds_000_10,
        ds_000_11,
        ds_000_12,
        ds_000_13,
        ds_000_14,
        ds_000_15,
        ds_000_16,
        ds_000_17,
        ds_000_18,
        ds_000_19,
        ds_000_20,
        ds_000_21,
        ds_000_22,
        ds_000_23,
        ds_000_24,
        ds_000_25,
        ds_000_26,
        ds_000_27,
        ds_000_28,
        ds_000_29,
        ds_000_30,
        ds_000_31,

        /// <summary>
        /// Equals 32, one past the final entry, so it matches the number of members before it.
        /// </summary>
        dnp3StringTypeLast

    }    




}
