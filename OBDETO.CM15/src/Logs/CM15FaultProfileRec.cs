/*
 * Turns a raw fault-profile record into one float array of derived and raw measurements plus one
 * byte array of decoded protection states. The raw record comes in one of five binary layouts,
 * told apart by byte length. Create picks the layout and unmarshals the bytes, then builds the
 * record, whose constructor sizes ME. After that, CalcCurrentsAndVoltages fills ME and
 * DecodeStates fills States. Every typed property reads and writes ME by its eFltMEParam index.
 * For display, GetColumns inserts a ProtActive column and ToVisualTableRow fills rows from both
 * arrays, using the nested cache's state names. ToStorage and FromStorage round-trip the arrays as
 * hex and letter strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;
using System.Numerics;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.CM15.Structs;
using OBDETO.CM15.Structs.Logs;
using OBDETO.CM15.Structs.Logs.FaultProfile;
using MellaVan.Data;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;

namespace OBDETO.CM15.Logs
{
	[Serializable]
	public sealed class CM15FaultProfileRec : CM15BaseLogRec
	{
		/// <summary>
		/// Sentinel written into An and Phi0 when the phasors are too small to give a usable angle.
		/// ToVisualTableRow shows it as DBNull, but only for those two columns.
		/// </summary>
		private const int ANGLE_UNDEFINED = 1000;
		private const string ANGLE_UNDEFINED_STR = "?";
		

		public CM15FaultProfileRec(){}

		/// <summary>
		/// ME always gets 44 slots here, whatever the version, so SetMEParam keeps every write up
		/// to index 43. States stays null until Create assigns it.
		/// </summary>
		internal CM15FaultProfileRec(IFaultProfileRec rec, Int32 objVer) : base((ILogRec)rec, objVer)
		{
			int ME_size = 0;

			ME_size = 44;

			ME = new float[ME_size];
		}

		#region python object prop's...

		/// <summary>
		/// Holds all measured and raw values, each at the slot given by its eFltMEParam value. It
		/// is the only array written to storage.
		/// </summary>
		[XmlArray("ME")]
		[XmlArrayItem("i")]
		public float[] ME { get; set; }

		/// <summary>
		/// One byte per decoded protection signal. DecodeStates gives values 0..31.
		/// </summary>
		[XmlArray("States")]
		[XmlArrayItem("i")]
		public Byte[] States { get; set; }

		#endregion //python object prop's

		/// <summary>
		/// Returns NaN when ME is null or the index is past its end. It also returns NaN for U0s
		/// and U0c when ObjVer is below 3, because those slots are only filled from version 3
		/// records. ToVisualTableRow turns any NaN into DBNull.
		/// </summary>
		private float GetMEParam(int idx)
		{
			if (ME == null || idx >= ME.Length)
				return float.NaN;
			if ((idx == (int)eFltMEParam.U0s || idx == (int)eFltMEParam.U0c) && ObjVer < 3)
				return float.NaN;
			return ME[idx];
		}

		private float GetMEParam(eFltMEParam id)
		{
			return GetMEParam((int)id);
		}

		/// <summary>
		/// Drops the write without error when ME is null or too short, for example after
		/// FromStorage has loaded a shorter array.
		/// </summary>
		private void SetMEParam(eFltMEParam id, float value)
		{
			if (ME != null && (int)id < ME.Length)
				ME[(int)id] = value;
		}

		/// <summary>
		/// Returns -1 as the "no value" marker, which ToVisualTableRow maps to DBNull. Stored bytes
		/// are 0..255, so -1 never collides with a real state.
		/// </summary>
		private int GetProtState(int idx)
		{
			if (States == null || idx >= States.Length)
				return -1;

			return States[idx];
		}

		#region Measured Earth

		/// <summary>
		/// Each property in these regions is a view onto one ME slot. Its private setter lets
		/// CalcCurrentsAndVoltages and FromStorage write through the same index that the getter and
		/// ToVisualTableRow read.
		/// </summary>
		[DataPoint(0, (int)eFltMEParam.Ia, eVT.Float, 1)]
		[XmlIgnore]
		public float Ia
		{
			get { return GetMEParam(eFltMEParam.Ia); }
			private set { SetMEParam(eFltMEParam.Ia, value); }
		}

		[DataPoint(0, (int)eFltMEParam.Ib, eVT.Float, 1)]
		[XmlIgnore]
		public float Ib
		{
			get { return GetMEParam(eFltMEParam.Ib); }
			private set { SetMEParam(eFltMEParam.Ib, value); }
		}

		[DataPoint(0, (int)eFltMEParam.Ic, eVT.Float, 1)]
		[XmlIgnore]
		public float Ic
		{
			get { return GetMEParam(eFltMEParam.Ic); }
			private set { SetMEParam(eFltMEParam.Ic, value); }
		}

		[DataPoint(0, (int)eFltMEParam.In, eVT.Float, 1)]
		[XmlIgnore]
		public float In
		{
			get { return GetMEParam(eFltMEParam.In); }
			private set { SetMEParam(eFltMEParam.In, value); }
		}

		[DataPoint(0, (int)eFltMEParam.I1, eVT.Float, 1)]
		[XmlIgnore]
		public float I1
		{
			get { return GetMEParam(eFltMEParam.I1); }
			private set { SetMEParam(eFltMEParam.I1, value); }
		}

		[DataPoint(0, (int)eFltMEParam.I2, eVT.Float, 1)]
		[XmlIgnore]
		public float I2
		{
			get { return GetMEParam(eFltMEParam.I2); }
			private set { SetMEParam(eFltMEParam.I2, value); }
		}

		[DataPoint(0, (int)eFltMEParam.Ua, eVT.Float, 1)]
		[XmlIgnore]
		public float Ua
		{
			get { return GetMEParam(eFltMEParam.Ua); }
			private set { SetMEParam(eFltMEParam.Ua, value); }
		}

		[DataPoint(0, (int)eFltMEParam.Ub, eVT.Float, 1)]
		[XmlIgnore]
		public float Ub
		{
			get { return GetMEParam(eFltMEParam.Ub); }
			private set { SetMEParam(eFltMEParam.Ub, value); }
		}

		[DataPoint(0, (int)eFltMEParam.Uc, eVT.Float, 1)]
		[XmlIgnore]
		public float Uc
		{
			get { return GetMEParam(eFltMEParam.Uc); }
			private set { SetMEParam(eFltMEParam.Uc, value); }
		}

		[DataPoint(0, (int)eFltMEParam.U0, eVT.Float, 1)]
		[XmlIgnore]
		public float U0
		{
			get { return GetMEParam(eFltMEParam.U0); }
			private set { SetMEParam(eFltMEParam.U0, value); }
		}

		[DataPoint(0, (int)eFltMEParam.U1, eVT.Float, 1)]
		[XmlIgnore]
		public float U1
		{
			get { return GetMEParam(eFltMEParam.U1); }
			private set { SetMEParam(eFltMEParam.U1, value); }
		}

		[DataPoint(0, (int)eFltMEParam.U2, eVT.Float, 1)]
		[XmlIgnore]
		public float U2
		{
			get { return GetMEParam(eFltMEParam.U2); }
			private set { SetMEParam(eFltMEParam.U2, value); }
		}

		[DataPoint(0, (int)eFltMEParam.Ur, eVT.Float, 1)]
		[XmlIgnore]
		public float Ur
		{
			get { return GetMEParam(eFltMEParam.Ur); }
			private set { SetMEParam(eFltMEParam.Ur, value); }
		}

		[DataPoint(0, (int)eFltMEParam.Us, eVT.Float, 1)]
		[XmlIgnore]
		public float Us
		{
			get { return GetMEParam(eFltMEParam.Us); }
			private set { SetMEParam(eFltMEParam.Us, value); }
		}

		[DataPoint(0, (int)eFltMEParam.Ut, eVT.Float, 1)]
		[XmlIgnore]
		public float Ut
		{
			get { return GetMEParam(eFltMEParam.Ut); }
			private set { SetMEParam(eFltMEParam.Ut, value); }
		}

		[DataPoint(0, (int)eFltMEParam.U0M, eVT.Float, 1)]
		[XmlIgnore]
		public float U0M
		{
			get { return GetMEParam(eFltMEParam.U0M); }
			private set { SetMEParam(eFltMEParam.U0M, value); }
		}

		[DataPoint(0, (int)eFltMEParam.U1M, eVT.Float, 1)]
		[XmlIgnore]
		public float U1M
		{
			get { return GetMEParam(eFltMEParam.U1M); }
			private set { SetMEParam(eFltMEParam.U1M, value); }
		}

		[DataPoint(0, (int)eFltMEParam.U2M, eVT.Float, 1)]
		[XmlIgnore]
		public float U2M
		{
			get { return GetMEParam(eFltMEParam.U2M); }
			private set { SetMEParam(eFltMEParam.U2M, value); }
		}

		[DataPoint(0, (int)eFltMEParam.F, eVT.Float, 1)]
		[XmlIgnore]
		public float F
		{
			get { return GetMEParam(eFltMEParam.F); }
			private set { SetMEParam(eFltMEParam.F, value); }
		}

		[DataPoint(0, (int)eFltMEParam.FM, eVT.Float, 1)]
		[XmlIgnore]
		public float FM
		{
			get { return GetMEParam(eFltMEParam.FM); }
			private set { SetMEParam(eFltMEParam.FM, value); }
		}

		/// <summary>
		/// May hold ANGLE_UNDEFINED (1000) instead of an angle in degrees. See
		/// CalcCurrentsAndVoltages.
		/// </summary>
		[DataPoint(0, (int)eFltMEParam.An, eVT.Float, 1)]
		[XmlIgnore]
		public float An
		{
			get { return GetMEParam(eFltMEParam.An); }
			private set { SetMEParam(eFltMEParam.An, value); }
		}

		/// <summary>
		/// Also may hold ANGLE_UNDEFINED. Its sign convention is the opposite of An's.
		/// </summary>
		[DataPoint(0, (int)eFltMEParam.Phi0, eVT.Float, 1)]
		[XmlIgnore]
		public float Phi0
		{
			get { return GetMEParam(eFltMEParam.Phi0); }
			private set { SetMEParam(eFltMEParam.Phi0, value); }
		}

		#endregion //Measured Earth

		#region Raw

		/// <summary>
		/// Raw sine and cosine components copied unchanged from the device record, kept so the
		/// derived values can be traced back.
		/// </summary>
		[DataPoint(0, (int)eFltMEParam.IAs, eVT.Float, 1)]
		[XmlIgnore]
		public float IAs
		{
			get { return GetMEParam(eFltMEParam.IAs); }
			private set { SetMEParam(eFltMEParam.IAs, value); }
		}

		[DataPoint(0, (int)eFltMEParam.IAc, eVT.Float, 1)]
		[XmlIgnore]
		public float IAc
		{
			get { return GetMEParam(eFltMEParam.IAc); }
			private set { SetMEParam(eFltMEParam.IAc, value); }
		}

		[DataPoint(0, (int)eFltMEParam.IBs, eVT.Float, 1)]
		[XmlIgnore]
		public float IBs
		{
			get { return GetMEParam(eFltMEParam.IBs); }
			private set { SetMEParam(eFltMEParam.IBs, value); }
		}

		[DataPoint(0, (int)eFltMEParam.IBc, eVT.Float, 1)]
		[XmlIgnore]
		public float IBc
		{
			get { return GetMEParam(eFltMEParam.IBc); }
			private set { SetMEParam(eFltMEParam.IBc, value); }
		}

		[DataPoint(0, (int)eFltMEParam.ICs, eVT.Float, 1)]
		[XmlIgnore]
		public float ICs
		{
			get { return GetMEParam(eFltMEParam.ICs); }
			private set { SetMEParam(eFltMEParam.ICs, value); }
		}

		[DataPoint(0, (int)eFltMEParam.ICc, eVT.Float, 1)]
		[XmlIgnore]
		public float ICc
		{
			get { return GetMEParam(eFltMEParam.ICc); }
			private set { SetMEParam(eFltMEParam.ICc, value); }
		}

		[DataPoint(0, (int)eFltMEParam.UAs, eVT.Float, 1)]
		[XmlIgnore]
		public float UAs
		{
			get { return GetMEParam(eFltMEParam.UAs); }
			private set { SetMEParam(eFltMEParam.UAs, value); }
		}

		[DataPoint(0, (int)eFltMEParam.UAc, eVT.Float, 1)]
		[XmlIgnore]
		public float UAc
		{
			get { return GetMEParam(eFltMEParam.UAc); }
			private set { SetMEParam(eFltMEParam.UAc, value); }
		}

		[DataPoint(0, (int)eFltMEParam.UBs, eVT.Float, 1)]
		[XmlIgnore]
		public float UBs
		{
			get { return GetMEParam(eFltMEParam.UBs); }
			private set { SetMEParam(eFltMEParam.UBs, value); }
		}

		[DataPoint(0, (int)eFltMEParam.UBc, eVT.Float, 1)]
		[XmlIgnore]
		public float UBc
		{
			get { return GetMEParam(eFltMEParam.UBc); }
			private set { SetMEParam(eFltMEParam.UBc, value); }
		}

		[DataPoint(0, (int)eFltMEParam.UCs, eVT.Float, 1)]
		[XmlIgnore]
		public float UCs
		{
			get { return GetMEParam(eFltMEParam.UCs); }
			private set { SetMEParam(eFltMEParam.UCs, value); }
		}

		[DataPoint(0, (int)eFltMEParam.UCc, eVT.Float, 1)]
		[XmlIgnore]
		public float UCc
		{
			get { return GetMEParam(eFltMEParam.UCc); }
			private set { SetMEParam(eFltMEParam.UCc, value); }
		}

		[DataPoint(0, (int)eFltMEParam.URs, eVT.Float, 1)]
		[XmlIgnore]
		public float URs
		{
			get { return GetMEParam(eFltMEParam.URs); }
			private set { SetMEParam(eFltMEParam.URs, value); }
		}

		[DataPoint(0, (int)eFltMEParam.URc, eVT.Float, 1)]
		[XmlIgnore]
		public float URc
		{
			get { return GetMEParam(eFltMEParam.URc); }
			private set { SetMEParam(eFltMEParam.URc, value); }
		}

		[DataPoint(0, (int)eFltMEParam.USs, eVT.Float, 1)]
		[XmlIgnore]
		public float USs
		{
			get { return GetMEParam(eFltMEParam.USs); }
			private set { SetMEParam(eFltMEParam.USs, value); }
		}

		[DataPoint(0, (int)eFltMEParam.USc, eVT.Float, 1)]
		[XmlIgnore]
		public float USc
		{
			get { return GetMEParam(eFltMEParam.USc); }
			private set { SetMEParam(eFltMEParam.USc, value); }
		}

		[DataPoint(0, (int)eFltMEParam.UTs, eVT.Float, 1)]
		[XmlIgnore]
		public float UTs
		{
			get { return GetMEParam(eFltMEParam.UTs); }
			private set { SetMEParam(eFltMEParam.UTs, value); }
		}

		[DataPoint(0, (int)eFltMEParam.UTc, eVT.Float, 1)]
		[XmlIgnore]
		public float UTc
		{
			get { return GetMEParam(eFltMEParam.UTc); }
			private set { SetMEParam(eFltMEParam.UTc, value); }
		}

		[DataPoint(0, (int)eFltMEParam.I30s, eVT.Float, 1)]
		[XmlIgnore]
		public float I30s
		{
			get { return GetMEParam(eFltMEParam.I30s); }
			private set { SetMEParam(eFltMEParam.I30s, value); }
		}

		[DataPoint(0, (int)eFltMEParam.I30c, eVT.Float, 1)]
		[XmlIgnore]
		public float I30c
		{
			get { return GetMEParam(eFltMEParam.I30c); }
			private set { SetMEParam(eFltMEParam.I30c, value); }
		}

		/// <summary>
		/// This DataPoint and U0c's are the only ones whose last argument is 3, which matches the
		/// ObjVer &lt; 3 NaN check in GetMEParam.
		/// </summary>
		[DataPoint(0, (int)eFltMEParam.U0s, eVT.Float, 3)]
		[XmlIgnore]
		public float U0s
		{
			get { return GetMEParam(eFltMEParam.U0s); }
			private set { SetMEParam(eFltMEParam.U0s, value); }
		}

		[DataPoint(0, (int)eFltMEParam.U0c, eVT.Float, 3)]
		[XmlIgnore]
		public float U0c
		{
			get { return GetMEParam(eFltMEParam.U0c); }
			private set { SetMEParam(eFltMEParam.U0c, value); }
		}
		
		#endregion //Raw

		protected override bool EnumColumnsAsInt { get { return true; } }

		/// <summary>
		/// Maps a buffer's byte length to layout version 1..5 by comparing it with each struct's
		/// SIZE, checked in version order. Any other length gives -1, which makes Create return
		/// null.
		/// </summary>
		public static int GetObjVer(int sizeBytes)
		{
			if (sizeBytes == FaultProfileRec_v1.SIZE)
				return 1;
			if (sizeBytes == FaultProfileRec_v2.SIZE)
				return 2;
			if (sizeBytes == FaultProfileRec_v3.SIZE)
				return 3;
			if (sizeBytes == FaultProfileRec_v4.SIZE)
				return 4;
			if (sizeBytes == FaultProfileRec_v5.SIZE)
				return 5;


			return -1;
		}

		/// <summary>
		/// Unlike Create, this throws for a version outside 1..5 instead of returning null.
		/// </summary>
		internal static IFaultProfileRecEditable CreateEditableStructInstance(int objVer)
		{
			if (objVer == 1)
				return new FaultProfileRec_v1();
			if (objVer == 2)
				return new FaultProfileRec_v2();
			if (objVer == 3)
				return new FaultProfileRec_v3();
			if (objVer == 4)
				return new FaultProfileRec_v4();
			if (objVer == 5)
				return new FaultProfileRec_v5();
			
			throw new Exception(Helper.Fill("Unsupported objVer={0}", objVer));
		}

		/// <summary>
		/// When objVer is left at -1, the version is taken from the buffer length. If no layout
		/// matches, the result is null rather than an exception.
		/// </summary>
		public static CM15FaultProfileRec Create(byte[] buffer, int objVer = -1)
		{
			if (objVer < 0)
				objVer = GetObjVer(buffer.Length);

			IFaultProfileRec tmp;
			if (objVer == 1)
				tmp = Helper.ByteArrayToStructure<FaultProfileRec_v1>(buffer);
			else if (objVer == 2)
				tmp = Helper.ByteArrayToStructure<FaultProfileRec_v2>(buffer);
			else if (objVer == 3)
				tmp = Helper.ByteArrayToStructure<FaultProfileRec_v3>(buffer);
			else if (objVer == 4)
				tmp = Helper.ByteArrayToStructure<FaultProfileRec_v4>(buffer);
			else if (objVer == 5)
				tmp = Helper.ByteArrayToStructure<FaultProfileRec_v5>(buffer);
			else
				return null;

			return Create(ref tmp, objVer);
		}

		/// <summary>
		/// The constructor must run first so ME exists before CalcCurrentsAndVoltages writes into
		/// it. Otherwise every SetMEParam would be dropped.
		/// </summary>
		internal static CM15FaultProfileRec Create(ref IFaultProfileRec tmp, int objVer = -1)
		{
			var rec = new CM15FaultProfileRec(tmp, objVer);

			rec.CalcCurrentsAndVoltages(ref tmp);
			rec.States = DecodeStates(ref tmp);

			return rec;
		}

		protected override eSysStructs GetRecStructType()
		{
			return eSysStructs.FaultProfile;
		}

		protected override StructTree GetRecTree(Metabase meta)
		{
			return StructTreeCache.Get(GetRecStructType(), eDevSeries.CM15, meta);
		}

		/// <summary>
		/// ToVisualTableRow later casts this cache to FPLogRecCache to call CalcProtActive. The
		/// object returned here must therefore stay an FPLogRecCache subclass.
		/// </summary>
		public override LogRecCache CreateCacheObjForVisualTableConvertion(int rcType, Version fwVer, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType, IWellknownObjectStorage[] reclosers)
		{
			var colMembers = GetColumnMembers(rcType, fwVer, meta, lang, true, devMode, buildType);

			return new CM15FPLogRecCache(colMembers, rcType, fwVer, lang, devMode, buildType, LogRecCache.GetTimeZoneOffset(reclosers));
		}
		#region GetColumns override

		/// <summary>
		/// Inserts ProtActive right after the first DateTime column. ToVisualTableRow writes that
		/// column by name, so the two must stay in step.
		/// </summary>
		public override List<DataColumn> GetColumns(RCTypePair[] rcType_x_fw, Metabase meta, eLangs lang, bool devMode,
													eBuildTypes buildType, bool addCMId)
		{
			List<DataColumn> cols = base.GetColumns(rcType_x_fw, meta, lang, devMode, buildType, addCMId);

			for (int i = 0; i < cols.Count; i++)
			{
				if (cols[i].ColumnName == "DateTime")
				{
					var active_prot = new DataColumn("ProtActive", typeof(bool));
					active_prot.Caption = "Prot";
					cols.Insert(i + 1, active_prot);

				    // Stopping here keeps it to one inserted column and stops the loop from
				    // visiting the column it just added.
				    break;
				}
			}

			return cols;
		}
		#endregion //GetColumns override

		#region ToVisualTableRow override
		/// <summary>
		/// The base call fills the common columns first. Then each column member whose last mapping
		/// node is a Measurand is read from ME, and each Signal is read from States, both by that
		/// node's iLastDP index.
		/// </summary>
		public override void ToVisualTableRow(DataRow dr, int rcType, Version fwVer, Metabase meta,
												eLangs lang, bool devMode, eBuildTypes buildType, LogRecCache cache)
		{
			base.ToVisualTableRow(dr, rcType, fwVer, meta, lang, devMode, buildType, cache);

			try
			{
				// Once one signal reports active, CalcProtActive is not called for the remaining
				// signals.
				bool bProtActive = false;
				foreach (var pair in cache.ColumnMembers)
				{
                    var mbr = pair.Value as StructTreeNode;

				    if (mbr.iLastDS == (int)eDSMappingNodeType.Measurand && mbr.iLastDP.HasValue) // Measured Earth                        
                    {
						var v = GetMEParam(mbr.iLastDP.Value);
						// float.Equals treats NaN as equal to NaN, which == would not. This check
						// catches every NaN from GetMEParam.
						if (v.Equals(float.NaN))
							dr[pair.Key] = DBNull.Value;
						else if (v == ANGLE_UNDEFINED && (mbr.iLastDP.Value == (int)eFltMEParam.An || mbr.iLastDP.Value == (int)eFltMEParam.Phi0))
							dr[pair.Key] = DBNull.Value;
						else
							dr[pair.Key] = Math.Round(v, mbr.BaseNumScale ?? 0);
				    }
				    else if (mbr.iLastDS == (int)eDSMappingNodeType.Signal && mbr.iLastDP.HasValue) //Protection signals
				    {
				        // A signal whose index lies past States, or any signal when States is
				        // null, gets DBNull.
				        int v = GetProtState(mbr.iLastDP.Value);

						if (v == -1)
							dr[pair.Key] = DBNull.Value;
						else
						{
							if (!bProtActive)
								bProtActive |= ((FPLogRecCache)(object)cache).CalcProtActive(mbr, v);

						    // Uses the enum's value converter when there is one. Otherwise the raw
						    // state number is stored.
						    dr[pair.Key] = mbr.EnumType.HasValConverter ? mbr.EnumType.ConvertValue(v) : v;
						}
				    }
				}

				dr["ProtActive"] = bProtActive;
			}
			catch (Exception ex)
			{
				// An exception while filling the measurand or signal columns goes to
				// HandleRowError with the row. Columns already set keep their values.
				HandleRowError(ex, dr, devMode);
			}
		}
		#endregion //ToVisualTableRow override

		#region Load/Save support




		/// <summary>
		/// Writes ME as its raw bytes, four per float in machine byte order, then hex. Writes
		/// States as letters offset from 'A'; for example, states {0, 2, 31} become "AC`". A null
		/// array gives a null part.
		/// </summary>
		public override string ToStorage()
		{
			string strME = null;
			if (ME != null)
			{
				var bufferME = new byte[ME.Length * 4];
				Buffer.BlockCopy(ME, 0, bufferME, 0, bufferME.Length);
				strME = Helper.ByteArrayToHex(bufferME);
			}


			string strProt = null;
			if (States != null)
			{
				var chars = new char[States.Length];
				for (int i = 0; i < States.Length; i++)
				{
					chars[i] = Convert.ToChar('A' + States[i]);
				}
				strProt = new String(chars);
			}

			return ToStorage(strME, strProt);
		}

		/// <summary>
		/// Needs both parts from startIdx on; otherwise nothing is loaded and false is returned. An
		/// empty part leaves the matching array as it was.
		/// </summary>
		protected override bool FromStorage(string[] parts, int startIdx)
		{
			if (parts.Length > startIdx + 1)
			{
			    string strME = parts[startIdx];
				if (!Helper.IsEmpty(strME))
				{
					var bufferME = Helper.ToByteArray(strME);
					ME = new float[bufferME.Length / 4];
					Buffer.BlockCopy(bufferME, 0, ME, 0, bufferME.Length);

					// For a version 3 record with a 26-float ME, an F or |FM| outside 40..70 is
					// taken to mean the frequency pair and the U0s/U0c pair sit in each other's
					// slots. The two pairs are then swapped; for example, F = 0.2 triggers the
					// swap.
					if (ObjVer == 3 && ME.Length == 26 && (F < 40 || F > 70 || Math.Abs(FM) < 40 || Math.Abs(FM) > 70))
					{
						// All four values are read before any write, because each setter changes
						// ME at once.
						var tmp1 = F; var tmp2 = FM; var tmp3 = U0s; var tmp4 = U0c;
						F = tmp3; FM = tmp4;
						U0s = tmp1; U0c = tmp2;
					}
				}

				// Inverse of the letter coding in ToStorage. A character below 'A' gives a
				// negative value, which makes Convert.ToByte throw OverflowException.
				string strProt = parts[startIdx + 1];
				if (!Helper.IsEmpty(strProt))
				{
					States = new byte[strProt.Length];
					for (int i = 0; i < States.Length; i++)
					{
					    States[i] = Convert.ToByte(strProt[i] - 'A');
					}
				}

				return true;
			}

			return false;
		}

		#endregion //Load/Save support


		/// <summary>
		/// Builds each phasor as Complex(sine part, cosine part). Magnitudes are divided by sqrt 2
		/// to turn peak into RMS, and voltages are also divided by 1000. Sequence components use
		/// the a and a² rotations.
		/// </summary>
		private void CalcCurrentsAndVoltages(ref IFaultProfileRec rec)
		{
			// a and a2 hold the exponents j·2π/3 and j·4π/3, not the rotations. Complex.Exp(a) and
			// Complex.Exp(a2) later give e^{j120°} and e^{j240°}.
			var a = new Complex(0, 2 * Math.PI / 3); //a = exp [j 120 deg]
			var a2 = new Complex(0, 4 * Math.PI / 3); //a^2 = exp[j 240 deg]
			//a_3 = exp[j 360 deg]

			//------------------------------------------------------
			#region CURRENTS
			var IA = new Complex(rec.IAs, rec.IAc);
			var IB = new Complex(rec.IBs, rec.IBc);
			var IC = new Complex(rec.ICs, rec.ICc);
			var I30 = new Complex(rec.I30s, rec.I30c);

			// Example: IAs = 100 and IAc = 0 give |IA| = 100, so Ia ≈ 70.71.
			Ia = Convert.ToSingle(Complex.Abs(IA) / Math.Sqrt(2));
			Ib = Convert.ToSingle(Complex.Abs(IB) / Math.Sqrt(2));
			Ic = Convert.ToSingle(Complex.Abs(IC) / Math.Sqrt(2));
			// In comes directly from the separate I30 phasor, not from the sum of the phase
			// currents.
			In = Convert.ToSingle(Complex.Abs(I30) / Math.Sqrt(2));
			// Positive and negative sequence differ only in which phase gets a and which gets a².
			// For a balanced set IA = 1∠0°, IB = 1∠−120°, IC = 1∠120°, the I1 sum is 3 and the I2
			// sum is 0.
			I1 = Convert.ToSingle(Complex.Abs(IA + IB * Complex.Exp(a) + IC * Complex.Exp(a2)) / Math.Sqrt(2) / 3);
			I2 = Convert.ToSingle(Complex.Abs(IA + IB * Complex.Exp(a2) + IC * Complex.Exp(a)) / Math.Sqrt(2) / 3);
			#endregion

			//------------------------------------------------------
			#region VOLTAGES

			var UA = new Complex(rec.UAs, rec.UAc);
			var UB = new Complex(rec.UBs, rec.UBc);
			var UC = new Complex(rec.UCs, rec.UCc);

			Ua = Convert.ToSingle(Complex.Abs(UA) / Math.Sqrt(2) / 1000);
			Ub = Convert.ToSingle(Complex.Abs(UB) / Math.Sqrt(2) / 1000);
			Uc = Convert.ToSingle(Complex.Abs(UC) / Math.Sqrt(2) / 1000);
			// Zero sequence is one third of the plain phasor sum. Example: a balanced set sums to
			// 0, so U0 = 0.
			U0 = Convert.ToSingle(Complex.Abs(UA + UB + UC) / Math.Sqrt(2) / 3 / 1000);
			U1 = Convert.ToSingle(Complex.Abs(UA + UB * Complex.Exp(a) + UC * Complex.Exp(a2)) / Math.Sqrt(2) / 3 / 1000);
			U2 = Convert.ToSingle(Complex.Abs(UA + UB * Complex.Exp(a2) + UC * Complex.Exp(a)) / Math.Sqrt(2) / 3 / 1000);

			var UR = new Complex(rec.URs, rec.URc);
			var US = new Complex(rec.USs, rec.USc);
			var UT = new Complex(rec.UTs, rec.UTc);

			Ur = Convert.ToSingle(Complex.Abs(UR) / Math.Sqrt(2) / 1000);
			Us = Convert.ToSingle(Complex.Abs(US) / Math.Sqrt(2) / 1000);
			Ut = Convert.ToSingle(Complex.Abs(UT) / Math.Sqrt(2) / 1000);
			U0M = Convert.ToSingle(Complex.Abs(UR + US + UT) / Math.Sqrt(2) / 3 / 1000);
			// The 0.01 is added after the /1000 scaling, so even a zero sum stores 0.01.
			U1M = Convert.ToSingle(Complex.Abs(UR + US * Complex.Exp(a) + UT * Complex.Exp(a2)) / Math.Sqrt(2) / 3 / 1000 + 0.01);
			U2M = Convert.ToSingle(Complex.Abs(UR + US * Complex.Exp(a2) + UT * Complex.Exp(a)) / Math.Sqrt(2) / 3 / 1000 + 0.01);
			#endregion

			//------------------------------------------------------
			#region MISC/OLD FW
			F = rec.Fplus;
			// F is copied as is, while FM gets 0.001 added.
			FM = Convert.ToSingle(rec.Fminus + 0.001);

			// -- ANGLE U0I -- Uc/Ic
			var tmpUcL = rec.UAc + rec.UBc + rec.UCc;
			var tmpUsL = rec.UAs + rec.UBs + rec.UCs;
			var tmpIcL = rec.I30c;
			var tmpIsL = rec.I30s;
			An = Convert.ToSingle(Math.Atan2(tmpUsL * tmpIcL - tmpUcL * tmpIsL, tmpUsL * tmpIsL + tmpUcL * tmpIcL) * 180 / Math.PI);
			// The thresholds apply to raw, unscaled RMS: 0.3 for the summed voltage, 0.1 for I30.
			// Below either, An is set to ANGLE_UNDEFINED.
			if (Math.Sqrt((tmpUcL * tmpUcL + tmpUsL * tmpUsL) / 2) < 0.3 || Math.Sqrt((tmpIcL * tmpIcL + tmpIsL * tmpIsL) / 2) < 0.1)
				An = ANGLE_UNDEFINED;

			// -- ANGLE UI -- Uc/I1
			tmpIcL = rec.IAc + rec.IBc + rec.ICc;
			tmpIsL = rec.IAs + rec.IBs + rec.ICs;
			var IEMag = Math.Sqrt((rec.IAs * rec.IAs + rec.IAc * rec.IAc) / 2);
			var IBMag = Math.Sqrt((rec.IBs * rec.IBs + rec.IBc * rec.IBc) / 2);
			var ICMag = Math.Sqrt((rec.ICs * rec.ICs + rec.ICc * rec.ICc) / 2);
			// The numerator's sign is flipped relative to An, so Phi0 is the angle of U minus I.
			// The same example gives −90.
			Phi0 = Convert.ToSingle(Math.Atan2(tmpUcL * tmpIsL - tmpUsL * tmpIcL, tmpUsL * tmpIsL + tmpUcL * tmpIcL) * 180 / Math.PI);
			// Phi0 is also undefined when every phase RMS magnitude is below 8, even if the summed
			// current passes its 0.1 threshold.
			if (Math.Sqrt((tmpUcL * tmpUcL + tmpUsL * tmpUsL) / 2) < 0.3 || Math.Sqrt((tmpIcL * tmpIcL + tmpIsL * tmpIsL) / 2) < 0.1 ||
				(IEMag < 8 && IBMag < 8 && ICMag < 8 /*I_1*/))
				Phi0 = ANGLE_UNDEFINED;

			#region OLD Raw -> NEW Raw
			// Copies the raw components into ME so that storage and display can reach them.
			IAs = rec.IAs;
			IAc = rec.IAc;
			IBs = rec.IBs;
			IBc = rec.IBc;
			ICs = rec.ICs;
			ICc = rec.ICc;

			UAs = rec.UAs;
			UAc = rec.UAc;
			UBs = rec.UBs;
			UBc = rec.UBc;
			UCs = rec.UCs;
			UCc = rec.UCc;

			URs = rec.URs;
			URc = rec.URc;
			USs = rec.USs;
			USc = rec.USc;
			UTs = rec.UTs;
			UTc = rec.UTc;

			I30s = rec.I30s;
			I30c = rec.I30c;
			// Records below version 3 leave U0s and U0c at 0 in the fresh array. GetMEParam then
			// hides them as NaN for ObjVer below 3.
			if (rec.Version >= 3)
			{
				U0s = rec.U0s;
				U0c = rec.U0c;
			}
			#endregion
			#endregion
		}

		/// <summary>
		/// Each 32-bit state word packs six 5-bit fields in bits 0..29, and field k goes to byte
		/// 6·i + k. Bits 30 and 31 are dropped. Example: 0x421 decodes to {1, 1, 1, 0, 0, 0}.
		/// rec.States must hold at least StatesArrayLen entries.
		/// </summary>
		private static byte[] DecodeStates(ref IFaultProfileRec rec)
		{
			int countStates = rec.StatesArrayLen;
			int len = countStates * 6;
			var bits = new byte[len];
			for (int i = 0; i < countStates; i++)
			{
				int state = (int)rec.States[i];
				bits[6 * i + 5] = Convert.ToByte((state & 0x3E000000) >> 25);
				bits[6 * i + 4] = Convert.ToByte((state & 0x01F00000) >> 20);
				bits[6 * i + 3] = Convert.ToByte((state & 0x000F8000) >> 15);
				bits[6 * i + 2] = Convert.ToByte((state & 0x00007C00) >> 10);
				bits[6 * i + 1] = Convert.ToByte((state & 0x000003E0) >> 5);
				bits[6 * i + 0] = Convert.ToByte((state & 0x0000001F) >> 0);
			}

			return bits;
		}

		#region class CM15FPLogRecCache
		/// <summary>
		/// Its GetAssoc supplies, for each protection signal name, the list of state names the base
		/// cache works with.
		/// </summary>
		class CM15FPLogRecCache : FPLogRecCache
		{
			public CM15FPLogRecCache(IEnumerable<StructMember> colMembers, int rcType, Version fwVer, eLangs lang, bool devMode, eBuildTypes buildType,
										TimeSpan? baseUtcOffset)
				: base(colMembers, rcType, fwVer, lang, devMode, buildType, baseUtcOffset)
			{ }

			protected override Dictionary<string, string[]> GetAssoc()
			{
				// Dictionary.Add throws on a repeated key, so adding a signal name twice makes
				// GetAssoc throw.
				var d = new Dictionary<string, string[]>();
                // The AR-prefixed signals take three states, SEC takes two, and most others take
                // Blocked and Passive.
                d.Add("ARLS", new[] { "Open", "Closed_1", "Passive" });
                d.Add("ARNAP", new[] { "Open", "Closed_1", "Passive" });
                d.Add("AROC", new[] { "Open", "Closed_1", "Passive" });
                d.Add("AROF", new[] { "Open", "Closed_1", "Passive" });
                d.Add("AROV", new[] { "Open", "Closed_1", "Passive" });
                d.Add("ARSDP", new[] { "Open", "Closed_1", "Passive" });
                d.Add("ARSEF", new[] { "Open", "Closed_1", "Passive" });
                d.Add("ARUF", new[] { "Open", "Closed_1", "Passive" });
                d.Add("ARUV", new[] { "Open", "Closed_1", "Passive" });
                d.Add("ARLAS", new[] { "Open", "Closed_1", "Passive" });
                d.Add("SEC", new[] { "Open", "Closed" });
                d.Add("ABR", new[] { "Blocked", "Passive" });
                d.Add("ABR_MI", new[] { "Blocked", "Passive" });
                d.Add("BFS", new[] { "Blocked", "Passive" });
                d.Add("CU", new[] { "Blocked", "Passive" });
                d.Add("EF1", new[] { "Blocked", "Passive" });
                d.Add("EF2", new[] { "Blocked", "Passive" });
                d.Add("EF3", new[] { "Blocked", "Passive" });
                d.Add("EFID", new[] { "Blocked", "Passive" });
                d.Add("HLEF", new[] { "Blocked", "Passive" });
                d.Add("HLOCa", new[] { "Blocked", "Passive" });
                d.Add("HLOCb", new[] { "Blocked", "Passive" });
                d.Add("HLOCc", new[] { "Blocked", "Passive" });
                d.Add("LS", new[] { "Blocked", "Passive" });
                d.Add("NAP", new[] { "Blocked", "Passive" });
                d.Add("NVS", new[] { "Blocked", "Passive" });
                d.Add("OC1a", new[] { "Blocked", "Passive" });
                d.Add("OC1b", new[] { "Blocked", "Passive" });
                d.Add("OC1c", new[] { "Blocked", "Passive" });
                d.Add("OC2a", new[] { "Blocked", "Passive" });
                d.Add("OC2b", new[] { "Blocked", "Passive" });
                d.Add("OC2c", new[] { "Blocked", "Passive" });
                d.Add("OC3a", new[] { "Blocked", "Passive" });
                d.Add("OC3b", new[] { "Blocked", "Passive" });
                d.Add("OC3c", new[] { "Blocked", "Passive" });
                d.Add("OCIDa", new[] { "Blocked", "Passive" });
                d.Add("OCIDb", new[] { "Blocked", "Passive" });
                d.Add("OCIDc", new[] { "Blocked", "Passive" });
                d.Add("OF", new[] { "Blocked", "Passive" });
                d.Add("OV", new[] { "Blocked", "Passive" });
                d.Add("SDP", new[] { "Blocked", "Passive" });
                d.Add("SEF", new[] { "Blocked", "Passive" });
                d.Add("SEFID", new[] { "Blocked", "Passive" });
                d.Add("UF", new[] { "Blocked", "Passive" });
                d.Add("UV", new[] { "Blocked", "Passive" });
                d.Add("VU", new[] { "Blocked", "Passive" });
                d.Add("SDPR", new[] { "Blocked", "Passive" });
                d.Add("ABRMRS", new[] { "Blocked", "Passive" });
                d.Add("LP", new[] { "Blocked", "Passive" });
                d.Add("BRF", new[] { "Blocked", "Passive" });
                // CLP and LO are the only entries with a single state name.
                d.Add("CLP", new[] { "Passive" });
                d.Add("LO", new[] { "Passive" });

				return d;
			}
		}
		#endregion //class CM15FPLogRecCache
	}
}
