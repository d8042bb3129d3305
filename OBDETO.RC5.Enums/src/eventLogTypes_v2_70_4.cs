using System.Linq;

namespace OBDETO.RC5.Enums
{
    /// <summary>
    ///  mpm/include/rclogs.h
    /// </summary>
    [EnumVersion("", "eventLogTypes", "2.70.4", "mpm/include/rclogs.h", "ad3fa7b4323e023bdfa4cf413be25290cc0cb2e8")]
    public enum eventLogTypes_v2_70_4 : int
    {
        /// <summary>
        /// Codes from here to eventLogTypeLast (0x00 to 0x1E) are the main event kinds. Several
        /// later blocks reuse these same small numbers, so a raw value can only be decoded once you
        /// know which block it came from.
        /// </summary>
        eventLogTypeFirst = 0x00000000,  /* first value in this subsequence             */
        /// <summary>
        /// This has the same value as eventLogTypeFirst. Enum.GetName and ToString on 0 may return
        /// either name, or a name from a later block that also uses 0, so match names to values
        /// rather than the reverse.
        /// </summary>
        eventLogFltBF = 0x00000000,  /* flt binary file                             */
        eventLogFltShortCircuit = 0x00000001,  /* flt short circuit                           */
        eventLogFltSEF = 0x00000002,  /* flt sef                                     */
        eventLogFltVU = 0x00000003,  /* flt over voltage                            */
        eventLogFltCU = 0x00000004,  /* flt under voltage                           */
        eventLogFltUV = 0x00000005,  /* flt under frequency                         */
        eventLogFltUF = 0x00000006,  /* flt under frequency                         */
        eventLogFltLS = 0x00000007,  /* flt loss of source (no voltages on network) */
        eventLogFltDropout = 0x00000008,  /* flt drop out (dip)                          */
        eventLogOpen2Lockout = 0x00000009,  /* returned to lockout                         */
        eventLogOpen2Reclose = 0x0000000A,  /* returned to reclose                         */
        eventLogClosed = 0x0000000B,  /* the device closed                           */
        eventLogReclosed = 0x0000000C,  /* the device reclosed                         */
        eventLogZSC = 0x0000000D,  /* Zone Sequence Coordination                  */
        eventLogTripReq = 0x0000000E,  /* trip request from watch dog                 */
        eventLogCloseReq = 0x0000000F,  /* close request from watch dog                */
        eventLogSimStartTestN = 0x00000010,  /* start sequential test                       */
        eventLogProtElemAlarm = 0x00000011,  /* alarm of protection element             */
        eventLogRsrvd1 = 0x00000012,  /* additional events subsequence               */
        eventLogAddition = 0x00000013,  /* additional events subsequence               */
        eventLogFltOV = 0x00000014,  /* flt over frequency                          */
        eventLogSourcePlus = 0x00000015,  /* restoration of source                       */
        eventLogSourceMinus = 0x00000016,  /* loss of source                              */
        eventLogSourceLost = 0x00000017,  /* missing of source                           */
        eventLogSourceFound = 0x00000018,  /* source restoration                          */
        eventLogProtElemResetting = 0x00000019,  /* element will be restored                    */
        eventLogCLPpassive = 0x0000001A,  /* CLP timer in passive state                  */
        eventLogCLPcharged = 0x0000001B,  /* CLP timer in charged state                  */
        eventLogCLPtimingUp = 0x0000001C,  /* CLP timer in count up state                 */
        eventLogABRtimingUp = 0x0000001D,  /* ABR timer in count up state                 */
        eventLogFltOF = 0x0000001E,  /* flt over frequency                          */
        /// <summary>
        /// This is an inclusive upper bound that shares 0x1E with eventLogFltOF. A range check must
        /// use &lt;=, or the over-frequency fault drops out.
        /// </summary>
        eventLogTypeLast = 0x0000001E,  /* last value in this subsequence              */
        /// <summary>
        /// The trip request block starts one past eventLogTypeLast, so the main kinds and trip
        /// requests never overlap.
        /// </summary>
        eventLogTripReqStart = 0x0000001F,  /* first value in this subsequence             */
        eventLogTripReqMMI = 0x00000020,  /* trip as MMI request                         */
        eventLogTripReqIOI = 0x00000021,  /* trip as IOI request                         */
        eventLogTripReqPCI = 0x00000022,  /* trip as PCI request                         */
        eventLogTripReqTCI = 0x00000023,  /* trip as TCI request                         */
        eventLogTripReqTDI = 0x00000024,  /* trip as TDI request                         */
        eventLogTripReqManual = 0x00000025,  /* trip as manual request                      */
        eventLogTripReqUnusedUndef = 0x00000026,  /* trip as undefined request          !!!      */
        eventLogTripReqUnusedAGT = 0x00000027,  /* trip as AGT request (for future)   !!!      */
        eventLogTripReqUnusedRTC = 0x00000028,  /* trip as RTC request (for future)   !!!      */
        eventLogTripReqSim = 0x00000029,  /* trip as simulation test request             */
        /// <summary>
        /// Per-element trip codes start here. Codes 0x2B to 0x4C have no name in this enum, so
        /// casting one of them gives a value whose ToString is just the number.
        /// </summary>
        eventLogTripReqOC1a = 0x0000002A,  /* trip as fault ocA request                   */
        /// <summary>
        /// This sits 0x23 past eventLogTripReqOC1a. The close request block keeps the same width,
        /// from 0x59 to 0x7C.
        /// </summary>
        eventLogTripReqProtEnd = 0x0000004D,  /* last value in prot subsequence              */
        /// <summary>
        /// The closing bound of the trip block equals eventLogCloseReqStart (0x4E). A value of 0x4E
        /// falls in both ranges if both checks are inclusive.
        /// </summary>
        eventLogTripReqEnd = 0x0000004E,  /* last value in this subsequence              */
        eventLogCloseReqStart = 0x0000004E,  /* first value in this subsequence             */
        eventLogCloseReqMMI = 0x0000004F,  /* close as MMI request                        */
        eventLogCloseReqIOI = 0x00000050,  /* close as IOI request                        */
        eventLogCloseReqPCI = 0x00000051,  /* close as PCI request                        */
        eventLogCloseReqTCI = 0x00000052,  /* close as TCI request                        */
        eventLogCloseReqTDI = 0x00000053,  /* close as TDI request                        */
        eventLogCloseReqUnusedManual = 0x00000054,  /* close as manual request         !!!         */
        eventLogCloseReqUnusedUndef = 0x00000055,  /* place for additions                         */
        eventLogCloseReqUnusedAGT = 0x00000056,  /* place for additions                         */
        eventLogCloseReqUnusedRTC = 0x00000057,  /* place for additions                         */
        eventLogCloseReqSim = 0x00000058,  /* close as simulation test request            */
        /// <summary>
        /// Codes 0x5A to 0x7B have no name here; they mirror the unnamed gap in the trip block.
        /// </summary>
        eventLogCloseReqOC1a = 0x00000059,  /* close as fault ocA request                  */
        eventLogCloseReqProtEnd = 0x0000007C,  /* last value in prot subsequence              */
        eventLogCloseReqEnd = 0x0000007D,  /* last value in this subsequence              */

