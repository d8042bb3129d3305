using System;
using System.Collections.Generic;
using System.Linq;

using System.Xml.Serialization;

using OBDETO.CM15.Structs;
using OBDETO.CM15.Structs.Settings;
using OBDETO.CM15.Structs.Settings.Prot;

using CYDENOR.Common;

using MellaVan.Data;

namespace OBDETO.CM15.Settings
{
	/// <summary>
	/// Полные настройки защит ПУ СПЗС (с несколькими группами(TddGroup)).
	/// </summary>
	[Serializable, XmlRoot("CM15ProtSettings")]
	public sealed class CM15ProtSettings : CM15BaseSettings
	{
		/// <summary>Корневой тег</summary>
		public const string ROOT_TAG = "CM15ProtSettings";

		/// <summary>
		/// Not referenced in this class.
		/// </summary>
		private const int REZIP_MODE = 2;

		/// <summary>кол-во групп</summary>
		public const int GROUP_COUNT = 4;

		/// <summary>
		/// Конструктор (default)
		/// </summary>
		public CM15ProtSettings()
			: base()
		{
			// Always builds GROUP_COUNT groups numbered 1 to 4, so Groups[i-1] holds group i.
			Time = DateTime.Now;
			// время
			Groups = new CM15ProtGroupSettings[GROUP_COUNT];
			for (int i = 1; i <= GROUP_COUNT; i++)
				Groups[i - 1] = new CM15ProtGroupSettings(i);
		} //ctor

		public CM15ProtSettings(string fwVer)
			: this()
		{
			SetFwVer(fwVer);
		}

		#region Локальные свойства

		/// <summary>
		/// Информация для получения/отправки
		/// </summary>
		public override eWellknownObjects Wko
		{
			get { return eWellknownObjects.ProtSettings; }
		}

		/// <summary>
		/// Paths of all protection groups
		/// </summary>
		public override string NodeFilter
		{
			get { return ".Prot."; }
		}

		/// <summary>
		/// Группы, с 1-цы
		/// </summary>
		[XmlArray("Groups")]
		[XmlArrayItem("Group")]
		public CM15ProtGroupSettings[] Groups { get; set; }

		/// <summary>
		/// Настройки защит пусты
		/// </summary>
		public override bool IsEmpty
		{
			get { return Groups == null || Groups.Length == 0; }
		}
		#endregion Локальные свойства


		#region переопределения CM15BaseSettings

		/// <summary>
		/// Упорядочить данные перед сохранением в файл
		/// </summary>
		public override void SortValues()
		{
			if (Groups != null)
				foreach (CM15ProtGroupSettings g in Groups)
					g.SortValues();
		} //SortValues

		/// <summary>
		/// Назначаем такую же версию структуры, как у верхнего уровня
		/// </summary>
		/// <param name="value"></param>
		public override void SetFwVer(string value)
		{
			base.SetFwVer(value);
			// Assumes Groups is not null; the default constructor always fills it, but XML loading
			// can replace it.
			foreach (var g in Groups)
				g.ObjVersion = ObjVersion;
		} //SetFwVer

		#endregion переопределения CM15BaseSettings

		public static int[] GetDPdeltas(eCM15RecloserType rcType, Version fwVer)
		{
			// Two-sided reclosers repeat each DP block 128 higher for side 2, e.g. DP 8 and DP
			// 136.
			bool isTwoSides = CM15Helper.HasSide2(rcType, fwVer);
			if (isTwoSides)
				return new[] {0, 128};
			return new[] {0};
		} //GetDPdeltas

