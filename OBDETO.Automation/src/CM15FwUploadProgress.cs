/*
 * Tracks a CM15 firmware upload by feeding connection-log task records into the shared progress
 * state held by the base class. Each upload-task record can supply the firmware list, a serialized
 * per-step progress that sets one step and may fail the whole task, and finally the task's overall
 * state and percent. Step names come from the metabase in the session language. The required steps
 * count as done when any one of three outcome steps succeeds.
 */
using System;
using System.Linq;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.AllDevices.CM15;
using OBDETO.CM15.Adapter.Conn;
using OBDETO.Data;
using OBDETO.Data.ConnectionLog;
using MellaVan.Data;

namespace OBDETO.Automation
{
    sealed class CM15FwUploadProgress : FwUploadProgressBase
    {
        public CM15FwUploadProgress(CMSession sess, FwVerPair[] fwsToUpload, Logger logger, Metabase meta, eLangs lang,
                                    ReportFirmwareUpdateProgressDelegate reportProgress)
            : base(sess, fwsToUpload, logger, meta, lang, reportProgress)
        {
        }

        protected override string GetStepName(Enum operation)
        {
            return Meta.GetSysEnumName<eCM15FwUploadStep>(eDevSeries.CM15, eSysEnums.JournalEntries,
                                                          operation.ToInt(), Lang);
        }

        /// <summary>
        /// Any single outcome is enough: restored after erase, new firmware started, or old
        /// firmware started again.
        /// </summary>
        protected override bool IsRequiredStepsCompleted()
        {
            return IsStepSuccess(eCM15FwUploadStep.RestoredAfterErase)
                   || IsStepSuccess(eCM15FwUploadStep.ControllerFwStartAfterUpdate)
                   || IsStepSuccess(eCM15FwUploadStep.ControllerOldFwStart);
        }

        protected override void DispatchUpgradeFirmwareConnLogRec(ConnLogCMTaskRec rec)
        {
            // Records of other task types are ignored.
            if (rec == null || rec.TaskType != eCMTaskTypes.UploadFw)
                return;

            // The "ToUpload" parameter is read only while no firmware list is known yet. If it
            // fails to deserialize, the list stays null, so a later record can still supply it.
            if (FWsToUpload == null
                && Helper.IsNotEmpty(rec.Params))
            {
                var p = rec.Params.FirstOrDefault(o => o.Name == "ToUpload");
                if (p != null)
                {
                    try
                    {
                        FWsToUpload = p.Value.DeserializeFromString<FwVerPair[]>();
                    }
                    catch
                    {
                    }
                }
            }

            // Step details are optional. If they are missing or unreadable, only the overall state
            // below is applied.
            CM15FwUploadStepProgress fwUploadStep = null;
            if (Helper.IsNotEmpty(rec.SerializedDetails))
            {
                try
                {
                    fwUploadStep = rec.SerializedDetails.DeserializeFromString<CM15FwUploadStepProgress>();
                }
                catch (Exception)
                {
                }
            }

            if (fwUploadStep != null)
            {
                SetStepState(fwUploadStep.Step, fwUploadStep.Time, fwUploadStep.State, fwUploadStep.Percent);
                // An error on any step marks the whole task failed, using the step's time.
                if (fwUploadStep.Error != null)
                {
                    SetMainState(eCMTaskState.Failed, fwUploadStep.Time);
                }
            }

            // Once complete, later records stop changing the main state and percent, although step
            // state above is still applied.
            if (IsComplete) return;
            if (rec.TaskState == eCMTaskState.Failed)
                FailedConnLogRec = rec;
            SetMainState(rec.TaskState, rec.Time);
            // A missing percent is reported as 0.
            SetPercentComplete(rec.PercentComplete ?? 0, rec.Time);
        }
    }
}