        /// <summary>
        /// Start, OC1A and the closing bound of the close request block are all 0x7D. Protection
        /// elements are laid out in eventOC1A order, so the lockout code is 0x7D plus the group
        /// index. For example, eventEF1 = 9 gives 0x86 and eventSEF = 0x10 gives 0x8D.
        /// </summary>
        eventLogOpen2LockoutStart = 0x0000007D,  /* first value in this subsequence             */
        eventLogOpen2LockoutOC1A = 0x0000007D,  /* open 2 lockout due to OC1A                  */
        eventLogOpen2LockoutOC1B = 0x0000007E,  /* open 2 lockout due to OC1B                  */
        eventLogOpen2LockoutOC1C = 0x0000007F,  /* open 2 lockout due to OC1C                  */
        eventLogOpen2LockoutOC2A = 0x00000080,  /* open 2 lockout due to OC2A                  */
        eventLogOpen2LockoutOC2B = 0x00000081,  /* open 2 lockout due to OC2B                  */
        eventLogOpen2LockoutOC2C = 0x00000082,  /* open 2 lockout due to OC2C                  */
        eventLogOpen2LockoutOC3A = 0x00000083,  /* open 2 lockout due to OC3A                  */
        eventLogOpen2LockoutOC3B = 0x00000084,  /* open 2 lockout due to OC3B                  */
        eventLogOpen2LockoutOC3C = 0x00000085,  /* open 2 lockout due to OC3C                  */
        eventLogOpen2LockoutEF1 = 0x00000086,  /* open 2 lockout due to EF1                   */
        eventLogOpen2LockoutEF2 = 0x00000087,  /* open 2 lockout due to EF2                   */
        eventLogOpen2LockoutEF3 = 0x00000088,  /* open 2 lockout due to EF3                   */
        eventLogOpen2LockoutLLOCA = 0x00000089,  /* open 2 lockout due to LLOCA                 */
        eventLogOpen2LockoutLLOCB = 0x0000008A,  /* open 2 lockout due to LLOCB                 */
        eventLogOpen2LockoutLLOCC = 0x0000008B,  /* open 2 lockout due to LLOCC                 */
        eventLogOpen2LockoutLLEF = 0x0000008C,  /* open 2 lockout due to LLEF                  */
        eventLogOpen2LockoutSEF = 0x0000008D,  /* open 2 lockout due to SEF                   */
        eventLogOpen2LockoutVU = 0x0000008E,  /* open 2 lockout due to OV                    */
        eventLogOpen2LockoutCU = 0x0000008F,  /* open 2 lockout due to UV                    */
        /// <summary>
        /// The trailing text on this line and the lines near it does not match the suffix. The
        /// value follows the group index: eventUV = 0x13 gives 0x7D + 0x13 = 0x90.
        /// </summary>
        eventLogOpen2LockoutUV = 0x00000090,  /* open 2 lockout due to UF                    */
        eventLogOpen2LockoutUF = 0x00000091,  /* open 2 lockout due to UF                    */
        /// <summary>
        /// This jumps from 0x91 to 0x99 because eventBF is group 0x1C: 0x7D + 0x1C = 0x99. Codes
        /// 0x92 to 0x98 have no name.
        /// </summary>
        eventLogOpen2LockoutBF = 0x00000099,  /* open 2 lockout due to FF                    */
        eventLogOpen2LockoutLS = 0x0000009A,  /* open 2 lockout due to LS                    */
        /// <summary>
        /// This shares 0x9B with eventLogOpen2RecloseStart and eventLogOpen2RecloseOC1A.
        /// </summary>
        eventLogOpen2LockoutEnd = 0x0000009B,  /* last value in this subsequence              */
        eventLogOpen2RecloseStart = 0x0000009B,  /* first value in this subsequence             */
        /// <summary>
        /// Reclose codes are 0x9B plus the group index. For example, eventSEF = 0x10 gives 0xAB and
        /// eventUF = 0x14 gives 0xAF. Groups with no reclose code leave unnamed gaps at 0xA7 to
        /// 0xAA, 0xAC and 0xAD.
        /// </summary>
        eventLogOpen2RecloseOC1A = 0x0000009B,  /* open 2 reclose due to OC1A                  */
        eventLogOpen2RecloseOC1B = 0x0000009C,  /* open 2 reclose due to OC1B                  */
        eventLogOpen2RecloseOC1C = 0x0000009D,  /* open 2 reclose due to OC1C                  */
        eventLogOpen2RecloseOC2A = 0x0000009E,  /* open 2 reclose due to OC2A                  */
        eventLogOpen2RecloseOC2B = 0x0000009F,  /* open 2 reclose due to OC2B                  */
        eventLogOpen2RecloseOC2C = 0x000000A0,  /* open 2 reclose due to OC2C                  */
        eventLogOpen2RecloseOC3A = 0x000000A1,  /* open 2 reclose due to OC3A                  */
        eventLogOpen2RecloseOC3B = 0x000000A2,  /* open 2 reclose due to OC3B                  */
        eventLogOpen2RecloseOC3C = 0x000000A3,  /* open 2 reclose due to OC3C                  */
        eventLogOpen2RecloseEF1 = 0x000000A4,  /* open 2 reclose due to EF1                   */
        eventLogOpen2RecloseEF2 = 0x000000A5,  /* open 2 reclose due to EF2                   */
        eventLogOpen2RecloseEF3 = 0x000000A6,  /* open 2 reclose due to EF3                   */
        eventLogOpen2RecloseSEF = 0x000000AB,  /* open 2 reclose due to SEF                   */
        eventLogOpen2RecloseUV = 0x000000AE,  /* open 2 reclose due to UV1                   */
        eventLogOpen2RecloseUF = 0x000000AF,  /* open 2 reclose due to UF                    */
        /// <summary>
        /// This shares 0xB0 with eventLogOpenViaStart.
        /// </summary>
        eventLogOpen2RecloseEnd = 0x000000B0,  /* last value in this subsequence              */
        eventLogOpenViaStart = 0x000000B0,  /* first value in this subsequence             */
        eventLogOpenViaMMI = 0x000000B1,  /* the device opened via MMI                   */
        eventLogOpenViaIOI = 0x000000B2,  /* the device opened via IOI                   */
        eventLogOpenViaPCI = 0x000000B3,  /* the device opened via PCI                   */
        eventLogOpenViaTCI = 0x000000B4,  /* the device opened via TCI                   */
        eventLogOpenViaTDI = 0x000000B5,  /* the device opened via TDI                   */
        eventLogOpenViaManual = 0x000000B6,  /* the device opened via manual          !!!   */
        eventLogOpenViaUnusedUndef = 0x000000B7,  /* the device opened via unknown         !!!   */
        eventLogOpenViaUnusedAGT = 0x000000B8,  /* the device opened via AGT(for future) !!!   */
        eventLogOpenViaUnusedRTC = 0x000000B9,  /* the device opened via RTC(for future) !!!   */
        eventLogOpenViaSim = 0x000000BA,  /* the device opened via simul. test           */
        eventLogOpenViaEnd = 0x000000BB,  /* last value in this subsequence              */
        eventLogCloseViaStart = 0x000000BB,  /* first value in this subsequence             */
        eventLogCloseViaMMI = 0x000000BC,  /* the device closed via MMI                   */
        eventLogCloseViaIOI = 0x000000BD,  /* the device closed via IOI                   */
        eventLogCloseViaPCI = 0x000000BE,  /* the device closed via PCI                   */
        eventLogCloseViaTCI = 0x000000BF,  /* the device closed via TCI                   */
        eventLogCloseViaTDI = 0x000000C0,  /* the device closed via TDI                   */
        eventLogCloseViaManual = 0x000000C1,  /* the device closed via manual          !!!   */
        eventLogCloseViaUndef = 0x000000C2,  /* the device closed via unknown req     !!!   */
        eventLogCloseUnusedAGT = 0x000000C3,  /* the device closed via AGT(for future) !!!   */
        eventLogCloseUnusedRTC = 0x000000C4,  /* the device closed via RTC(for future) !!!   */
        eventLogCloseSim = 0x000000C5,  /* the device closed via simul. test           */
        /// <summary>
        /// Unlike the earlier blocks, this bound (0xC6) is not shared with the next start (0xC7).
        /// eventLogCloseSim is the last named code below it.
        /// </summary>
        eventLogCloseViaEnd = 0x000000C6,  /* last value in this subsequence              */
        eventLogReclosedStart = 0x000000C7,  /* first value in this subsequence             */
        eventLogReclosedAROC_1 = 0x000000C7,  /* 1st reclose  from OC - AR                   */
        eventLogReclosedAROC_2 = 0x000000C8,  /* 2nd reclose from OC - AR                    */
        eventLogReclosedAROC_3 = 0x000000C9,  /* 3rd reclose from OC - AR                    */
        eventLogReclosedARSEF_1 = 0x000000CA,  /* 1st reclose  from SEF - AR                  */
        eventLogReclosedARSEF_2 = 0x000000CB,  /* 2nd reclose from SEF - AR                   */
        eventLogReclosedARSEF_3 = 0x000000CC,  /* 3rd reclose from SEF - AR                   */
        eventLogReclosedARUV = 0x000000CD,  /* reclose from VU - AR                        */
        eventLogReclosedARUF = 0x000000CE,  /* reclose from UF - AR                        */
        eventLogReclosedABR = 0x000000CF,  /* reclose from ABR - AR                       */
        eventLogZSC_1 = 0x000000D0,  /* count in ZSC control counter 1              */
        eventLogZSC_2 = 0x000000D1,  /* count in ZSC control counter 2              */
        eventLogZSC_3 = 0x000000D2,  /* count in ZSC control counter 3              */
        /// <summary>
        /// This shares 0xD3 with eventLogResettingReqOC1a, so the main and resetting ranges touch
        /// at that value.
        /// </summary>
        eventLogMainTypeLast = 0x000000D3,  /* last value in this subsequence              */

