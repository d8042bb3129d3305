/*
 * Gives the newest paramFltProfLogTypes event codes, and its attribute points at the 2.68.0 enum.
 * Its members repeat that enum's names and values, 17 through 30.
 */
namespace OBDETO.RC5.Enums
{
    [EnumLastVersion(typeof(paramFltProfLogTypes_v2_68_0))]
    public enum paramFltProfLogTypes_LastVer 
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
            /// Code 30 has no name in the 2.45.0 enum, so casting it to that enum gives an unnamed
            /// value.
            /// </summary>
            paramFltProfEventAn=30,
    }
}
