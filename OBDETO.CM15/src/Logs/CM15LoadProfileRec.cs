/*
 * Converts a load-profile log record between a raw device byte buffer, a compact hex storage
 * string and a display table row. Create picks the struct layout from the buffer size and copies
 * its float parameters into FloatParams. ToStorage and FromStorage pack those floats as 4 bytes
 * each in hex and unpack them. ToVisualTableRow fills each column bound to a parameter index from
 * FloatParams.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using CYDENOR.Common;
using OBDETO.CM15.Structs.Logs;
using OBDETO.CM15.Structs.Logs.LoadProfile;
using OBDETO.Data;
using MellaVan.Data;
using MellaVan.Data.DAL;

namespace OBDETO.CM15.Logs
{
	[Serializable]
	public sealed class CM15LoadProfileRec : CM15BaseLogRec
	{
		#region Конструкторы

		public CM15LoadProfileRec() : base() { }

		public CM15LoadProfileRec(ILogRec rec, int objVer)
			: base(rec, objVer)
		{ }
		#endregion

		#region IRecord
		[XmlArray("FloatParams")]
		[XmlArrayItem("i")]
		public float[] FloatParams { get; set; }
		#endregion

		#region Метод IRecord
		/// <summary>
		/// An index past the end, or no array at all, yields null, which the table row shows as
		/// DBNull.
		/// </summary>
		private float? GetFloatParam(int id)
		{
			if (FloatParams == null || id >= FloatParams.Length)
				return null;
			else 
				return FloatParams[id];
		}

		private float? GetFloatParam(eLoadProfileParam id)
		{
			return GetFloatParam((int)id);
		}

		private static bool IsSideParam(eLoadProfileParam id)
		{
			return id.In(eLoadProfileParam.I1, eLoadProfileParam.I2, eLoadProfileParam.I3);
		}

		/// <summary>
		/// Only the v1 struct size is recognised; any other length gives -1, which makes Create
		/// return null.
		/// </summary>
		public static int GetObjVer(int sizeBytes)
		{
			if (sizeBytes == LoadProfileRec_v1.SIZE)
				return 1;
			else
				return -1;
		}

		/// <summary>
		/// A non-negative objVer skips the size check on the buffer.
		/// </summary>
		public static CM15LoadProfileRec Create(byte[] buffer, int objVer = -1)
		{
			if (objVer < 0)
				objVer = GetObjVer(buffer.Length);

			ILoadProfileRec s;
			if (objVer == 1)
				s = Helper.ByteArrayToStructure<LoadProfileRec_v1>(buffer);
			else
				return null;

			return new CM15LoadProfileRec(s, objVer)
			{
				FloatParams = s.FloatParams
			};
		}

		protected override eSysStructs GetRecStructType()
		{
			return eSysStructs.LoadProfileRec;
		}

		protected override StructTree GetRecTree(Metabase meta)
		{
			return StructTreeCache.Get(GetRecStructType(), eDevSeries.CM15R, meta);
		}

		public override void ToVisualTableRow(DataRow dr, int rcType, Version fwVer, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType, LogRecCache cache)
		{
			base.ToVisualTableRow(dr, rcType, fwVer, meta, lang, devMode, buildType, cache);

			try
			{
				foreach (var column in cache.ColumnMembers)
				{
					var sm = column.Value;

					// выбираем только члены структуры, которые имеют ДП
					if (sm.DP != null)
					{
						float? floatParam = GetFloatParam(sm.iDP.Value);

						if (floatParam == null)
							dr[column.Key] = DBNull.Value;
						else
						{
							// I1, I2 and I3 are divided by 1000 before rounding, and a null
							// BaseNumScale rounds to whole numbers; 1234.5 with scale 2 shows as
							// 1.23.
							if (IsSideParam((eLoadProfileParam)sm.iDP.Value))
								floatParam = floatParam / 1000;

							dr[column.Key] = Math.Round(floatParam.Value, sm.BaseNumScale ?? 0);
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure while filling the columns is handed to HandleRowError with the row
				// and devMode.
				HandleRowError(ex, dr, devMode);
			}
		}

		public override string ToStorage()
		{
			string fp = null;

			if (FloatParams != null)
			{
				// Three parameters give a 12-byte buffer; a null array stores a null field.
				var fpBuf = new byte[FloatParams.Length * 4];
				Buffer.BlockCopy(FloatParams, 0, fpBuf, 0, fpBuf.Length);
				fp = fpBuf.ByteArrayToCompactHex();
			}

			return ToStorage(fp);
		}

		protected override bool FromStorage(string[] parts, int startIdx)
		{
			// An absent or empty field returns false and leaves FloatParams unchanged.
			if (parts.Length > startIdx)
			{
				var p1 = parts[startIdx];

				if (!p1.IsEmpty())
				{
					var fpBuf = p1.CompactHexToByteArray();
					FloatParams = new float[fpBuf.Length / 4];
					Buffer.BlockCopy(fpBuf, 0, FloatParams, 0, fpBuf.Length);

					return true;
				}
			}

			return false;
		}
		#endregion
	}
}