        /// <summary>
        /// Resetting codes run up to 0xF6. Only 0xD3 to 0xD5 have names, so 0xD6 to 0xF6 decode to
        /// bare numbers.
        /// </summary>
        eventLogResettingReqOC1a = 0x000000D3,  /* request causes handover                     */
        eventLogResettingReqOC1b = 0x000000D4,  /* request causes handover                     */
        eventLogResettingReqOCc = 0x000000D5,  /* request causes handover                     */

        eventLogResettingTypeLast = 0x000000F6,  /* last value in this subsequence              */

        eventLogAdditionStart = 0x000000F7,  /* first value in this subsequence             */
        eventLogPowerQualityRestoration = 0x000000F7,  /* PQ: restoration                             */
        eventLogPowerQualityFail = 0x000000F8,  /* PQ: power quality fail                      */
        eventLogReclosingBlockedByART = 0x000000F9,  /* ART block of AR                             */
        eventLogReclosingSuspendedByVRC = 0x000000FA,  /* reclose suspended by VRC                    */
        /// <summary>
        /// In this version 0xFB is eventLogDbg1. In eventLogTypes_v2_72_3 the same code is
        /// eventLogABRdisarmed, so decode it with the enum matching the device firmware.
        /// </summary>
        eventLogDbg1 = 0x000000FB,  /* Unused reserved                    */
        eventLogDbg2 = 0x000000FC,  /* debug 2                             */
        eventLogDbg3 = 0x000000FD,  /* debug 3                             */
        eventLogDbg4 = 0x000000FE,  /* debug 4                             */
        eventLogDbg5 = 0x000000FF,  /* debug 5                             */
        eventLogReserved6_11 = 0x00000100,  /* reserved for 6/11                           */
        /// <summary>
        /// Codes 0x101 to 0x107 fall inside the additions range but have no name.
        /// </summary>
        eventLogAdditionEnd = 0x00000107,  /* additional events subsequence               */

