/*
 * Describes one point's settings as a packed 32-bit header plus a type-dependent tail, and reads
 * and writes that layout with BinaryReader and BinaryWriter. The type, kept in the header's
 * PntType2, decides which extra fields exist: Param carries a 32-bit deadband, Param2 a 16-bit
 * deadband and a timeout, and Param3 a 16-bit deadband and a deadband address. The Has* properties
 * and the guarded accessors enforce this by throwing on fields the type lacks. Serialize and
 * Deserialize also bridge an older header layout, where the type sat in PntType and PntType2 was
 * 0.
 */
using System;
using System.IO;
using System.Text;

using CYDENOR.Common;

namespace OBDETO.CM15.Settings.TCI
{
	/// <summary>настройки точки</summary>
	internal class CStngsTCIPnt
	{
		/// <summary>
		/// The header's raw 32-bit value is what Serialize writes and Deserialize reads; the
		/// properties below read and write its fields.
		/// </summary>
		private tagPnt _hdr;
		/// <summary>бодрость</summary>
		private uint _dband;
		/// <summary>таймаут</summary>
		private ushort _timeout;
		/// <summary>адрес бодрости</summary>
		private uint _dbandAddr;

		#region ctor
		internal CStngsTCIPnt()
		{
			_hdr = new tagPnt();
		}
		#endregion ctor

		/// <summary>
		/// Type codes 4 and above are rejected. The code goes into PntType2 with PntType cleared,
		/// which is the newer header layout.
		/// </summary>
		public static CStngsTCIPnt Create(ePntStructType structType, eCM15ScadaPointSet pointset)
		{
			if ((int) structType >= 4)
				throw new Exception(Helper.Fill("Incorrect point type={0}", structType));
			////
			var pnt = new CStngsTCIPnt();
			pnt._hdr.PntType = 0;
			pnt._hdr.PntType2 = Convert.ToByte(structType);
			return pnt;
		}

		#region props
		/// <summary>тип точки</summary>
		public ePntStructType Type
		{
			get { return (ePntStructType) _hdr.PntType2; }
		}

		/// <summary>Enable</summary>
		public bool Enable
		{
			get { return _hdr.Enable; }
			set { _hdr.Enable = value; }
		}

		/// <summary>LogN</summary>
		public uint LogN
		{
			get { return _hdr.LogN; }
			set { _hdr.LogN = value; }
		}

		/// <summary>Class</summary>
		public byte Class
		{
			get { return _hdr.Class; }
			set { _hdr.Class = value; }
		}

		/// <summary>Group</summary>
		public byte Group
		{
			get { return _hdr.Group; }
			set { _hdr.Group = value; }
		}

		/// <summary>Spontaneous</summary>
		public bool Spontaneous
		{
			get { return _hdr.Spontaneous; }
			set { _hdr.Spontaneous = value; }
		}

		/// <summary>RequireSelect</summary>
		public bool RequireSelect
		{
			get { return _hdr.RequireSelect; }
			set { _hdr.RequireSelect = value; }
		}

		/// <summary>признак наличия бодрости</summary>
		public bool HasDeadband
		{
			// True for the three Param types, the same types for which Serialize writes a
			// deadband.
			get { return Helper.In(Type, ePntStructType.Param, ePntStructType.Param2, ePntStructType.Param3); }
		}

		private Exception FieldException(string field)
		{
			return new Exception(Helper.Fill("{0} for {1} is not exists", field, Type));
		}

		/// <summary>если бодрость есть, то значение, иначе exception</summary>
		public uint Deadband
		{
			get
			{
				if (HasDeadband)
					return _dband;
				throw FieldException("Deadband");
			}
			set
			{
				// Param keeps the full 32-bit value. Param2 and Param3 write the deadband as 16
				// bits, so Convert.ToUInt16 throws OverflowException above 65535: 500 is stored,
				// 70000 throws.
				if (Type == ePntStructType.Param)
				{
					_dband = value;
					return;
				}
				////
				if (Helper.In(Type, ePntStructType.Param2, ePntStructType.Param3))
				{
					_dband = Convert.ToUInt16(value);
					return;
				}
				////
				throw FieldException("Deadband");
			}
		}

		/// <summary>признак наличия адреса бодрости</summary>
		public bool HasDeadbandAddr
		{
			// Only Param3 writes an address after its deadband.
			get { return Type == ePntStructType.Param3; }
		}

		/// <summary>если адрес бодрости есть, то значение, иначе exception</summary>
		public uint DeadbandAddress
		{
			get
			{
				if (HasDeadbandAddr)
					return _dbandAddr;
				throw FieldException("DeadbandAddress");
			}
			set
			{
				if (HasDeadbandAddr)
				{
					_dbandAddr = value;
					return;
				}
				////
				throw FieldException("DeadbandAddress");
			}
		}

