
namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// Latest element-type layout. The numbers are explicit and must match
    /// CStngsProt_elemTypes_v2_84_1.
    /// </summary>
    [EnumLastVersion(typeof(CStngsProt_elemTypes_v2_84_1))]
    public enum CStngsProt_elemTypes_LastVer
    {
        /// <summary>
        /// 127 lies outside the range 0 to 43. Because enum values do not need to be ordered, it
        /// can be declared first without moving the others.
        /// </summary>
        elemTypeNone   = 127,

        /// <summary>
        /// The range elemDirStart to elemDirEnd is inclusive, from 0 to 21. Both ends alias real
        /// elements, elemOF and elemAROF.
        /// </summary>
        elemDirStart   = 0,    //enum start

        elemOF         = 0,    //OF
        elemOC1        = 1,    //OC1
        elemOC2        = 2,    //OC2
        elemOC3        = 3,    //OC3
        elemEF1        = 4,    //EF1
        elemEF2        = 5,    //EF2
        elemEF3        = 6,    //EF3
        elemAROC_old   = 7,    //old AROC
        elemLLOC       = 8,    //LLOC
        elemLLEF       = 9,    //LLEF
        elemSEF        = 10,   //SEF
        elemARSEF      = 11,   //ARSEF
        elemVU         = 12,   //VU
        elemCU         = 13,   //CU
        elemUV         = 14,   //UV
        elemARUV       = 15,   //ARUV
        elemUF         = 16,   //UF
        elemARUF       = 17,   //ARUF
        elemAROC       = 18,   //actual AROC
        elemOV         = 19,   //OV
        elemAROV       = 20,   //AROV
        elemAROF       = 21,   //AROF

        /// <summary>
        /// This equals elemAROF. An element added inside the range has to move this bound, and it
        /// would renumber elemVRC and the elements after it.
        /// </summary>
        elemDirEnd     = 21,

        elemVRC        = 22,   //VRC
        elemCLP        = 23,   //CLP
        elemBF         = 24,   //BF
        elemLS         = 25,   //LS
        elemABR        = 26,   //ABR
        elemSD         = 27,   //SD
        elemART        = 28,   //ART
        elemARLS       = 29,   //ARLS
        elemCCV        = 30,   //CCV
        elemNVS        = 31,   //NVS
        elemNAP        = 32,   //NAP
        elemARNAP      = 33,   //ARNAP
        elemSEC        = 34,   //SEC
        elemSECGenStngs= 35,   //GenStngs of SEC
        elemOCID       = 36,   //OCID
        elemEFID       = 37,   //EFID
        elemSEFID      = 38,   //SEFID
        elemARSEC      = 39,   //ARSEC
        elemNSOC       = 40,   //NSOC
        elemROCOF      = 41,   //ROCOF
        elemHLNSOC     = 42,   //HLNSOC
        elemVVS        = 43,   //VVS
        /// <summary>
        /// This is one past elemVVS, which is 43. It serves as the element count.
        /// </summary>
        elemTypeLast   = 44,   //enum end

        /// <summary>
        /// Names used by 017 (RC5ChangeLogRec.ReducedElemTypes). OvercurrentL1 and UndervoltL12 are the
        /// phase overcurrent and undervoltage elements; the per-phase variants have no entry in this
        /// table and take values outside the device range.
        /// </summary>
        OvercurrentL1 = elemOC1,
        UndervoltL12 = elemUV,
        OvercurrentL12N = 0x100,
        OvercurrentL2N,
        InstOvercurrentL12N,
        UnderfreqL12U,
    }
}
