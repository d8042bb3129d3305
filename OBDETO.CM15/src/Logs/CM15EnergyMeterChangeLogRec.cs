/*
 * Builds energy-meter change-log records from raw byte buffers and turns them into display rows.
 * Create picks the struct layout by version, which is either given or inferred from the buffer
 * length. It copies the event, DS, DP, data type and source, and slices the old and new values.
 * GetRow looks the event up in the metabase message list. For events with parameters it finds the
 * setting node that fills the text and row values.
 */
using System;
using CYDENOR.Common;
using OBDETO.CM15.Structs;
using OBDETO.CM15.Structs.Logs;
using OBDETO.CM15.Structs.Logs.ChangeLog;
using OBDETO.Data;
using MellaVan.Data;
using MellaVan.Data.Dto;

namespace OBDETO.CM15.Logs
{
	/// <summary>
	/// Для хранения записи журнала событий об изменении настроек
	/// </summary>
	[Serializable]
	public class CM15EnergyMeterChangeLogRec : CM15ChangeLogRec
	{
		#region Construction

		public CM15EnergyMeterChangeLogRec()
		{
		}

		private CM15EnergyMeterChangeLogRec(ILogRec rec, int objVer)
			: base(rec, objVer)
		{
		}

		/// <summary>
		/// Maps buffer length to a layout version: the v1 size gives 1, the v2 size gives 2, and
		/// any other length gives -1.
		/// </summary>
		public static int GetObjVer(int sizeBytes)
		{
			if (sizeBytes == EnergyMeterChangeLogRec_v1.SIZE)
				return 1;
			if (sizeBytes == EnergyMeterChangeLogRec_v2.SIZE)
				return 2;
			return -1;
		}

		/// <summary>
		/// A negative objVer means the version is inferred from the buffer length; an unrecognised
		/// version makes Create return null rather than throw.
		/// </summary>
		public static CM15EnergyMeterChangeLogRec Create(byte[] buffer, int objVer = -1)
		{
			if (objVer < 0)
				objVer = GetObjVer(buffer.Length);

			IChangeLogRec rec;

			if (objVer == 1)
				rec = Helper.ByteArrayToStructure<EnergyMeterChangeLogRec_v1>(buffer);
			else if (objVer == 2)
				rec = Helper.ByteArrayToStructure<EnergyMeterChangeLogRec_v2>(buffer);
			else
				return null;

			// The fields are copied from the parsed struct after construction, with DataType
			// stored in Param.
			var res = new CM15EnergyMeterChangeLogRec((ILogRec)rec, objVer);
			res.iEvent = rec.Event;
			res.DS = rec.DS;
			res.DP = rec.DP;
			res.Param = rec.DataType;
			res.iSource = rec.Source;

			if (rec.OldVal != null)
				res.OldVal = CM15ChangeLogRec.GetSlicedArray(rec.OldVal);
			if (rec.NewVal != null)
				res.NewVal = CM15ChangeLogRec.GetSlicedArray(rec.NewVal);

			return res;
		}

		#endregion Construction

		protected override RowRec GetRow(eCM15RecloserType recloserType, Version fwVer, Metabase meta, eLangs lang)
		{
			var msgs = meta.GetMsgList(eDevSeries.CM15_Energy, eWellknownObjects.ChangeLog);
			if (msgs == null)
				return null;

			var msg = msgs.GetMessage(iEvent);
			// An event missing from the list, or one that is explicitly Unknown, gets the Unknown
			// message filled with the raw event number.
			if (msg == null || iEvent == (int)eChangeLogEvent.Unknown)
			{
				msg = msgs.GetMessage((int)eChangeLogEvent.Unknown);
				var event_str = msg.MsgVal.Name.GetByLang(lang);

				return new RowRec(Helper.Fill(event_str, iEvent));
			}

			var stngs_tree = StructTreeCache.GetPreloadedStngsTree((int)recloserType, eDevSeries.CM15_Energy);
			StructTreeNode settingDesc = null;
			int ds = DS, dp = DP;
			string message_str = null;

			switch (msg.Param)
			{
				case (int)eParam.NoParams:
					return new RowRec(msg, lang);

				case (int)eParam.OneNumericParam:
					// DS 2011 is redirected to DS 0x2FF, DP 1 before the setting lookup; other DS
					// and DP values pass unchanged.
					if (ds == 2011)
					{
						ds = 0x2FF;
						dp = 1;
					}

					settingDesc = FindSettingNode(ds, dp, stngs_tree, meta);
					message_str = msg.MsgVal.Name.GetByLang(lang);
					break;
				case (int)eParam.OneStringParam:
				case (int)eParam.TwoStringParams:
					var event_str = msg.MsgVal.Name.GetByLang(lang);

					settingDesc = FindSettingNode(ds, dp, stngs_tree, meta);
					if (settingDesc != null)
						message_str = Helper.Fill(event_str, settingDesc.Name.GetByLang(lang));
					else
						message_str = event_str;
					break;
			}

			// A Param value with no case in the switch arrives here with message_str and
			// settingDesc still null.
			var res = new RowRec(message_str);

			SetStngsRowVals(settingDesc, ds, dp, 
				res, recloserType, stngs_tree, meta, lang);

			return res;
		}

		protected override int FixupSource(int value)
		{
			// Version 1 records keep their source code. From version 2 on, 8 becomes 12 and 12
			// becomes 13, so a raw 12 never stays 12.
			if (ObjVer < 2)
				return value;

			switch (value)
			{
				case 8:
					return 12;
				case 12:
					return 13;
				default:
					return value;
			}
		}
	}
}