        /// <summary>
        /// Codes added later continue past eventLogAdditionEnd instead of filling the gaps. Each
        /// existing value must stay fixed, because logs already stored on devices carry these
        /// numbers.
        /// </summary>
        eventLogNewStart = 0x00000108,  /* New from 2.60.0                             */
        eventLogOpen2LockoutOV = 0x00000108,  /* open 2 lockout due to OV                    */
        eventLogOpen2LockoutOF = 0x00000109,  /* open 2 lockout due to OV                    */
        eventLogOpen2LockoutRsrvd1 = 0x0000010A,  /* open 2 lockout due to OV                    */
        eventLogOpen2LockoutRsrvd2 = 0x0000010B,  /* open 2 lockout due to OV                    */
        eventLogOpen2LockoutRsrvd3 = 0x0000010C,  /* open 2 lockout due to OV                    */

        eventLogOpen2RecloseOV = 0x0000010D,  /* open 2 reclose due to OV1                   */
        eventLogOpen2RecloseOF = 0x0000010E,  /* open 2 reclose due to OF                    */
        eventLogOpen2RecloseLS = 0x0000010F,  /* open 2 reclose due to LS                    */
        eventLogOpen2RecloseRsrvd2 = 0x00000110,  /* open 2 reclose due to SDC                   */
        eventLogOpen2RecloseRsrvd3 = 0x00000111,  /* open 2 reclose due to ART                   */

