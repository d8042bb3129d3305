/*
 * Tracks one programming task: a state that starts pending, a percent, failure details and a list
 * of upload steps that callers fill and then query by operation type. Succeeded, canceled and
 * failed count as final states.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.RC5.Enums;
using CNotifySrv = OBDETO.RC5.Enums.CNotifySrv;
using ConnectionLog = OBDETO.Data.ConnectionLog;

namespace VeltaRio.RC5
{
    public class RC5PrgTask
    {
        /// <summary>
        /// Only the creation date comes from the caller; the step list starts empty and the percent
        /// at zero.
        /// </summary>
        public RC5PrgTask(DateTime cdate)
        {
            Operations = new List<FwUploadStep>();
            State = CNotifySrv.rcprgTaskStates.rcprgtsPending;
            Percent = 0;
            CDate = cdate;
        }

        public DateTime CDate { get; private set; }

        public CNotifySrv.rcprgTaskStates State { get; set; }

        public bool IsFinalState
        {
            get
            {
                return State.In(
                    CNotifySrv.rcprgTaskStates.rcprgtsSucceed,
                    CNotifySrv.rcprgTaskStates.rcprgtsCanceled,
                    CNotifySrv.rcprgTaskStates.rcprgtsFailed);
            }
        }

        public int Percent { get; set; }

        public CNotifySrv.rcPrgTaskFailedReasons? FailedReason { get; set; }

        public ConnectionLog.ConnLogRec FailedRec { get; set; }

        public List<FwUploadStep> Operations { get; set; }

        public bool IsOperationSuccess(CNotifySrv.rcPrgOperationTypes operation)
        {
            // Only the first step of the given type counts, so a later duplicate that finished is
            // ignored; with no matching step the result is false.
            var item = Operations.FirstOrDefault(o => o.Operation.Equals(operation));
            if (item == null)
                return false;
            return item.State == eCMTaskState.Done;
        }
    }
}
