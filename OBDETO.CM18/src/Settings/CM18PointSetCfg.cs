using System;
using System.Xml.Serialization;
using CYDENOR.Common;
using System.Collections.Generic;
using System.Linq;

namespace OBDETO.CM18.Settings
{
	[Serializable]
	public sealed class CM18PointSetCfg
	{
		public CM18PointSetCfg() { }

		internal CM18PointSetCfg( eCM18ScadaProtocol protocol, eCM18ScadaPointSet type )
		{
			this.Type = type;
			this.Protocol = protocol;
			this.Points = new List<CM18PointCfg>();
		}

		[XmlAttribute("Id")]
		public int Id { get; set; }

		/// <summary>
		/// This function set only Id. It is used for Xml serialization of point type
		/// </summary>
		/// <param name="type"></param>
		[XmlIgnore]
		public eCM18ScadaPointSet Type
		{
			get { return (eCM18ScadaPointSet)Id; }
			private set { Id = (int)value; }
		}

		[XmlIgnore]
		public eCM18ScadaProtocol Protocol { get; private set; }

		[XmlArrayItem("p")]
		[XmlArray("Points")]
		public List<CM18PointCfg> Points { get; set; }

		/// <summary>
		/// For XML serializer
		/// </summary>
		/// <param name="protocol"></param>
		public void SetProtocolInPoints( eCM18ScadaProtocol protocol )
		{
			// Protocol and PointSetId are [XmlIgnore], so points read from XML carry neither until
			// this runs; until then the ShouldSerialize* checks and the UI delta see Unknown and
			// treat the point as having no optional fields.
			Protocol = protocol;
			foreach( var point in Points )
			{
				point.Protocol = protocol;
				point.PointSetId = Id;
			}
		}

		/// <summary>
		/// Find point data in settings structure
		/// </summary>
		/// <param name="DP"></param>
		/// <param name="createIfNotExists">true = create new element in settings, if it is not exists</param>
		/// <returns></returns>
		public CM18PointCfg GetPointCfg( string DP, bool createIfNotExists = false )
		{
			if( createIfNotExists && Points == null )
			{
				Points = new List<CM18PointCfg>();
			}

			// Returns the first match only; duplicate DP entries after it are never reached.
			// Returns null when Points is null and createIfNotExists is false.
			CM18PointCfg ret = Points != null ? Points.FirstOrDefault( o => o.DP == DP ) : null;
			if( ret == null )
			{
				if( createIfNotExists )
				{
					// A new point gets Protocol and PointSet from this set, so its optional fields
					// serialize at once without calling SetProtocolInPoints.
					ret = new CM18PointCfg( DP );
					ret.Protocol = Protocol;
					ret.PointSet = Type;
					Points.Add( ret );
				}
			}
			return ret;
		}

		public CM18PointSetCfg Clone()
		{
			// MemberwiseClone shares the Points list, so it is replaced with a list of cloned
			// points; otherwise edits to the copy would reach the original.
			var ret = (CM18PointSetCfg)this.MemberwiseClone();
			if( Points != null )
				ret.Points = Points.Select( o => o.Clone() ).ToList();
			else
				ret.Points = new List<CM18PointCfg>();
			return ret;
		}

		public override string ToString()
		{
			return string.Format( "{0}.{1}, points={2}", Protocol, Type, Points != null ? Points.Count : 0 );
		}
	}

	[Serializable]
	public sealed class CM18PointCfg
	{
		public CM18PointCfg()
		{
			Protocol = eCM18ScadaProtocol.Unknown;
		}

		public CM18PointCfg( string dp ) : this()
		{
			DP = dp;
		}

		[XmlAttribute("DP")]
		public string DP { get; set; }

		/// <summary>
		/// Флаг включения точки
		/// </summary>
		[XmlAttribute("Enable")]
		public bool Enable { get; set; }

		/// <summary>
		/// Логический номер точки внутри дескриптора протокола+тип сигнала
		/// </summary>
		[XmlAttribute("LogN")]
		public int LogN { get; set; }
		/// <summary>
		/// Значение для приостановки наращивания номера LogN в новом добавляемом дескрипторе
		/// </summary>
		private static int GetUILogNDelta( eCM18ScadaProtocol protocol, eCM18ScadaPointSet pointSet )
		{
			if( protocol == eCM18ScadaProtocol.Modbus )
			{
				//выставляем дельту чтобы при создании новых дескрипторов через меню - у них всегда был корректный номер
				switch( pointSet )
				{
					case eCM18ScadaPointSet.BinInput:
						return 10000;

					case eCM18ScadaPointSet.AnalogInput:
						return 30000;

					case eCM18ScadaPointSet.HoldingReg:
						return 40000;
				}
			}
			// DNP3, IEC 104 and other Modbus point sets show LogN unchanged.
			return 0;
		}