		/// <summary>признак наличия таймоута</summary>
		public bool HasTimeout
		{
			// Only Param2 writes a timeout after its deadband.
			get { return Type == ePntStructType.Param2; }
		}

		/// <summary>если таймаут есть, то значение, иначе exception</summary>
		public ushort Timeout
		{
			get
			{
				if (HasTimeout)
					return _timeout;
				throw FieldException("Timeout");
			}
			set
			{
				if (HasTimeout)
				{
					_timeout = value;
					return;
				}
				////
				throw FieldException("Timeout");
			}
		}
		#endregion props


		#region debug info
		/// <summary>
		/// Calls to this method and to the Rep methods below are dropped unless the DEBUG symbol is
		/// defined, and their arguments are then not evaluated.
		/// </summary>
		[System.Diagnostics.Conditional("DEBUG")]
		private static void AddMsg(StringBuilder sb, object data, string message)
		{
			if (sb == null) return;
			////
			string msg = message + "\t" + Convert.ToString(data);
			sb.AppendLine(msg);
		}

		[System.Diagnostics.Conditional("DEBUG")]
		private void RepHdr(StringBuilder sb)
		{
			string data = Helper.Fill("hdr [OldType={0}, Type={1}, Enable={2}, LogN={3}, Class={4}, Group={5}, Spont={6}, ReqSel={7}]", _hdr.PntType, _hdr.PntType2, Enable, LogN, Class, Group, Spontaneous, RequireSelect);
		}
		[System.Diagnostics.Conditional("DEBUG")]
		private void RepDBand(StringBuilder sb)
		{
		}
		[System.Diagnostics.Conditional("DEBUG")]
		private void RepDBandAddr(StringBuilder sb)
		{
		}
		[System.Diagnostics.Conditional("DEBUG")]
		private void RepTimeout(StringBuilder sb)
		{
		}
		#endregion debug info


		/// <summary>
		/// Writes the header, then the tail for Param, Param2 or Param3; any other type writes the
		/// header alone. The bytes written per type must match what Deserialize reads.
		/// </summary>
		public void Serialize(BinaryWriter writer, int commsObjVer, StringBuilder rep = null)
		{
			byte oldType = _hdr.PntType;
			byte oldType2 = _hdr.PntType2;
			RepHdr(rep);
			// Below comms object version 8 the type moves to PntType and PntType2 is zeroed, which
			// is the older layout. For example, type code 2 is written as PntType 2 and PntType2
			// 0.
			if (commsObjVer < 8)
			{
				_hdr.PntType = _hdr.PntType2;
				_hdr.PntType2 = 0;
			}
			writer.Write(_hdr.raw);
			// The header is restored after writing, so the object keeps the newer layout for later
			// calls.
			_hdr.PntType = oldType;
			_hdr.PntType2 = oldType2;
			switch (Type)
			{
				case ePntStructType.Param:
					RepDBand(rep);
					writer.Write(_dband);
					break;
				case ePntStructType.Param2:
					RepDBand(rep);
					RepTimeout(rep);
					// The 16-bit cast loses nothing, because the setter and Deserialize keep
					// Param2 and Param3 deadbands within ushort range.
					writer.Write((ushort) _dband);
					writer.Write(_timeout);
					break;
				case ePntStructType.Param3:
					RepDBand(rep);
					RepDBandAddr(rep);
					writer.Write((ushort) _dband);
					writer.Write(_dbandAddr);
					break;
			} //switch
		}


		/// <summary>
		/// Reads a header and then the tail its type calls for; a type code of 4 or above throws
		/// after the header has already been consumed.
		/// </summary>
		public static CStngsTCIPnt Deserialize(BinaryReader reader, StringBuilder rep = null)
		{
			var pnt = new CStngsTCIPnt();
			pnt._hdr.raw = reader.ReadUInt32();
			// A zero PntType2 marks the older layout, so the type is taken from PntType: PntType 1
			// with PntType2 0 reads as type 1. A newer-layout type 0 also has PntType 0, so the
			// copy changes nothing.
			if (pnt._hdr.PntType2 == 0)
				pnt._hdr.PntType2 = pnt._hdr.PntType;
			if ((int) pnt.Type >= 4)
				throw new Exception(Helper.Fill("Error CStngsTCIPnt::Deserialize unknown pntType: {0}", pnt.Type));
			switch (pnt.Type)
			{
				case ePntStructType.Param:
					pnt._dband = reader.ReadUInt32();
					break;
				case ePntStructType.Param2:
					pnt._dband = reader.ReadUInt16();
					pnt._timeout = reader.ReadUInt16();
					break;
				case ePntStructType.Param3:
					pnt._dband = reader.ReadUInt16();
					pnt._dbandAddr = reader.ReadUInt32();
					break;
			} //switch
			////
			return pnt;
		} //Deserialize

	} //class CStngsTCIPnt

} //ns