		/// <summary>
		/// Decodes every group from the binary struct; group indexes passed to GetGroup start at 1.
		/// </summary>
		private static CM15ProtSettings Create(IBinaryProtSettings data, Metabase meta, eCM15RecloserType rcType, int? subFunc)
		{
			var prot = new CM15ProtSettings();
			var dpas = CM15StructSerializer.GetDPAs(data.GetGroupStructType());
			// все поля структуры
			var tccDPAs = dpas.Values.Where(o => o.VT == eVT.FloatArray).ToArray(); // Характеристики и все остальные поля, не соответствующие значениям, присутствуют в настройках
			// Пройдем по всем группам
			int count = 0;
			int grpInx = 1;
			while (count < GROUP_COUNT)
			{
				object griData = data.GetGroup(grpInx);
				var g = new CM15ProtGroupSettings(grpInx);
				g.ObjVersion = data.ObjVersion;
				//Пока не конвертируем т.к. нужно выполнить проверку на введение в заблуждение из-за перепутанной полярности
				g.Values = CM15Val.GetValues(ref griData, dpas);
				g.TCCs = new List<CM15Tcc>();
				var tccDPAValues = CM15StructSerializer.GetDPAValues(ref griData, tccDPAs);
				foreach (var tccDPAVal in tccDPAValues)
					if (tccDPAVal.Value is float[])
					{
						var dpa = tccDPAVal.Key;
						var floats = (float[]) tccDPAVal.Value;
						////
						var points = new List<CM15TccPoint>();
						// The array holds times in its first 64 slots and currents from slot 64
						// on, so slot i pairs with slot i+64; the points end at the first slot
						// without a current (ToBinaryStruct leaves the unused slots 0).
						for (int i = 0; i < floats.Length/2 && floats[i + 64] != 0; i++)
						{
							var p = new CM15TccPoint(floats[i + 64], floats[i]);
							points.Add(p);
						}
						////
						var tcc = new CM15Tcc(dpa.DS, dpa.DP, points);
						g.TCCs.Add(tcc);
					}

				//ROCSeq 107.8 - значения задаются как строка, при сериализации строка конвертируется в число.
				var rateEnum = meta.GetSysEnum(eDevSeries.ARMAvail, eSysEnums.RocSeqRate);
				#region Убрать перепутанную полярность

				// Both offsets are always checked on read, whatever the recloser type; the val1
				// check skips a side that is absent.
				var dpDeltas = new[] {0, 128};
				foreach (var dpDelta in dpDeltas)
				{
					var val1 = g.Values.FirstOrDefault(o => o.DS == 107 && o.DP == 8 + dpDelta);
					if (val1 != null)
					{
						var val2 = g.Values.FirstOrDefault(o => o.DS == 107 && o.DP == 11 + dpDelta);
						var val3 = g.Values.FirstOrDefault(o => o.DS == 107 && o.DP == 1 + dpDelta);
						// Assumes DP 11 and DP 1 exist whenever DP 8 does; a value below 2 in DP
						// 11 picks the line-code enum, otherwise the line-connect enum.
						var ed = meta.GetSysEnumVal(eDevSeries.ARMAvail, val2.AsInt < 2 ? eSysEnums.CapacitLineCode : eSysEnums.CapacitLineConnect, val3.AsInt, true);
						// The firmware stores the sequence as a packed dword; it is turned into a
						// string and then into the RocSeqRate enum value the editor uses.
						string aro = CM15StructSerializer.AROCSeqToString(val1.AsDword, int.Parse(ed.NameEN));
						var rateEdE = rateEnum.GetValue(aro, true);
						val1.SetValue(rateEdE.Value);
					}
				}

				#endregion Убрать перепутанную полярность
				
				// Runs after the rate conversion, so the values it sees already carry enum codes.
				g.ConvertProblemEnumValuesFromFw(meta, rcType, subFunc);
				prot.Groups[count] = g;
				count++;
				grpInx++;
			} //while
			// version
			var g0 = prot.Groups[0];
			// All groups get data.ObjVersion, so group 0 stands for the whole object.
			prot.ObjVersion = g0.ObjVersion;
			////
			return prot;
		}

		public static CM15ProtSettings Create(byte[] bytes, Metabase meta, eCM15RecloserType rcType, int? subFunc)
		{
			if (bytes == null) throw new ArgumentNullException("bytes");
			// The struct version comes from the byte count alone, so a length no struct matches
			// fails here.
			var structInfo = CM15ObjVersions.GetStructInfoBySize(eWellknownObjects.ProtSettings, bytes.Length);
			var data = Helper.ByteArrayToStructure(bytes, structInfo.Type) as IBinaryProtSettings; // код GenericArray реализован через поле-массив
			return Create(data, meta, rcType, subFunc);
		} //Create

