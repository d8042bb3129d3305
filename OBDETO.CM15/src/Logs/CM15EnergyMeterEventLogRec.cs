/*
 * Turns a raw energy-meter event record, received as a byte buffer, into a serializable log entry
 * and renders it as a table row. Create picks one of three binary layouts from the buffer size or
 * a given version, copies type, event and parameter, remaps some event codes for version 2 and up,
 * and collects the version's data points into Vals tagged with DS and DP. The measurement
 * properties read their values back out of Vals by DP. GetRow looks the event up in the metabase
 * message list and appends info text formatted from those values. FromStorage and ToStorage carry
 * event, parameter and Vals in string storage form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Serialization;
using CYDENOR.Common;
using OBDETO.CM15.Structs;
using OBDETO.CM15.Structs.Logs;
using OBDETO.CM15.Structs.Logs.EnergyMeterEventLog;
using OBDETO.CM15.Structs.Logs.EventLog;
using OBDETO.Data;
using MellaVan.Data;
using MellaVan.Data.DAL;

namespace OBDETO.CM15.Logs
{
	[Serializable]
	public class CM15EnergyMeterEventLogRec : CM15BaseLogRec
	{
		//В версии 1 список событий был другой и запись лога была другой.
		//В версии 2 событий добавили, и запись лога поменялась.
		enum eSelfDiagError
		{
			Undef = 0,
			RTCerror = 1,//Ошибка RTC часов
			DSPresetError = 2,//Нет обмена с DSP
			CMFault16 = 3,//CORTEX-M сброс из-за ошибки задачи
			SBMdisconnected = 4,//UART порт смарт-батареи не ответил
		}

		public CM15EnergyMeterEventLogRec()
		{}

		/// <summary>
		/// Used by Create: passes the decoded struct as ILogRec, together with the layout version,
		/// to the base class.
		/// </summary>
		private CM15EnergyMeterEventLogRec(ILogRec rec, int objVer)
			: base(rec, objVer)
		{}

		[XmlAttribute("Type")]
		public int iType { get; set; }

		[XmlAttribute("Event")]
		public int iEvent { get; set; }

		/// <summary>
		/// Serialized under the name "Interface", but holds the record's first raw parameter.
		/// SelfDiagError reads it as a bit set; the port and phase-sequence info read it as an enum
		/// value.
		/// </summary>
		[XmlAttribute("Interface")]
		public int iParam { get; set; }

		[XmlArray("Vals")]
		[XmlArrayItem("i")]
		public CM15Val[] Vals { get; set; }

		[XmlIgnore]
		public double U1min => GetParamDouble(eEnergyMeterEventLogParam.prmU1min);

		/// <summary>
		/// Both versions have this value, but version 1 stores it under a different DP.
		/// </summary>
		[XmlIgnore]
		public double Fmin => ObjVer == 1 ? GetParamDouble(eEnergyMeterEventLogParam.prmFmin_v1) : GetParamDouble(eEnergyMeterEventLogParam.prmFmin_v2);

		/// <summary>
		/// Values that exist only from version 2 give NaN for version 1. A value missing from Vals
		/// gives 0 instead, through GetParamDouble.
		/// </summary>
		[XmlIgnore]
		public double Pmax => ObjVer >= 2 ? GetParamDouble(eEnergyMeterEventLogParam.prmPmax_v2) : double.NaN;

		[XmlIgnore]
        public double tgFmax => ObjVer >= 2 ? GetParamDouble(eEnergyMeterEventLogParam.prmtgFmax_v2) : double.NaN;

        [XmlIgnore]
        public double dF => ObjVer >= 2 ? GetParamDouble(eEnergyMeterEventLogParam.prmdF_v2) : double.NaN;

        [XmlIgnore]
        public double dU => ObjVer >= 2 ? GetParamDouble(eEnergyMeterEventLogParam.prmdU_v2) : double.NaN;

        [XmlIgnore]
        public double T2 => ObjVer >= 2 ? GetParamDouble(eEnergyMeterEventLogParam.prmT2_v2) : double.NaN;

		[XmlIgnore]
        public double T1 => ObjVer >= 2 ? GetParamDouble(eEnergyMeterEventLogParam.prmT1_v2) : double.NaN;

        [XmlIgnore]
        public double dT => ObjVer >= 2 ? GetParamDouble(eEnergyMeterEventLogParam.prmdT_v2) : double.NaN;

        [XmlIgnore]
        public double dF95u => ObjVer >= 2 ? GetParamDouble(eEnergyMeterEventLogParam.prmdF95u_v2) : double.NaN;

        [XmlIgnore]
        public double dF95d => ObjVer >= 2 ? GetParamDouble(eEnergyMeterEventLogParam.prmdF95d_v2) : double.NaN;

        [XmlIgnore]
        public double dF100u => ObjVer >= 2 ? GetParamDouble(eEnergyMeterEventLogParam.prmdF100u_v2) : double.NaN;

        [XmlIgnore]
        public double dF100d => ObjVer >= 2 ? GetParamDouble(eEnergyMeterEventLogParam.prmdF100d_v2) : double.NaN;

		/// <summary>
		/// Version 1 tests only bit 0x01: clear gives DSPresetError, set gives RTCerror. Later
		/// versions test the bits in a fixed order and the first set bit wins, so iParam 0x06 gives
		/// RTCerror because 0x02 is checked before 0x04. No matching bit gives Undef.
		/// </summary>
		eSelfDiagError SelfDiagError
		{
			get
			{
				if (ObjVer == 1)
					return (iParam & 0x01) == 0 ? eSelfDiagError.DSPresetError : eSelfDiagError.RTCerror;
				if (ObjVer >= 2)
				{
					if ((iParam & 0x01) != 0)
						return eSelfDiagError.CMFault16;
					if ((iParam & 0x02) != 0)
						return eSelfDiagError.RTCerror;
					if ((iParam & 0x04) != 0)
						return eSelfDiagError.SBMdisconnected;
					if ((iParam & 0x08) != 0)
						return eSelfDiagError.DSPresetError;
				}
				return eSelfDiagError.Undef;
			}
		}

		/// <summary>
		/// Takes the first value with DS 0 and the requested DP. Null Vals or no match returns 0.
		/// </summary>
		private double GetParamDouble(eEnergyMeterEventLogParam paramId)
		{
			var v = Vals?.FirstOrDefault(o => o.DS == 0 && o.DP == (int)paramId);
			if (v != null)
				return v.AsDouble;
			return 0;
		}

		/// <summary>
		/// The buffer length must equal one struct size exactly. Any other length returns -1, and
		/// Create then returns null.
		/// </summary>
		public static int GetObjVer(int sizeBytes)
		{
			if(sizeBytes == EnergyMeterEventLogRec_v1.SIZE)
				return 1;
			if (sizeBytes == EnergyMeterEventLogRec_v2.SIZE)
				return 2;
			if(sizeBytes == EnergyMeterEventLogRec_v3.SIZE)
				return 3;
			return -1;
		}

		/// <summary>
		/// Maps firmware event codes to stable event codes; for example, firmware 17 becomes 80.
		/// Some keys, such as 80 to 88, are also values, but the map is applied only once: firmware
		/// 80 becomes 101 and is not mapped again.
		/// </summary>
		static Dictionary<int, int> fw_x_stable_eventType = new Dictionary<int, int>()
		{
			{ 17, 80 },
			{ 18, 81 },
			{ 19, 82 },
			{ 20, 83 },
			{ 21, 84 },
			{ 22, 85 },
			{ 27, 86 },
			{ 28, 87 },
			{ 29, 88 },
			{ 30, 89 },
			{ 31, 90 },
			{ 32, 91 },
			{ 33, 92 },
			{ 34, 93 },
			{ 35, 94 },
			{ 36, 95 },
			{ 37, 96 },
			{ 38, 97 },
			{ 39, 98 },
			{ 47, 99 },
			{ 48, 100 },
			{ 80, 101 },
			{ 81, 102 },
			{ 82, 103 },
			{ 83, 104 },
			{ 84, 105 },
			{ 85, 106 },
			{ 86, 107 },
			{ 87, 108 },
			{ 88, 109 },
		};

		/// <summary>
		/// Codes missing from the map, and every code in a version 1 record, pass through
		/// unchanged.
		/// </summary>
		static int FixupEnumValue(int fwVal, int objVer)
		{
			if (objVer >= 2)
			{
				int v;
				if(fw_x_stable_eventType.TryGetValue(fwVal, out v))
					return v;
			}
			return fwVal;
		}

		public static CM15EnergyMeterEventLogRec Create(byte[] buffer, int objVer = -1)
		{
			// A negative objVer means the version is derived from the buffer length.
			if (objVer < 0)
				objVer = GetObjVer(buffer.Length);
			IEnergyMeterEventLogRec rec;
			if (objVer == 1)
				rec = Helper.ByteArrayToStructure<EnergyMeterEventLogRec_v1>(buffer);
			else if (objVer == 2)
				rec = Helper.ByteArrayToStructure<EnergyMeterEventLogRec_v2>(buffer);
			else if (objVer == 3)
				rec = Helper.ByteArrayToStructure<EnergyMeterEventLogRec_v3>(buffer);
			else
				return null;
			var info = new CM15EnergyMeterEventLogRec((ILogRec)rec, objVer);
			info.iType = rec.Type;
			// The event is remapped before it is stored, so later message lookups in GetRow use
			// the stable codes.
			info.iEvent = FixupEnumValue(rec.Event, objVer);
			info.iParam = rec.iParam1;
			var lst = new List<CM15Val>();
			foreach (var prop in GetDataPoints(rec.GetType()))
			{
				var attr = prop.Key;
				var fld = prop.Value;
				// Data points whose VerMin is above the record version are skipped, so older
				// records carry fewer Vals.
				if (attr.VerMin <= objVer)
				{
					CM15Val val = null;
					// Only float, byte and int fields are supported, and a byte is widened to int.
					// Any other field type throws and aborts the whole record.
					if (fld.PropertyType == typeof (float))
						val = new CM15Val((float) fld.GetValue(rec));
					else if (fld.PropertyType == typeof (byte))
						val = new CM15Val(Convert.ToInt32((byte) fld.GetValue(rec)));
					else if (fld.PropertyType == typeof (int))
						val = new CM15Val((int)fld.GetValue(rec));
					else
						throw new Exception("Unknown EnergyMeterEventLogRec property type");
					// These DS and DP tags are the keys that GetParamDouble matches on.
					val.DS = (ushort) attr.DS;
					val.DP = (ushort) attr.DP;
					lst.Add(val);
				}
			}
			info.Vals = lst.ToArray();
			return info;
		}

		protected override bool FromStorage(string[] parts, int startIdx)
		{
			// At least two parts from startIdx are needed, the event and then the parameter. Fewer
			// returns false. A non-numeric part makes int.Parse throw.
			if (parts.Length > startIdx + 1)
			{
				iEvent = int.Parse(parts[startIdx]);
				iParam = int.Parse(parts[startIdx + 1]);
				// Vals are optional and start right after the two fixed fields.
				if (parts.Length > startIdx + 2)
				{
					Vals = RCValArrayFromStorage(parts, startIdx + 2);
				}
				return true;
			}
			return false;
		}

		public override string ToStorage()
		{
			// The field order matches what FromStorage reads back.
			return ToStorage(iEvent, iParam, Vals);
		}

		protected override eSysStructs GetRecStructType()
		{
			return eSysStructs.EnergyMeterEventLog;
		}

		public override void ToVisualTableRow(DataRow dr, int rcType, Version fwVer, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType, LogRecCache cache)
		{
			// The base class fills the common columns first. Any exception raised while building
			// this record's columns goes to HandleRowError instead of propagating. If GetRow
			// returns null, reading row.Event throws, and that exception is handled the same way.
			base.ToVisualTableRow(dr, rcType, fwVer, meta, lang, devMode, buildType, cache);
			try
			{
				var row = GetRow(meta, lang, devMode);
				dr["Event"] = row.Event;
				dr["Info"] = row.Info;
				dr["Priority"] = row.Priority;
			}
			catch (Exception e)
			{
				HandleRowError(e, dr, devMode);
			}
		}

		class RowRec
		{
			/// <summary>
			/// Settable, because info text is appended after the row has been built.
			/// </summary>
			public string Info { get; set; }
			public readonly string Event;
			public readonly eMsgPriority Priority;
			/// <summary>
			/// Used for events with no message; their priority defaults to Info.
			/// </summary>
			public RowRec(string @event, eMsgPriority priority = eMsgPriority.Info)
			{
				Event = @event;
				Priority = priority;
			}

			public RowRec(Msg msg, eLangs lang)
			{
				Event = msg.MsgVal.Name.GetByLang(lang, false);
				Priority = msg.Priority;
			}
		}

		RowRec GetRow(Metabase meta, eLangs lang, bool devMode)
		{
			var msgSet = meta.GetMsgList(eDevSeries.CM15, eWellknownObjects.EnergyMeterEventLog);
			if (msgSet == null)
				return null;
			Msg msg = msgSet.GetMessage(iEvent);
			// An unknown event code is shown as "?" followed by the number.
			if (msg == null)
				return new RowRec(Helper.Fill("?{0}", iEvent));
			var row = new RowRec(msg, lang);
			if (Vals != null && Vals.Length > 0 && msg.InfoVal != null)
				row.Info += GetAdditionalInfo(msg, meta, lang);
			return row;
		}

		private string GetAdditionalInfo(Msg msg, Metabase meta, eLangs lang)
		{
			// The localized info name serves as the format template. Its info kind selects which
			// values fill it.
			var str = msg.InfoVal.Name.GetByLang(lang, false);
			if (str == null)
				return null;
			var val = (eEventLogInfo)msg.InfoVal.Value;
			string s;
			switch (val)
			{
				case eEventLogInfo.GT_U_min:
					return Helper.Fill(str, U1min);
				case eEventLogInfo.GT_Fmin:
					return Helper.Fill(str, Fmin);
				case eEventLogInfo.GT_Pmax:
					return Helper.Fill(str, Pmax);
                case eEventLogInfo.GT_Fmax_TG:
                    return Helper.Fill(str, tgFmax);
                case eEventLogInfo.GT_dF:
                    return Helper.Fill(str, dF);
                case eEventLogInfo.GT_Un21to40:
					return Helper.Fill(str, dU, T2);
                case eEventLogInfo.GT_Un6to10:
					return Helper.Fill(str, dF95d, dF95u, dF100d, dF100u, T1, T2);
                case eEventLogInfo.GT_U1to20:
                case eEventLogInfo.GT_U0to20:
					return Helper.Fill(str, dU, dT);
                // Returns the enum name itself without the template, unlike the port and
                // self-diagnosis cases.
                case eEventLogInfo.GT_PhaseSequence:
				    s = meta.GetSysEnumValName(eDevSeries.CM15, eSysEnums.ePhaseSequence, iParam, lang);
				    if(s != null)
				        return s;
					return Helper.Fill("PhaseSequence=?{0}", iParam);
				case eEventLogInfo.GT_PortInUse:
					s = meta.GetSysEnumValName(eDevSeries.CM15, eSysEnums.eInterface, iParam, lang);
					if (s != null)
						return Helper.Fill(str, s);
					// When the metabase has no name, the value is formatted through the local
					// eInterface enum.
					return Helper.Fill("Interface=?{0}", (eInterface)iParam);
				case eEventLogInfo.GT_SelfDiagError:
					s = meta.GetSysEnumValName(eDevSeries.CM15, eSysEnums.eSelfDiagError, (int)SelfDiagError, lang);
					if (s != null)
						return Helper.Fill(str, s);
					return Helper.Fill("SelfDiagError=?{0}", SelfDiagError);
				case eEventLogInfo.GT_U2:
					return Helper.Fill(str, dU);
				case eEventLogInfo.GT_4TimeSlot:
					return Helper.Fill(str, iParam);
			}
			// Any info kind not listed above yields text with the raw info value.
			return Helper.Fill("Unknown info=?{0}", msg.InfoVal.Value);
		}
	}
}
