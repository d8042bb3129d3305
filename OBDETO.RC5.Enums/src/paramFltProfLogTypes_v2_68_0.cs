/*
 * Holds the paramFltProfLogTypes event codes for version 2.68.0, and the latest-version enum's
 * attribute refers to this enum. Codes 17 to 29 keep the 2.45.0 numbering, so casting them between
 * the versions keeps their names.
 */
namespace OBDETO.RC5.Enums
{
    [EnumVersion("", "paramFltProfLogTypes", "2.68.0", "mpm/include/rclogs.h", "c5c1b8298d3c4010a750d9510da346417e72f949")]
    public enum paramFltProfLogTypes_v2_68_0 
    {
            paramFltProfEventIa=17,
            paramFltProfEventIb=18,
            paramFltProfEventIc=19,
            paramFltProfEventIn=20,
            paramFltProfEventI1=21,
            paramFltProfEventI2=22,
            paramFltProfEventU1P=23,
            paramFltProfEventU2P=24,
            paramFltProfEventU1M=25,
            paramFltProfEventU2M=26,
            paramFltProfEventFP=27,
            paramFltProfEventFM=28,
            paramFltProfEventClosed=29,
            /// <summary>
            /// This is the only code missing from the 2.45.0 enum. The latest-version enum repeats
            /// it with the same value.
            /// </summary>
            paramFltProfEventAn=30,
    }
}
