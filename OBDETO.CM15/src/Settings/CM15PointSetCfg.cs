/*
 * Holds one family of SCADA points for one protocol: a set type stored as an integer Id, a display
 * name, and a flat list of point descriptors that XML serialization saves and loads. Two static
 * tables drive it. One gives the point sets each protocol has and their order; the other gives
 * each set's name under that protocol. GetPointCfg finds points by DP, or adds them and stamps
 * them with this set's protocol and type. SetProtocolInPoints pushes the protocol and Id into
 * existing points. Protocol is excluded from XML, so after loading it keeps its default until
 * SetProtocolInPoints is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Xml.Serialization;

using OBDETO.CM15.Structs;

using CYDENOR.Common;

namespace OBDETO.CM15.Settings
{
	/// <summary>
	/// Описание точек одного семейства (это имя_таблицы+бинарный_тип_сигнала) для одного протокола
	/// Грубо говоря - это набор строк из одной таблицы в settings.
	/// </summary>
	[Serializable]
	public sealed class CM15PointSetCfg
	{
		/// <summary>
		/// Порядок определяет порядок вкладок и строк при печати.
		/// </summary>
		private static readonly Dictionary<eCM15ScadaProtocol, eCM15ScadaPointSet[]> protocol_x_pointsets = new Dictionary<eCM15ScadaProtocol, eCM15ScadaPointSet[]>{
				{eCM15ScadaProtocol.ProTocol1,new []{eCM15ScadaPointSet.BinInput,eCM15ScadaPointSet.BinOutput, eCM15ScadaPointSet.AnalogInput, eCM15ScadaPointSet.HoldingReg}},
				{eCM15ScadaProtocol.ProTocol2,new []{eCM15ScadaPointSet.BinInput,eCM15ScadaPointSet.BinOutput, eCM15ScadaPointSet.BinCounter, eCM15ScadaPointSet.AnalogInput, eCM15ScadaPointSet.String}},
				{eCM15ScadaProtocol.ProTocol3,new []{eCM15ScadaPointSet.BinInput, eCM15ScadaPointSet.String, eCM15ScadaPointSet.BinOutput, eCM15ScadaPointSet.DoubleBinCmd, eCM15ScadaPointSet.AnalogInput, eCM15ScadaPointSet.BinCounter}},
				{eCM15ScadaProtocol.iec101,new []{eCM15ScadaPointSet.BinInput, eCM15ScadaPointSet.String, eCM15ScadaPointSet.BinOutput, eCM15ScadaPointSet.AnalogInput, eCM15ScadaPointSet.BinCounter, eCM15ScadaPointSet.HoldingReg, eCM15ScadaPointSet.DoubleBinCmd, eCM15ScadaPointSet.iec101SetPntCmd}},
			};

		/// <summary>
		/// Per-protocol names for each point set. A set missing from a protocol's inner table falls
		/// back to the enum member's own name in GetPointsetName, while a protocol missing here
		/// makes that method throw.
		/// </summary>
		private static readonly Dictionary<eCM15ScadaProtocol, Dictionary<eCM15ScadaPointSet, string>> protocol_x_pointsetNames = new Dictionary<eCM15ScadaProtocol, Dictionary<eCM15ScadaPointSet, string>>{
				{eCM15ScadaProtocol.ProTocol1,new Dictionary<eCM15ScadaPointSet, string>{
						{eCM15ScadaPointSet.BinInput, "DiscreteInput"},
						{eCM15ScadaPointSet.BinOutput, "Coil"},
						{eCM15ScadaPointSet.AnalogInput, "InputReg"},
						{eCM15ScadaPointSet.HoldingReg, "HoldingReg"}
					}
				},
				{eCM15ScadaProtocol.ProTocol2,new Dictionary<eCM15ScadaPointSet, string>{
						{eCM15ScadaPointSet.BinInput, "BinInput"},
						{eCM15ScadaPointSet.BinOutput, "BinOutput"},
						{eCM15ScadaPointSet.BinCounter, "BinCounter"},
						{eCM15ScadaPointSet.AnalogInput, "AnalogInput"},
						{eCM15ScadaPointSet.String, "String"}
					}
				},
				{eCM15ScadaProtocol.ProTocol3,new Dictionary<eCM15ScadaPointSet, string>{
						{eCM15ScadaPointSet.BinInput, "SingleBinStatus"},
						{eCM15ScadaPointSet.String, "DoubleBinStatus"},
						{eCM15ScadaPointSet.BinOutput, "SingleBinCmd"},
						{eCM15ScadaPointSet.DoubleBinCmd, "DoubleBinCmd"},
						{eCM15ScadaPointSet.AnalogInput, "Measurement"},
						{eCM15ScadaPointSet.BinCounter, "IntegratedTotal"}
					}
				},
				{eCM15ScadaProtocol.iec101,new Dictionary<eCM15ScadaPointSet, string>{
						{eCM15ScadaPointSet.BinInput, "SingleBinStatus"},
						{eCM15ScadaPointSet.String, "DoubleBinStatus"},
						{eCM15ScadaPointSet.BinOutput, "SingleBinCmd"},
						{eCM15ScadaPointSet.AnalogInput, "Measurement"},
						{eCM15ScadaPointSet.BinCounter, "IntegratedTotal"},
						{eCM15ScadaPointSet.HoldingReg, "ParameterCmd"},
						{eCM15ScadaPointSet.DoubleBinCmd, "DoubleBinCmd"},
						{eCM15ScadaPointSet.iec101SetPntCmd, "SetPntCmd"}
					}
				},
			};

		/// <summary>
		/// Конструктор по умолчанию, для XML-сериализации
		/// </summary>
		public CM15PointSetCfg()
		{
		} //ctor (default)

		/// <summary>
		/// Name comes from GetPointsetName, so a protocol absent from the name table makes
		/// construction throw; Points starts as an empty list rather than null.
		/// </summary>
		internal CM15PointSetCfg(eCM15ScadaProtocol protocol, eCM15ScadaPointSet type)
		{
			Type = type;
			Name = GetPointsetName(protocol, type);
			// Имя семейства
			Protocol = protocol;
			// Протокол
			Points = new List<CM15PointCfg>();
			// Еще не конкретизируем
		} //ctor

		#region Локальные свойства

		#region Сериализуемые xml-свойства

		/// <summary>
		/// Id - список точек(CM15Type1List), Type - тип точки (CM15Type2List)
		/// </summary>
		[XmlAttribute("Id")]
		public int Id { get; set; }

		/// <summary>
		/// Имя семейства точек
		/// </summary>
		[XmlAttribute("Name")]
		public string Name { get; set; }

		/// <summary>
		/// ссылаясь на Id, скрыть от XML-сериализатора
		/// </summary>
		[XmlIgnore]
		public eCM15ScadaPointSet Type
		{
			// The enum is kept as its integer in the serialized Id attribute, and reading it back
			// is a plain cast, so any Id yields some enum value without error.
			get { return (eCM15ScadaPointSet) Id; }
			private set { Id = (int) value; }
		}

		/// <summary>
		/// Протокол из ПУ.
		/// </summary>
		[XmlIgnore]
		public eCM15ScadaProtocol Protocol { get; private set; }

		/// <summary>
		/// Список конкретизированных описателей точек (plain list т.к. он сохранится на диск плоским, без указаний на семейство)
		/// </summary>
		[XmlArray("Points")]
		[XmlArrayItem("p")]
		public List<CM15PointCfg> Points { get; set; }

		#endregion Сериализуемые xml-свойства

		#endregion Локальные свойства


		#region Локальные методы

		/// <summary>
		/// Установить в точках протокол
		/// </summary>
		/// <param name="protocol"></param>
		public void SetProtocolInPoints(eCM15ScadaProtocol protocol)
		{
			// Protocol is not in the XML, so this is how a set read from disk gets its protocol
			// back; each point also receives this set's Id as its PointSetId.
			Protocol = protocol;
			// Протокол
			foreach (CM15PointCfg pc in Points)
			{
				pc.Protocol = protocol;
				pc.PointSetId = Id;
			}
		} //SetProtocolInPoints

		/// <summary>
		/// Получить записи из DataPoints.xml
		/// </summary>
		/// <param name="DP"></param>
		/// <param name="createIfNotExists">Создать запись если пока не существует</param>
		/// <returns></returns>
		public CM15PointCfg GetPointCfg(int DP, bool createIfNotExists = false)
		{
			// Only when creation is allowed is a null list replaced by a new one. The lookup
			// returns the first point whose DP matches, so with duplicate DPs the later ones are
			// never returned.
			if (createIfNotExists && Points == null)
				Points = new List<CM15PointCfg>();
			////
			CM15PointCfg pc = Points.FirstOrDefault(o => o.DP == DP);
			// A point is added only on a miss with createIfNotExists, and it takes this set's
			// Protocol and Type; without the flag a miss returns null.
			if (pc == null && createIfNotExists)
			{
				pc = new CM15PointCfg(DP);
				pc.Protocol = Protocol;
				pc.PointSet = Type;
				Points.Add(pc);
			} //if pc
			return pc;
		}

		#endregion Локальные методы

		/// <summary>
		/// MemberwiseClone copies Id, Name and Protocol. The Points list is rebuilt from each
		/// point's own Clone, so the copy can be edited without touching this set, and a null list
		/// becomes an empty one.
		/// </summary>
		public CM15PointSetCfg Clone()
		{
			var res = (CM15PointSetCfg) MemberwiseClone();
			if (Points != null)
				res.Points = Points.Select(o => o.Clone()).ToList();
			else
				res.Points = new List<CM15PointCfg>();
			return res;
		} //Clone

		/// <summary>
		/// A ProTocol1 BinInput set holding 3 points gives "ProTocol1.BinInput, points=3"; a null
		/// list counts as 0.
		/// </summary>
		public override string ToString()
		{
			return string.Format("{0}.{1}, points={2}", Protocol, Type, Points != null ? Points.Count : 0);
		}

		/// <summary>
		/// Returns the set types in table order, which is the order of tabs and rows when printing;
		/// an unknown protocol throws instead of returning an empty array.
		/// </summary>
		public static eCM15ScadaPointSet[] GetPointsetTypes(eCM15ScadaProtocol protocol)
		{
			if (protocol_x_pointsets.ContainsKey(protocol))
				return protocol_x_pointsets[protocol];
			throw new Exception(CYDENOR.Common.Helper.Fill("Unknown pointsets for protocol={0}", protocol));
		} //GetPointsetTypes

		/// <summary>
		/// The lookup goes by protocol first, then by point set. For example, (ProTocol1,
		/// BinOutput) gives "Coil", while (ProTocol1, BinCounter) has no entry in the ProTocol1
		/// table and falls back to "BinCounter".
		/// </summary>
		public static string GetPointsetName(eCM15ScadaProtocol protocol, eCM15ScadaPointSet pointset)
		{
			Dictionary<eCM15ScadaPointSet, string> pointset_x_name = null;
			if (protocol_x_pointsetNames.TryGetValue(protocol, out pointset_x_name))
			{
				string pointsetName = null;
				if (pointset_x_name.TryGetValue(pointset, out pointsetName))
					return pointsetName;
				return (pointset).ToString();
			}
			throw new Exception(CYDENOR.Common.Helper.Fill("Unknown pointset names for protocol={0}", protocol));
		}
	}
}