        eventLogReclosedAROV = 0x00000112,  /* reclose from OV - AR                        */
        eventLogReclosedAROF = 0x00000113,  /* reclose from OF - AR                        */
        eventLogReclosedARLS = 0x00000114,  /* reclose from LS - AR                        */

        /// <summary>
        /// The protection group block starts again at 0 and overlaps eventLogFltBF and every other
        /// 0 code. It is an index space, not a log type, and the lockout and reclose offsets above
        /// are built from it.
        /// </summary>
        eventGrpProtTypeFirst = 0x00000000,  /* first value in this subsequence     */
        eventOC1A = 0x00000000,  /* event group associated with OC1A    */
        eventOC1B = 0x00000001,  /* event group associated with OC1B    */
        eventOC1C = 0x00000002,  /* event group associated with OC1C    */
        eventOC2A = 0x00000003,  /* event group associated with OC2A    */
        eventOC2B = 0x00000004,  /* event group associated with OC2B    */
        eventOC2C = 0x00000005,  /* event group associated with OC2C    */
        eventOC3A = 0x00000006,  /* event group associated with OC3A    */
        eventOC3B = 0x00000007,  /* event group associated with OC3B    */
        eventOC3C = 0x00000008,  /* event group associated with OC3C    */
        eventEF1 = 0x00000009,  /* event group associated with EF1     */
        eventEF2 = 0x0000000A,  /* event group associated with EF2     */
        eventEF3 = 0x0000000B,  /* event group associated with EF3     */
        eventLLOCA = 0x0000000C,  /* event group associated with LLOCA   */
        eventLLOCB = 0x0000000D,  /* event group associated with LLOCB   */
        eventLLOCC = 0x0000000E,  /* event group associated with LLOCC   */
        eventLLEF = 0x0000000F,  /* event group associated with LLEF    */
        eventSEF = 0x00000010,  /* event group associated with SEF     */
        eventVU = 0x00000011,  /* event group associated with VU      */
        eventCU = 0x00000012,  /* event group associated with CU      */
        eventUV = 0x00000013,  /* event group associated with UV      */
        eventUF = 0x00000014,  /* event group associated with UF      */
        eventVRC = 0x00000015,  /* event group associated with VRC     */
        eventAROC = 0x00000016,  /* event group associated with AROC    */
        eventARSEF = 0x00000017,  /* event group associated with ARSEF   */
        eventARUV = 0x00000018,  /* event group associated with ARUV    */
        eventARUF = 0x00000019,  /* event group associated with ARUF    */
        eventABR = 0x0000001A,  /* event group associated with ABR     */
        eventCLP = 0x0000001B,  /* event group associated with CLP     */
        eventBF = 0x0000001C,  /* event group associated with BF      */
        eventLS = 0x0000001D,  /* event group associated with LS      */
        eventSD = 0x0000001E,  /* event group associated with SD      */
        eventART = 0x0000001F,  /* event group associated with ART     */
        eventOV = 0x00000020,  /* event group associated with OV      */
        eventAROV = 0x00000021,  /* event group associated with AROV    */
        eventOF = 0x00000022,  /* event group associated with OF      */
        eventAROF = 0x00000023,  /* event group associated with AROF    */
        eventARLS = 0x00000024,  /* event group associated with ARLS    */
        eventSI = 0x00000025,  /* event group associated with SI      */
        eventCLC = 0x00000026,  /* event group associated with CLC     */
        eventFltProf = 0x00000027,  /* event about current fault profile   */
        eventFltLoc = 0x00000028,  /* event about current fault location  */
        /// <summary>
        /// This is one past eventFltLoc and is used as an exclusive bound. Unlike eventLogTypeLast,
        /// it does not name a real group.
        /// </summary>
        eventGrpProtTypeLast = 0x00000029,   /* last value in this subsequence      */