		/// <summary>
		/// Возвращает номер точки для вывода пользователю в интерфейс
		/// </summary>
		/// <param name="protocol"></param>
		/// <param name="pointSet"></param>
		/// <returns></returns>
		public int GetUILogN( eCM18ScadaProtocol protocol, eCM18ScadaPointSet pointSet )
		{
			return LogN + GetUILogNDelta( protocol, pointSet );
		}

		/// <summary>
		/// Return LogN value for saving in XML
		/// </summary>
		/// <param name="uiLogN"></param>
		/// <param name="protocol"></param>
		/// <param name="pointSet"></param>
		/// <returns></returns>
		public static int GetLogNFromUI( int uiLogN, eCM18ScadaProtocol protocol, eCM18ScadaPointSet pointSet )
		{
			// Inverse of GetUILogN: entering 40005 for a Modbus holding register stores 5. A UI
			// value below the delta stores a negative LogN; nothing here rejects it.
			return uiLogN - GetUILogNDelta( protocol, pointSet );
		}
		
		/// <summary>
		/// Class - поле для задания класса событий для DNP3
		/// </summary>
		[XmlAttribute("Class")]
		public int Class { get; set; }

		/// <summary>
		/// Has class field
		/// </summary>
		/// <param name="protocol"></param>
		/// <param name="pointset"></param>
		/// <returns></returns>
		public static bool HasClass( eCM18ScadaProtocol protocol, eCM18ScadaPointSet pointset )
		{
			// Only DNP3 binary inputs, counters and analog inputs carry an event class; for all
			// others the attribute is left out of the XML.
			if( protocol == eCM18ScadaProtocol.DNP3 )
			{
				return pointset.In( eCM18ScadaPointSet.BinInput, eCM18ScadaPointSet.BinCounter, eCM18ScadaPointSet.AnalogInput );
			}
			return false;
		}

		/// <summary>
		/// Special xmlSerializer property
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerializeClass()
		{
			// XmlSerializer calls ShouldSerializeX by name convention; renaming this or Class
			// breaks the pairing and the attribute is always written.
			return HasClass( Protocol, PointSet );
		}

		/// <summary>
		/// Deadband - поле для задания сравнительной величины для формирования сигналов
		/// изменения для DNP3
		/// </summary>
		[XmlAttribute("DBand")]
		public double Deadband { get; set; }

