/*
 * Defines a C# enum that maps event log codes to names. The codes are split into ranges whose
 * Start, End and Last members share values with nearby codes. The basic types take 0 to 40. The
 * request, open, close, reclose, resetting, addition and new ranges follow up to 291. The
 * protection-type and variable-type groups then begin again at zero in the same type, so a bare
 * integer only has a meaning once its group is known. Where members have no value of their own,
 * their order decides their numbers.
 */
using System;
using Microsoft.Win32;

namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// The attribute ties this enum to the name "eventLogTypes", the version string 2.75.30 and the
    /// header path it lists. A lookup by version reaches this type only through these arguments.
    /// </summary>
    [EnumVersion("", "eventLogTypes", "2.75.30", @"mpm/include/rclogs.h", "174b6bb8e3947aee6f2aa8024524f88841e42661")]
    public enum eventLogTypes_v2_75_30
    {
        /// <summary>
        /// Zero has several names here: eventLogTypeFirst, eventLogFltBF, eventOC1A and two members
        /// of the variable-type group. Converting 0 back to a name can give any of them.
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
        /// This bound shares 40 with eventLogProtElemSEFFlag, so it is inclusive. A scan of the
        /// basic types needs &lt;=, otherwise the last type is lost.
        /// </summary>
        eventLogTypeLast		= 40,

        /// <summary>
        /// 41 only opens the range. The sources from MMI to Sim fill 42 to 51.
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
        /// Only slot 0 has a name. Slot n is 52 + n, so slot 10 is 62, and the top slot, 35, is 87,
        /// the value of eventLogTripReqProtEnd. Values in between do not pass Enum.IsDefined.
        /// </summary>
        eventLogTripReqOC1a		= 52,	/* 52 + (0..35) = 87*/
        eventLogTripReqProtEnd	= 87,
        /// <summary>
        /// 88 ends the trip range and starts the close range. To classify 88 by these markers,
        /// compare numbers, because converting 88 to a name may give either member.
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
        /// The close slots are 99 + n for n from 0 to 35, which ends at 134, the value of
        /// eventLogCloseReqProtEnd. This matches the size of the trip block.
        /// </summary>
        eventLogCloseReqOC1a		= 99,
        eventLogCloseReqProtEnd		= 134,
        eventLogCloseReqEnd			= 135,

        /// <summary>
        /// Each lockout code equals 135 plus the eventGrp protection value of the same name. For
        /// example, EF1 is 135 + 9 = 144 and LS is 135 + 29 = 164.
        /// </summary>
        eventLogOpen2LockoutStart			= 135,
        eventLogOpen2LockoutOC1A  		= 135,
        /// <summary>
        /// From here to UF the values come from order alone, 136 to 155. Adding or removing a line
        /// would renumber the rest and break the offset match with eventOC1B and the members after
        /// it.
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
        /// 156 to 162 are left without names so that BF lands on 135 + 28, matching eventBF.
        /// </summary>
        eventLogOpen2LockoutBF		= 163,
        eventLogOpen2LockoutLS		= 164,
        eventLogOpen2LockoutEnd		= 165,

        /// <summary>
        /// The implicit run fills 165 to 176. Explicit values then put SEF, UV and UF at offsets
        /// 16, 19 and 20, leaving 177 to 180, 182 and 183 unnamed.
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

        /// <summary>
        /// 181, 184 and 185 are set by hand because the members with offsets 13 to 15, 17 and 18
        /// have no reclose code here.
        /// </summary>
        eventLogOpen2RecloseSEF		= 181,
        eventLogOpen2RecloseUV		= 184,
        eventLogOpen2RecloseUF		= 185,
        eventLogOpen2RecloseEnd		= 186,
        /// <summary>
        /// eventLogOpenViaStart starts at eventLogOpen2RecloseEnd's value, 186. The sources sit at
        /// 187 to 196, and eventLogOpenViaEnd is 197.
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
        /// <summary>
        /// 197 is both eventLogOpenViaEnd and eventLogCloseViaStart, so the close sources occupy
        /// 198 to 207.
        /// </summary>
        eventLogOpenViaEnd			= 197,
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
        /// <summary>
        /// The close-via block ends at 208, but the reclosed block starts at 209, so here the End
        /// member does not share its value with the next Start.
        /// </summary>
        eventLogCloseViaEnd			= 208,

        eventLogReclosedStart		= 209,
        /// <summary>
        /// Order alone gives AROC_1 to ARNAP_3 the values 209 to 223. For example, ABR is the ninth
        /// member, so it is 217.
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
        /// eventLogMainTypeLast and the first resetting request share 224, so 224 counts as part of
        /// the main types and of the resetting block.
        /// </summary>
        eventLogMainTypeLast	    = 224,
        eventLogResettingReqOC1a    = 224,
        eventLogResettingReqOC1b,
        eventLogResettingReqOCc,
        /// <summary>
        /// Pinning 227 keeps the OCID codes fixed at 227 to 229, with EFID at 230 and SEFID at 231,
        /// whatever happens to the three members above.
        /// </summary>
        eventLogResettingReqOCIDa   = 227,
        eventLogResettingReqOCIDb,
        eventLogResettingReqOCIDc,
        eventLogResettingReqEFID,
        eventLogResettingReqSEFID,
        /// <summary>
        /// Nothing is named from 232 to 258. The resetting block closes at 259, and additions begin
        /// right after at 260.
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
        /// eventLogAdditionEnd (276) closes the block after one reserved name at 269, leaving 270
        /// to 275 without names.
        /// </summary>
        eventLogReserved6_11        = 269,
        eventLogAdditionEnd		    = 276,
        /// <summary>
        /// Every member from 277 to 291 is set explicitly and no End member follows, so
        /// eventLogReclosureSECRezip (291) is the largest value in the enum.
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
        /// Protection types restart at 0 in this same enum. For example, eventNVS (41) has the same
        /// value as eventLogTripReqStart, and eventARSEC (50) has the same value as
        /// eventLogTripReqUnusedRTC.
        /// </summary>
        eventOC1A			    = 0,		/* <<<<<<<<<<<<<<<<<<<<<<<< STABLE <<<<<<<<<<<<<<<<<<<<<<<<*/
        eventOC1B,                              /* <<<<<<<<<<<<<<<<<<<<<<<< STABLE <<<<<<<<<<<<<<<<<<<<<<<<*/
        eventOC1C,                              /* <<<<<<<<<<<<<<<<<<<<<<<< STABLE <<<<<<<<<<<<<<<<<<<<<<<<*/
        /// <summary>
        /// Each phase triple begins at an explicit value, 3 or 6, and its B and C members follow
        /// implicitly.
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
        /// eventGrpProtTypeLast (51) is one past eventARSEC, so it is an exclusive bound, unlike
        /// the inclusive eventLogTypeLast.
        /// </summary>
        eventGrpProtTypeLast                = 51,

        /// <summary>
        /// The variable types again take 0 to 37 in this type, which adds one more name to each of
        /// those values.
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
        /// After eventAuxRsrvd4 (28), the numbering goes on without a gap from 29 to 37.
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
        /// eventGrpVarTypeLast (38) is one past the last variable type, so loops over this group
        /// stop below it.
        /// </summary>
        eventGrpVarTypeLast		 = 38,

        // Obsolete
        eventLogTripReqTCI1              = 45, // Has been changed and renamed  to eventLogTripReqTCI.
	}
}
