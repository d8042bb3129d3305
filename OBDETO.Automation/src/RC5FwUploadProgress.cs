/*
 * Tracks an RC5 firmware upload from the connection log's upgrade-firmware task records. Each
 * record's serialized details are parsed as an RC5 server notification. Single-module state
 * changes then feed the base class setters: step states, an overall task state, a failure reason
 * and a progress percentage. The upload counts as complete once the UploadFirmware step has
 * succeeded.
 */
using System;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.Data;
using OBDETO.Data.ConnectionLog;
using OBDETO.RC5;
using OBDETO.RC5.Enums;
using MellaVan.Data;
using OBDETO.RC5.Enums.CNotifySrv;

namespace OBDETO.Automation
{
	internal sealed class RC5FwUploadProgress : FwUploadProgressBase
	{
		public RC5FwUploadProgress(CMSession sess, FwVerPair[] fwsToUpload, Logger logger, Metabase meta, 
		                           eLangs lang, ReportFirmwareUpdateProgressDelegate reportProgress) 
			:	base(sess, fwsToUpload, logger, meta, lang, reportProgress)
		{
		}

		/// <summary>
		/// Inactive and NotifyDetect map to InProgress, NotifyOK to Success, and NotifyFail and
		/// NotifyFailWillRetry to Fail. Any other state maps to None.
		/// </summary>
		private static eCMTaskState PrgStateToTaskState(rcprgTaskStates value)
		{
			return value.In(rcprgTaskStates.Inactive, rcprgTaskStates.NotifyDetect) ? eCMTaskState.InProgress : 
			       value == rcprgTaskStates.NotifyOK ? eCMTaskState.Success : 
			       value.In(rcprgTaskStates.NotifyFail, rcprgTaskStates.NotifyFailWillRetry) ? eCMTaskState.Fail : 
			       eCMTaskState.None;
		}

		/// <summary>
		/// When a notification supplied a failure reason, its RC5 name comes from metadata in the
		/// current language. Otherwise the base text is used.
		/// </summary>
		protected override string GetFailedReasonText()
		{
			return _failedReason.HasValue ? Meta.GetSysEnumName<rcPrgTaskFailedReasons>(eDevSeries.RC5, eSysEnums.PrgTaskFailedReasons, _failedReason.Value.ToInt(), Lang) : base.GetFailedReasonText();
		}

		protected override string GetStepName(Enum operation)
		{
			return Meta.GetSysEnumName<rcPrgOperationTypes>(eDevSeries.RC5, eSysEnums.PrgOperationTypes, operation.ToInt(), Lang);
		}

		protected override bool IsRequiredStepsCompleted()
		{
			return IsStepSuccess(rcPrgOperationTypes.UploadFirmware);
		}

		/// <summary>
		/// Stored when a record marks failure. It can be null when only the State parameter
		/// reported Fail.
		/// </summary>
		private rcPrgTaskFailedReasons? _failedReason;

		protected override void DispatchUpgradeFirmwareConnLogRec(ConnLogCMTaskRec rec)
		{
			if (rec == null || rec.TaskType != eCMTaskTypes.UpgradeFirmware)
				return;
			RC5SrvNotify notify = null;

			if (rec.SerializedDetails.IsNotEmpty())
			{
				// Details that fail to deserialize are swallowed, leaving notify null so the
				// record is skipped.
				try
				{
					notify = Helper.DeserializeFromString<RC5SrvNotify>(rec.SerializedDetails);
				}
					// ReSharper disable once UncatchableException
				catch (Exception) {}
			}

			if (notify != null && notify.Type == notifyStateChangeTypes.UpgradeFwSingleModState)
			{
				var par = notify.GetParam(paramTypes.SoftwareInstaller);

				// The SoftwareInstaller parameter names the step. Its state comes from
				// ExecutionState and defaults to InProgress when that parameter is absent.
				if (par != null)
				{
					var op = (rcPrgOperationTypes)par.AsDword;
					var state = eCMTaskState.InProgress;
					par = notify.GetParam(paramTypes.ExecutionState);

					if (par != null)
						state = PrgStateToTaskState((rcprgTaskStates)par.AsDword);

					SetStepState(op, notify.Time, state, 0);
				}

				int? percent = null;
				rcPrgTaskFailedReasons? failedReason = null;
				eCMTaskState? mainState = null;
				par = notify.GetParam(paramTypes.ProgressPercentagePartial);

				// A partial percentage of zero is treated as no progress report.
				if (par != null && par.AsDword != 0)
					percent = par.AsInt;

				par = notify.GetParam(paramTypes.State);

				if (par != null)
					mainState = PrgStateToTaskState((rcprgTaskStates)par.AsDword);

				par = notify.GetParam(paramTypes.FailReason);

				if (par != null)
					failedReason = (rcPrgTaskFailedReasons)par.AsDword;

				// A failure reason alone is enough to mark the task failed, even without a State
				// parameter.
				if (failedReason.HasValue || mainState == eCMTaskState.Fail)
				{
					_failedReason = failedReason;
					SetMainState(eCMTaskState.Fail, notify.Time);
				}

				// The reported overall state is applied after the failure handling. With State
				// Fail, SetMainState is therefore called twice with the same time.
				if (mainState.HasValue)
				{
					SetMainState(mainState.Value, notify.Time);
				}

				if (percent.HasValue)
				{
					SetPercentComplete(percent.Value, notify.Time);
				}
			}
		}
	}
}