		/// <summary>
		/// Has deadband field
		/// </summary>
		/// <param name="protocol"></param>
		/// <param name="pointset"></param>
		/// <returns></returns>
		public static bool HasDeadband( eCM18ScadaProtocol protocol, eCM18ScadaPointSet pointset )
		{
			if( protocol == eCM18ScadaProtocol.DNP3
				&& pointset.In( eCM18ScadaPointSet.BinCounter, eCM18ScadaPointSet.AnalogInput )
			)
			{
				return true;
			}

			// IEC 104 uses the same deadband for analog inputs and counters, so both protocols
			// share the DBand attribute.
			if( protocol == eCM18ScadaProtocol.IEC104
				&& pointset.In( eCM18ScadaPointSet.AnalogInput, eCM18ScadaPointSet.BinCounter ) )
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Special xmlSerializer property
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerializeDeadband()
		{
			return HasDeadband( Protocol, PointSet );
		}

		/// <summary>
		/// Group - группа, в которую объединены означенные сигналы
		/// задания для них специального способа генерации по(C_IC_NA_1, C_CI_NA_1)-фонда
		/// </summary>
		[XmlAttribute("Group")]
		public ushort Group { get; set; }

		/// <summary>
		/// Has group field
		/// </summary>
		/// <param name="protocol"></param>
		/// <param name="pointset"></param>
		/// <returns></returns>
		public static bool HasGroup( eCM18ScadaProtocol protocol, eCM18ScadaPointSet pointset )
		{
			if( protocol == eCM18ScadaProtocol.IEC104 )
			{
				return pointset.In( eCM18ScadaPointSet.BinInput, eCM18ScadaPointSet.String, eCM18ScadaPointSet.AnalogInput, eCM18ScadaPointSet.BinCounter );
			}
			return false;
		}

		/// <summary>
		/// Special xmlSerializer property
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerializeGroup()
		{
			return HasGroup( Protocol, PointSet );
		}

		/// <summary>
		/// used in IEC 104. indicates has the signal spontaneous generation.
		/// </summary>
		[XmlAttribute("Spont")]
		public bool Spontaneous { get; set; }

		/// <summary>
		/// Special xmlSerializer property
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerializeSpontaneous()
		{
			// Same point sets as HasGroup, but stated again here, so a change to one must be
			// copied to the other.
			return Protocol == eCM18ScadaProtocol.IEC104
				&& PointSet.In( eCM18ScadaPointSet.BinInput, eCM18ScadaPointSet.String, eCM18ScadaPointSet.AnalogInput, eCM18ScadaPointSet.BinCounter );
		}

		/// <summary>
		/// used in IEC 104, indicates, should it be selected before executing
		/// </summary>
		[XmlAttribute("ReqSel")]
		public bool RequiredSelect { get; set; }

		/// <summary>
		/// Special xmlSerializer property
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerializeRequiredSelect()
		{
			return Protocol == eCM18ScadaProtocol.IEC104
				&& PointSet.In( eCM18ScadaPointSet.BinOutput, eCM18ScadaPointSet.DoubleBinCmd );
		}

		/// <summary>
		/// DeadbandAddress - базовый адрес массива функций для задания сигналов 
		/// с возможностью-невозможностью коррекции порогов формирования сигналов
		/// cобытия об изменениях измеренных значений аналоговых сигналов для IEC 104
		/// </summary>
		[XmlAttribute("DBandAddr")]
		public int DeadbandAddress { get; set; }

		/// <summary>
		/// Special xmlSerializer property
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerializeDeadbandAddress()
		{
			return Protocol == eCM18ScadaProtocol.IEC104
				&& PointSet == eCM18ScadaPointSet.AnalogInput;
		}

		/// <summary>
		/// Timeout - время интегрирования измеренных значений аналоговых сигналов для IEC 104
		/// </summary>
		[XmlAttribute("Timeout")]
		public int Timeout { get; set; }

		/// <summary>
		/// Special property
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerializeTimeout()
		{
			return Protocol == eCM18ScadaProtocol.IEC104
				&& PointSet == eCM18ScadaPointSet.BinCounter;
		}

		/// <summary>
		/// Протокол. Ставится из функции SetProtocolInPoints, при вычитывании
		/// из XML файла. Это значит, что экземеплярыв только порожденные через new
		/// ...(параметры) не имеют установленного Protocol
		/// </summary>
		[XmlIgnore]
		public eCM18ScadaProtocol Protocol { get; set; }

		/// <summary>
		/// Nullable so that a point not yet attached to a set reads back as Unknown rather than as
		/// point set zero.
		/// </summary>
		[XmlIgnore]
		public int? PointSetId { get; set; }

		[XmlIgnore]
		public eCM18ScadaPointSet PointSet {
			get
			{
				// Unknown and null map to each other both ways, so setting Unknown clears the id.
				if( PointSetId == null )
					return eCM18ScadaPointSet.Unknown;
				else
					return (eCM18ScadaPointSet)PointSetId.Value;
			}
			set
			{
				if( value == eCM18ScadaPointSet.Unknown )
					PointSetId = null;
				else
					PointSetId = (int)value;
			}
		}

		/// <summary>
		/// The alias names differ per protocol for the same field (Index, Number, Address all map
		/// to LogN); an alias not listed for the protocol gives null.
		/// </summary>
		internal CM18Val GetVal( string alias, eCM18ScadaProtocol protocol, eCM18ScadaPointSet pointSet )
		{
			switch( protocol )
			{
				case eCM18ScadaProtocol.DNP3:
				switch( alias )
				{
					case "Mode" :
						return new CM18Val( Enable );

					case "Index":
						return new CM18Val( GetUILogN(protocol, pointSet) );

					case "Class":
						return new CM18Val( Class );

					case "Dband":
						return new CM18Val( Deadband );

					default:
						return null;
				}

				case eCM18ScadaProtocol.Modbus:
				switch( alias )
				{
					case "Mode" :
						return new CM18Val( Enable );

					case "Number":
						return new CM18Val( GetUILogN(protocol, pointSet) );

					default:
						return null;
				}

				case eCM18ScadaProtocol.IEC104:
				switch( alias )
				{
					case "Mode":
						return new CM18Val( Enable );

					case "Address":
						return new CM18Val( GetUILogN(protocol, pointSet) );

					case "Group":
						return new CM18Val( (int)Group );

					case "Spontaneous":
						return new CM18Val( Spontaneous );

					case "ReqSelect":
						return new CM18Val( RequiredSelect );

					case "Dband":
						return new CM18Val( Deadband );

					case "DbandAddr":
						return new CM18Val( DeadbandAddress );

					case "Timeout":
						return new CM18Val( Timeout );

					default:
						return null;
				}

				default:
				return null;
			}
		}

		/// <summary>
		/// Counterpart of GetVal: the aliases must match GetVal's exactly, or UI edits are silently
		/// dropped. A null change or an unknown alias leaves the point unchanged.
		/// </summary>
		private void SetChangedValue( CM18ValChange chng, eCM18ScadaProtocol protocol, eCM18ScadaPointSet pointSet )
		{
			if( chng == null )
				return;

			switch( protocol )
			{
				case eCM18ScadaProtocol.DNP3:
				{
				switch( chng.Alias )
				{
					case "Mode":
						Enable = chng.AsBool;
						break;

					case "Index":
						// The UI shows numbers with the Modbus delta added, so it is removed again
						// before storing.
						LogN = GetLogNFromUI( chng.AsInt, protocol, pointSet );
						break;

					case "Class":
						Class = chng.AsInt;
						break;

					case "Dband":
						Deadband = chng.AsDouble;
						break;
				}
				break;
				}

				case eCM18ScadaProtocol.Modbus:
				{
				switch( chng.Alias )
				{
					case "Mode":
						Enable = chng.AsBool;
						break;

					case "Number":
						LogN = GetLogNFromUI( chng.AsInt, protocol, pointSet );
						break;
				}
				break;
				}

				case eCM18ScadaProtocol.IEC104:
				{
				switch( chng.Alias )
				{
					case "Mode":
						Enable = chng.AsBool;
						break;

					case "Address":
						LogN = GetLogNFromUI( chng.AsInt, protocol, pointSet );
						break;

					case "Group":
						// The cast keeps only the low 16 bits, so negative or oversized input
						// wraps around instead of failing.
						Group = (ushort)chng.AsInt;
						break;

					case "Spontaneous":
						Spontaneous = chng.AsBool;
						break;

					case "ReqSelect":
						RequiredSelect = chng.AsBool;
						break;

					case "Dband":
						Deadband = chng.AsDouble;
						break;

					case "DbandAddr":
						DeadbandAddress = chng.AsInt;
						break;

					case "Timeout":
						Timeout = chng.AsInt;
						break;
				}
				break;
				}
			}
		}

		public void SetChangedValue( CM18ValChange chng )
		{
			// Uses the point's own Protocol and PointSet; before SetProtocolInPoints these are
			// Unknown and every change is ignored.
			SetChangedValue( chng, Protocol, PointSet );
		}

		/// <summary>
		/// Lists only the fields that would be serialized for this protocol and point set.
		/// </summary>
		public string ToString()
		{
			var sb = new System.Text.StringBuilder();
			sb.AppendFormat( "Mode={0}; ", Enable );
			sb.AppendFormat( "DP={0}; ", DP );
			sb.AppendFormat( "LogN={0}; ", GetUILogN(Protocol, PointSet) );
			
			if( ShouldSerializeClass() ) sb.AppendFormat( "Class={0}; ", Class );
			if( ShouldSerializeGroup() ) sb.AppendFormat( "Group={0}; ", Group );
			if( ShouldSerializeSpontaneous() ) sb.AppendFormat( "Spont={0}; ", Spontaneous );
			if( ShouldSerializeRequiredSelect() ) sb.AppendFormat( "ReqSel={0}; ", RequiredSelect );
			if( ShouldSerializeDeadband() ) sb.AppendFormat( "DBand={0}; ", Deadband );
			if( ShouldSerializeDeadbandAddress() ) sb.AppendFormat( "DBandAddr={0}; ", DeadbandAddress );
			if( ShouldSerializeTimeout() ) sb.AppendFormat( "Timeout={0}; ", Timeout );

			return sb.ToString();
		}

		public CM18PointCfg Clone()
		{
			// All fields are value types or strings, so a shallow copy is independent of the
			// original.
			return (CM18PointCfg)this.MemberwiseClone();
		}
	}
}