		private IBinaryProtSettings ToBinaryStruct(int objVer, Metabase meta, eCM15RecloserType rcType, int? subFunc)
		{
			var structInfo = CM15ObjVersions.GetStructInfo(eWellknownObjects.ProtSettings, objVer);
			var prot = Activator.CreateInstance(structInfo.Type) as IBinaryProtSettings;
			prot.ObjVersion = (ushort) objVer;
			//
			var groupType = prot.GetGroupStructType();
			var grpDpas = CM15StructSerializer.GetDPAs(groupType);
			//
			for (int grpInx = 0; grpInx < GROUP_COUNT; grpInx++)
			{
				var gd = Activator.CreateInstance(groupType);
				(gd as IInitializable).Init(rcType);
				var prtgrp = Groups[grpInx];
				//Преобразование в бинарный вид
				var dic = prtgrp.CollectDPAValuesAndFixEnums(grpDpas, objVer, meta, rcType, subFunc);
				#region Возвращаем перепутанную полярность

				var rateEnumT = meta.GetSysEnum(eDevSeries.ARMAvail, eSysEnums.RocSeqRate);
				var commsObjVer = CM15ObjVersions.GetCommsObjVer(eWellknownObjects.ProtSettings, objVer);
				var fwVer = CM15ObjVersions.ComposeFwVer(commsObjVer);
				// On write only the sides the recloser actually has are converted; a missing DP
				// key throws KeyNotFoundException.
				var dpDeltas = GetDPdeltas(rcType, fwVer);
				foreach (var dpDelta in dpDeltas)
				{
					int eI = Convert.ToInt32(dic[grpDpas[DataPointAttribute.CreateUniqueKey(107, 8 + dpDelta)]]);
					var e = rateEnumT.GetValue(eI);
					// Reverses the read step: enum value to alias string to packed dword.
					uint rateU32 = CM15StructSerializer.AROCSeqFromString(e.Alias);
					dic[grpDpas[DataPointAttribute.CreateUniqueKey(107, 8 + dpDelta)]] = rateU32;
				} //foreach

				#endregion Возвращаем перепутанную полярность
				// With no TCCs the float-array fields are not added to dic.
				if (prtgrp.TCCs != null && prtgrp.TCCs.Count > 0)
				{
					// добавим характеристики
					var tccDPAs = grpDpas.Values.Where(o => o.VT == eVT.FloatArray).ToArray();
					foreach (var tccDPA in tccDPAs)
					{
						// Unused slots stay 0; more than 64 points would overlap the current half
						// or run past ArrLen.
						var floats = new float[tccDPA.ArrLen];
						// Найдем описание характеристики
						var prtTcc = prtgrp.TCCs.FirstOrDefault(o => o.DS == tccDPA.DS && o.DP == tccDPA.DP);
						if (prtTcc != null && prtTcc.Points != null)
						{
							// и заполним ее
							for (int i = 0; i < prtTcc.Points.Count; i++)
							{
								var point = prtTcc.Points[i];
								floats[i] = Convert.ToSingle(point.T);
								floats[i + 64] = Convert.ToSingle(point.I);
							} //for i
						}
						// Add throws if CollectDPAValuesAndFixEnums already returned this key.
						dic.Add(tccDPA, floats);
					} //foreach tccDPA
				}
				CM15StructSerializer.SetDPAValues(ref gd, dic);
				prot.SetGroup(gd, grpInx + 1);
			} //for grpInx
			return prot;
		}

		public override byte[] ToBinary(int objVer, Metabase meta, eCM15RecloserType rcType, int? subFunc)
		{
			var prot = ToBinaryStruct(objVer, meta, rcType, subFunc);
			byte[] bytes = Helper.StructToByteArray(prot);
			return bytes;
		}

		public CM15ProtSettings Clone()
		{
			var prot = (CM15ProtSettings) MemberwiseClone();
			// A null or empty Groups stays shared; otherwise all four groups are deep-cloned, so
			// Groups must have GROUP_COUNT entries.
			if (!Helper.IsEmpty(Groups))
			{
				prot.Groups = new CM15ProtGroupSettings[GROUP_COUNT];
				for (int i = 0; i < GROUP_COUNT; i++)
					prot.Groups[i] = Groups[i].Clone();
			}
			return prot;
		}

		protected override CM15BaseSettings CloneInternal() { return Clone(); }
	}
}
