/*
 * Holds the paramFltProfLogTypes event codes that the attribute records for release 2.45.0. They
 * are numbered without gaps from 17 to 29.
 */
namespace OBDETO.RC5.Enums
{
    [EnumVersion("", "paramFltProfLogTypes", "2.45.0", "mpm/include/rclogs.h", "RC02E_Release_2_45")]
    public enum paramFltProfLogTypes_v2_45_0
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
            /// <summary>
            /// This set ends at 29. Code 30 first appears in the 2.68.0 enum, so casting a newer
            /// code here by value can give an undefined member.
            /// </summary>
            paramFltProfEventClosed=29
    }
}