        /* GRP VAR EVENT GROUP */
        eventGrpVarTypeFirst = 0x00000000,  /* first value in this subsequence   */
        /// <summary>
        /// The variable group block restarts at 0 a third time. Values 0 to 0x26 here collide with
        /// main kinds and protection groups.
        /// </summary>
        eventChangedStngs = 0x00000000,  /* event about changes of group      */
        eventOpCtrlProt = 0x00000001,  /* operational control prot          */
        eventOpCtrlEF = 0x00000002,  /* operational control EF            */
        eventOpCtrlSEF = 0x00000003,  /* operational control SEF           */
        eventOpCtrlLL = 0x00000004,  /* operational control LL            */
        eventOpCtrlCLP = 0x00000005,  /* operational control CLP           */
        eventOpCtrlAR = 0x00000006,  /* operational control AR            */
        eventOpCtrlABR = 0x00000007,  /* operational control ABR           */
        eventOpCtrlGrpN = 0x00000008,  /* operational control on/off given  */
        eventOpCtrlCCV = 0x00000009,  /* operational control on/off given  */
        eventDRVE_OpenSent = 0x0000000A,  /* done open operation               */
        eventDRVE_CloseSent = 0x0000000B,  /* done close operation              */
        eventDRVE_StateOpen = 0X0000000C,  /* detected open state               */
        eventDRVE_StateClosed = 0x0000000D,  /* detected close state              */
        eventDRVE_DrvNotReady = 0X0000000E,  /* drive in not ready state          */
        eventDRVE_DrvCmdAccepted = 0x0000000F,  /* drive accepted new command        */
        eventExcessiveTt = 0x00000010,  /* The trip interval was exceeded    */
        eventExcessiveTc = 0x00000011,  /* The closing time was exceeded     */
        eventOpenToLockout = 0X00000012,  /* Open Trip NO. == 4                */
        eventAuxTripInfo1 = 0X00000013,  /* additional events subsequence     */
        eventAuxTripInfo2 = 0x00000014,  /* additional events subsequence     */
        eventAuxTripInfo3 = 0x00000015,  /* additional events subsequence     */
        eventAuxTripInfo4 = 0x00000016,  /* additional events subsequence     */
        eventLockoutState = 0x00000017,  /* additional events subsequence     */
        eventDSPMngrState = 0x00000018,  /* additional events subsequence     */
        eventAuxFltLoc = 0x00000019,  /* additional events subsequence     */
        eventLogFltVals = 0x0000001A,  /* additional events subsequence     */
        eventAuxRsrvd3 = 0x0000001B,  /* additional events subsequence     */
        eventAuxRsrvd4 = 0x0000001C,  /* additional events subsequence     */
        eventCloseBlockedByCLC = 0x0000001D, /* additional events subsequence     */
        /* GRP VAR EVENT GROUP */

        /* PROT EVENT GROUP */
        eventProtElemAlarm = 0x0000001E, /* additional events subsequence     */
        /* PROT EVENT GROUP */

        eventSensorSimTestSeqChanged = 0x0000001F,
        /// <summary>
        /// These sensor simulation codes follow eventProtElemAlarm (0x1E) without a gap, and the
        /// block is closed by eventGrpVarTypeLast.
        /// </summary>
        eventSensorSimTestModeChanged = 0x00000020,
        eventSensorSimTestFinishedOnEvent = 0x00000021,
        eventSensorSimTestFinishedOnTime = 0x00000022,
        eventSensorSimAborted = 0x00000023,
        eventSensorSimStop = 0x00000024,
        eventSensorSimCompleted = 0x00000025,
        /// <summary>
        /// Like eventGrpProtTypeLast, this is one past the final code (0x25) and is an exclusive
        /// bound.
        /// </summary>
        eventGrpVarTypeLast = 0x00000026,    /* last value in this subsequence     */
        /// <summary>
        /// This is an alias with value 0x23, so old code that refers to this name still compiles.
        /// It adds no new log code.
        /// </summary>
        eventLogTripReqTCI1 = eventLogTripReqTCI /* for compatibility */
    }
}
