/*
 * Defines one C# enum that gives names to numeric event log codes and splits them into ranges,
 * each marked by Start, End or Last members that share values with nearby codes. The basic log
 * types run from 0 to 40. After them come request, open, close, reclose, resetting, addition and
 * new codes up to 291. Two more groups, protection types and variable types, start again at zero
 * inside the same enum, so one integer can carry several names. The caller must already know which
 * group a value comes from. Some ranges use implicit numbering, so a member's position sets its
 * value.
 */
using System;
using Microsoft.Win32;

namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// The attribute links this enum to the name "eventLogTypes", the version string 2.75.0 and the
    /// header path it lists. Code that picks an enum by version can only find this one through
    /// those arguments.
    /// </summary>
    [EnumVersion("", "eventLogTypes", "2.75.0", @"mpm/include/rclogs.h", "ae2702958ae41afdd5703d5fbfcd9d6946613361")]
    public enum eventLogTypes_v2_75_0
    {
        /// <summary>
        /// eventLogTypeFirst and eventLogFltBF both equal 0. Calling ToString on 0, or on any other
        /// value with several names in this enum, may return any of those names, so a name read
        /// back from a value does not show which group it came from.
        /// </summary>
        eventLogTypeFirst		= 0,
        eventLogFltBF		    = 0,
        eventLogFltShortCircuit = 1,
        eventLogFltSEF 			= 2,
        eventLogFltVU 			= 3,
        eventLogFltCU 			= 4,
        eventLogFltUV 			= 5,
        eventLogFltUF 			= 6,
        eventLogFltLS 			= 7,
        eventLogFltDropout 		= 8,
        eventLogOpen2Lockout 	= 9,
        eventLogOpen2Reclose 	= 10,
        eventLogClosed 			= 11,
        eventLogReclosed 		= 12,
        eventLogZSC				= 13,
        eventLogTripReq 		= 14,
        eventLogCloseReq 		= 15,
        eventLogSimStartTestN   = 16,
        eventLogProtElemAlarm   = 17,
        eventLogRsrvd1          = 18,
        eventLogAddition 		= 19,
        eventLogFltOV 			= 20,
        eventLogSourcePlus      = 21,
        eventLogSourceMinus     = 22,
        eventLogSourceLost      = 23,
        eventLogSourceFound     = 24,
        eventLogProtElemResetting   = 25,
        eventLogCLPpassive          = 26,
        eventLogCLPcharged          = 27,
        eventLogCLPtimingUp         = 28,
        eventLogABRtimingUp         = 29,
        eventLogFltOF 			        = 30,
        eventLogFltNVS 			        = 31,
        eventLogFltNAP 			        = 32,
        eventLogFltOCID 			 = 33,
        eventLogFltEFID 			 = 34,
        eventLogFltSEFID             = 35,
        eventLogProtElemDetected     = 36,
        eventLogProtElemInterrupted  = 37,
        eventLogProtElemOCFlag       = 38,
        eventLogProtElemEFFlag       = 39,
        eventLogProtElemSEFFlag      = 40,
        /// <summary>
        /// eventLogTypeLast equals eventLogProtElemSEFFlag (40), so it is an inclusive bound. A
        /// loop over the basic types must test value &lt;= eventLogTypeLast, or it will skip code
        /// 40.
        /// </summary>
        eventLogTypeLast		= 40,

        /// <summary>
        /// Value 41 is only a range marker. The named trip request sources take 42 to 51, and
        /// per-protection trip slots follow from 52.
        /// </summary>
        eventLogTripReqStart	= 41,
        eventLogTripReqMMI		= 42,	/* by the MMI */
        eventLogTripReqIOI		= 43,	/* by I/Os */
        eventLogTripReqPCI		= 44,	/* by PC */
        eventLogTripReqTCI		= 45,	/* by TC */
        eventLogTripReqTDI		= 46,	/* by TD */
        eventLogTripReqManual 	= 47,  /* by pressing a breaker manual contact  */
        eventLogTripReqUnusedUndef = 48, /* by .. */
        eventLogTripReqUnusedAGT  = 49, /* by an AutomaticGroupTransfer event */
        eventLogTripReqUnusedRTC  = 50, /* by RTC interrupt */
        eventLogTripReqSim		= 51,	/* simulation active */
        /// <summary>
        /// Only the first protection slot has a name. The others are reached by adding an offset:
        /// offset 3 gives 55, and the last offset, 35, gives 87, which is the same value as
        /// eventLogTripReqProtEnd. Values 53 to 86 have no name, so Enum.IsDefined returns false
        /// for them.
        /// </summary>
        eventLogTripReqOC1a		= 52,	/* 52 + (0..35) = 87*/
        eventLogTripReqProtEnd	= 87,
        /// <summary>
        /// eventLogTripReqEnd and eventLogCloseReqStart are both 88. A range test such as Start
        /// &lt; v &lt; End treats 88 as outside both ranges, so it works on the numbers rather than
        /// on whichever name comes back.
        /// </summary>
        eventLogTripReqEnd		= 88,

        eventLogCloseReqStart		= 88,
        eventLogCloseReqMMI			= 89,	/* by the MMI */
        eventLogCloseReqIOI			= 90,	/* by I/Os */
        eventLogCloseReqPCI			= 91,	/* by PC */
        eventLogCloseReqTCI			= 92,	/* by TC */
        eventLogCloseReqTDI			= 93,	/* by TD */
        eventLogCloseReqUnusedManual 	= 94,  /* by pressing a breaker manual contact */
        eventLogCloseReqUnusedUndef	= 95,   /* brakes previously open by unknow source */
        eventLogCloseReqUnusedAGT	= 96,   /* by an AutomaticGroupTransfer event */
        eventLogCloseReqUnusedRTC	= 97,   /* by RTC interrupt */
        eventLogCloseReqSim			= 98,   /* by simulation operation */
        /// <summary>
        /// The close request slots have the same 36-slot span as the trip slots: 99 plus offsets 0
        /// to 35 ends at 134, eventLogCloseReqProtEnd.
        /// </summary>
        eventLogCloseReqOC1a		= 99,
        eventLogCloseReqProtEnd		= 134,
        eventLogCloseReqEnd			= 135,

        /// <summary>
        /// From here each lockout value equals 135 plus the eventGrpProt value of the same name.
        /// For example, UF is 135 + 20 = 155, BF is 135 + 28 = 163 and LS is 135 + 29 = 164.
        /// </summary>
        eventLogOpen2LockoutStart			= 135,
        eventLogOpen2LockoutOC1A  		= 135,
        /// <summary>
        /// Members from here to eventLogOpen2LockoutUF have no value of their own and count up from
        /// 135. If a member were inserted or removed here, every later one up to UF would shift,
        /// and the offset match with the eventGrpProt values would be lost.
        /// </summary>
        eventLogOpen2LockoutOC1B,
        eventLogOpen2LockoutOC1C,
        eventLogOpen2LockoutOC2A,
        eventLogOpen2LockoutOC2B,
        eventLogOpen2LockoutOC2C,
        eventLogOpen2LockoutOC3A,
        eventLogOpen2LockoutOC3B,
        eventLogOpen2LockoutOC3C,
        eventLogOpen2LockoutEF1,
        eventLogOpen2LockoutEF2,
        eventLogOpen2LockoutEF3,
        eventLogOpen2LockoutLLOCA,
        eventLogOpen2LockoutLLOCB,
        eventLogOpen2LockoutLLOCC,
        eventLogOpen2LockoutLLEF,
        eventLogOpen2LockoutSEF,
        eventLogOpen2LockoutVU,
        eventLogOpen2LockoutCU,
        eventLogOpen2LockoutUV,
        eventLogOpen2LockoutUF,

        /// <summary>
        /// The explicit 163 leaves 156 to 162 without names, which keeps BF and LS on their
        /// protection-type offsets (28 and 29).
        /// </summary>
        eventLogOpen2LockoutBF		= 163,
        eventLogOpen2LockoutLS		= 164,
        eventLogOpen2LockoutEnd		= 165,

        /// <summary>
        /// OC1A to EF3 count up from 165 to 176. SEF is then pinned to 181 (165 + 16), and UV and
        /// UF to 184 and 185 (165 + 19 and 165 + 20). Values 177 to 180, 182 and 183 stay unnamed.
        /// </summary>
        eventLogOpen2RecloseStart	= 165,
        eventLogOpen2RecloseOC1A	= 165,
        eventLogOpen2RecloseOC1B,
        eventLogOpen2RecloseOC1C,
        eventLogOpen2RecloseOC2A,
        eventLogOpen2RecloseOC2B,
        eventLogOpen2RecloseOC2C,
        eventLogOpen2RecloseOC3A,
        eventLogOpen2RecloseOC3B,
        eventLogOpen2RecloseOC3C,
        eventLogOpen2RecloseEF1,
        eventLogOpen2RecloseEF2,
        eventLogOpen2RecloseEF3,

        eventLogOpen2RecloseSEF		= 181,
        eventLogOpen2RecloseUV		= 184,
        eventLogOpen2RecloseUF		= 185,
        eventLogOpen2RecloseEnd		= 186,
        /// <summary>
        /// eventLogOpenViaStart takes the same value as eventLogOpen2RecloseEnd (186). The named
        /// open sources then run from 187 to 196.
        /// </summary>
        eventLogOpenViaStart		= 186,
        eventLogOpenViaMMI			= 187,	/* by the MMI */
        eventLogOpenViaIOI			= 188,	/* by I/Os */
        eventLogOpenViaPCI			= 189,	/* by PC */
        eventLogOpenViaTCI			= 190,	/* by TC */
        eventLogOpenViaTDI			= 191,	/* by TD */
        eventLogOpenViaManual		= 192,  /* by MANUAL */
        eventLogOpenViaUnusedUndef	= 193,  /* brakes previously open by unknow source */
        eventLogOpenViaUnusedAGT	= 194,  /* by an AutomaticGroupTransfer event */
        eventLogOpenViaUnusedRTC	= 195,  /* by RTC interrupt */
        eventLogOpenViaSim			= 196,  /* by simulation operation */
        eventLogOpenViaEnd			= 197,
        /// <summary>
        /// eventLogCloseViaStart shares 197 with eventLogOpenViaEnd, so the close sources run from
        /// 198 to 207.
        /// </summary>
        eventLogCloseViaStart		= 197,
        eventLogCloseViaMMI			= 198,	/* by the MMI */
        eventLogCloseViaIOI			= 199,	/* by I/Os */
        eventLogCloseViaPCI			= 200,	/* by PC */
        eventLogCloseViaTCI			= 201,	/* by TC */
        eventLogCloseViaTDI			= 202,	/* by TD */
        eventLogCloseViaManual		= 203,  /* by pressing a breaker manual contact */
        eventLogCloseViaUndef		= 204,  /* brakes previously open by unknow source */
        eventLogCloseUnusedAGT		= 205,  /* by an AutomaticGroupTransfer event */
        eventLogCloseUnusedRTC		= 206,  /* by RTC interrupt */
        eventLogCloseSim			= 207,  /* by simulation operation */
        eventLogCloseViaEnd			= 208,

        /// <summary>
        /// Unlike the ranges before it, this one does not share its start with the previous End.
        /// eventLogCloseViaEnd is 208 and this range starts at 209.
        /// </summary>
        eventLogReclosedStart		= 209,
        /// <summary>
        /// The implicit run puts ZSC_1 at 218 and ARNAP_3 at 223. eventLogMainTypeLast, at 224, is
        /// one past the last reclose code.
        /// </summary>
        eventLogReclosedAROC_1		= 209,
        eventLogReclosedAROC_2,
        eventLogReclosedAROC_3,
        eventLogReclosedARSEF_1,
        eventLogReclosedARSEF_2,
        eventLogReclosedARSEF_3,
        eventLogReclosedARUV,
        eventLogReclosedARUF,
        eventLogReclosedABR,
        eventLogZSC_1,
        eventLogZSC_2,
        eventLogZSC_3,
        eventLogReclosedARNAP_1,
        eventLogReclosedARNAP_2,
        eventLogReclosedARNAP_3,

        /// <summary>
        /// eventLogMainTypeLast and eventLogResettingReqOC1a share 224. OC1b and OCc count on to
        /// 225 and 226.
        /// </summary>
        eventLogMainTypeLast	    = 224,
        eventLogResettingReqOC1a    = 224,
        eventLogResettingReqOC1b,
        eventLogResettingReqOCc,
        /// <summary>
        /// The explicit 227 is the same value implicit numbering would give after 226. Pinning it
        /// keeps the OCID, EFID and SEFID codes at 227 to 231 even if the members above are
        /// changed.
        /// </summary>
        eventLogResettingReqOCIDa   = 227,
        eventLogResettingReqOCIDb,
        eventLogResettingReqOCIDc,
        eventLogResettingReqEFID,
        eventLogResettingReqSEFID,
        /// <summary>
        /// Values 232 to 258 have no name, and the resetting block ends at 259.
        /// </summary>
        eventLogResettingTypeLast	= 259,

        eventLogAdditionStart		= 260,
        eventLogPowerQualityRestoration = 260,	/* supply power back */
        eventLogPowerQualityFail            = 261,	/* supply power fail for more than LOCKOUT_TIME */
        eventLogReclosingBlockedByART		= 262,  /* Reclosing blokced by ART. */
        eventLogReclosingSuspendedByVRC     = 263,  /* Reclosing blokced by VRC. */
        eventLogABRdisarmed                 = 264,	/* ABR disarmed */
        eventLogDbg2                        = 265,	/* Debug */
        eventLogDbg3                        = 266,	/* Debug */
        eventLogDbg4						= 267,	/* Debug */
        eventLogDbg5						= 268 , /* Debug */

        /// <summary>
        /// eventLogReserved6_11 is the only name between 269 and eventLogAdditionEnd at 276, so 270
        /// to 275 are unnamed.
        /// </summary>
        eventLogReserved6_11        = 269,
        eventLogAdditionEnd		    = 276,
        /// <summary>
        /// The new codes run from 277 to 291 with every value set explicitly. No End member follows
        /// them, so 291 is the highest value in the enum.
        /// </summary>
        eventLogNewStart                    = 277,
        eventLogOpen2LockoutOV              = 277,
        eventLogOpen2LockoutOF              = 278,
        eventLogOpen2LockoutNVS             = 279,
        eventLogOpen2LockoutNAP             = 280,
        eventLogOpen2LockoutARSEC           = 281,  /* Open2Lockout because Sector Protection Fault */
        eventLogOpen2RecloseOV              = 282,
        eventLogOpen2RecloseOF              = 283,
        eventLogOpen2RecloseLS              = 284,
        eventLogOpen2RecloseNAP             = 285,
        eventLogOpen2RecloseARSEC           = 286,
        eventLogReclosedAROV                = 287,
        eventLogReclosedAROF                = 288,
        eventLogReclosedARLS                = 289,
        eventLogReclosedARNAP               = 290,
        eventLogReclosureSECRezip           = 291,  /* reclosure not hapened due to sector protection rezip waiting */

        /*

            DO NOT CHANGE THE ORDER. MASKS (REL_1_EMR BIT MASK) IN APPLICATION DEPENDS ON THIS.

            Sections marked "<<<<<<<<<<<<<<<<<<<<<<<< STABLE <<<<<<<<<<<<<<<<<<<<<<<<" is
            to indicate which parts of the enumerated values are used in logical masks.
        */
        eventGrpProtTypeFirst	= 0,
        /// <summary>
        /// This group starts again at 0 in the same enum, so eventOC1A has the same value as
        /// eventLogFltBF, and eventOCIDA (45) has the same value as eventLogTripReqTCI.
        /// </summary>
        eventOC1A			    = 0,		/* <<<<<<<<<<<<<<<<<<<<<<<< STABLE <<<<<<<<<<<<<<<<<<<<<<<<*/
        eventOC1B,                              /* <<<<<<<<<<<<<<<<<<<<<<<< STABLE <<<<<<<<<<<<<<<<<<<<<<<<*/
        eventOC1C,                              /* <<<<<<<<<<<<<<<<<<<<<<<< STABLE <<<<<<<<<<<<<<<<<<<<<<<<*/
        /// <summary>
        /// Explicit values such as 3 and 6 set each phase triple, so the B and C members after them
        /// count on from there.
        /// </summary>
        eventOC2A                           = 3,
        eventOC2B,
        eventOC2C,
        eventOC3A                           = 6,
        eventOC3B,
        eventOC3C,
        eventEF1                            = 9,
        eventEF2                            = 10,
        eventEF3                            = 11,
        eventLLOCA                          = 12,
        eventLLOCB                          = 13,
        eventLLOCC                          = 14,
        eventLLEF                           = 15,
        eventSEF                            = 16,
        eventVU                             = 17,
        eventCU                             = 18,
        eventUV                             = 19,
        eventUF                             = 20,
        eventVRC                            = 21,
        eventAROC                           = 22,
        eventARSEF                          = 23,
        eventARUV                           = 24,
        eventARUF                           = 25,
        eventABR                            = 26,
        eventCLP                            = 27,
        eventBF			                    = 28,
        eventLS			                    = 29,
        eventSD			                    = 30,
        eventART                            = 31,
        eventOV                             = 32,   /* <<<<<<<<<<<<<<<<<<<<<<<< STABLE <<<<<<<<<<<<<<<<<<<<<<<<*/
        eventAROV                           = 33,
        eventOF                             = 34,   /* <<<<<<<<<<<<<<<<<<<<<<<< STABLE <<<<<<<<<<<<<<<<<<<<<<<<*/
        eventAROF                           = 35,
        eventARLS                           = 36,   /* <<<<<<<<<<<<<<<<<<<<<<<< STABLE <<<<<<<<<<<<<<<<<<<<<<<<*/
        eventSI				                = 37,
        eventCLC			                = 38,
        eventFltProf                        = 39,
        eventFltLoc                         = 40,
        eventNVS                            = 41,   /* <<<<<<<<<<<<<<<<<<<<<<<< STABLE <<<<<<<<<<<<<<<<<<<<<<<<*/
        eventNAP                            = 42,   /* <<<<<<<<<<<<<<<<<<<<<<<< STABLE <<<<<<<<<<<<<<<<<<<<<<<<*/
        eventARNAP                          = 43,   /* <<<<<<<<<<<<<<<<<<<<<<<< STABLE <<<<<<<<<<<<<<<<<<<<<<<<*/
        eventSEC                            = 44,
        eventOCIDA                          = 45,
        eventOCIDB                          = 46,
        eventOCIDC                          = 47,
        eventEFID                           = 48,
        eventSEFID                          = 49,
        eventARSEC                          = 50,   /* <<<<<<<<<<<<<<<<<<<<<<<< STABLE <<<<<<<<<<<<<<<<<<<<<<<<*/
        /// <summary>
        /// Unlike eventLogTypeLast, this bound is one past the last protection type, eventARSEC at
        /// 50, so a loop here must use value &lt; eventGrpProtTypeLast.
        /// </summary>
        eventGrpProtTypeLast                = 51,

        /// <summary>
        /// The variable types also start at 0 in this enum, so each of 0 to 37 has a name in this
        /// group as well as in the groups above.
        /// </summary>
        eventGrpVarTypeFirst	 = 0,
        eventChangedStngs                    = 0,
        eventOpCtrlProt                     = 1,
        eventOpCtrlEF                       = 2,
        eventOpCtrlSEF                      = 3,
        eventOpCtrlLL                       = 4,
        eventOpCtrlCLP                      = 5,
        eventOpCtrlAR                       = 6,
        eventOpCtrlABR                      = 7,
        eventOpCtrlGrpN                     = 8,
        eventOpCtrlCCV                      = 9,
        eventDRVE_OpenSent                  = 10,
        eventDRVE_CloseSent                 = 11,
        eventDRVE_StateOpen                 = 12,
        eventDRVE_StateClosed               = 13,
        eventDRVE_DrvNotReady               = 14,
        eventDRVE_DrvCmdAccepted            = 15,
        eventExcessiveTt                    = 16,
        eventExcessiveTc                    = 17,
        eventOpenToLockout                  = 18,
        eventAuxTripInfo1                   = 19,
        eventAuxTripInfo2                   = 20,
        eventAuxTripInfo3                   = 21,
        eventAuxTripInfo4                   = 22,
        eventLockoutState                   = 23,
        eventDSPMngrState                   = 24,
        eventAuxFltLoc                      = 25,
        eventLogFltVals                     = 26,
        eventOpCtrlRstFltFlgs               = 27,
        eventAuxRsrvd4                      = 28,

        /// <summary>
        /// The sensor simulation codes run without gaps from 31 to 37.
        /// </summary>
        eventCloseBlockedByCLC              = 29,
        eventProtElemAlarm                  = 30,
        eventSensorSimTestSeqChanged        = 31,
        eventSensorSimTestModeChanged       = 32,
        eventSensorSimTestFinishedOnEvent   = 33,
        eventSensorSimTestFinishedOnTime    = 34,
        eventSensorSimAborted               = 35,
        eventSensorSimStop                  = 36,
        eventSensorSimCompleted             = 37,
        /// <summary>
        /// The bound is one past eventSensorSimCompleted (37), the same exclusive form as
        /// eventGrpProtTypeLast.
        /// </summary>
        eventGrpVarTypeLast		 = 38,

        // Obsolete
        eventLogTripReqTCI1              = 45, // Has been changed and renamed  to eventLogTripReqTCI.
    }
}
