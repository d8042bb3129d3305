/*
 * Records which version of one well-known object a software release carries, linked to that
 * release by SoftId. Serialize and Deserialize write and read the same four fields in the same
 * order as a fixed binary record, and Soft renders its ObjVer array as text such as "EV=3".
 */
using System;
using System.Data.Linq.Mapping;
using System.IO;
using CYDENOR.Common;

namespace MellaVan.Data.DAL {
	/// <summary>
	/// Version of one well-known object inside a software release, linked by SoftId.
	/// </summary>
	[Table] public class ObjVer: IIdObj, IBinarySerializable {
		public ObjVer() { }
		/// <summary>
		/// Id and SoftId stay 0 here, so the caller must set SoftId.
		/// </summary>
		public ObjVer(eWellknownObjects wko, int ver) {
			WkoId = wko;
			Version = ver;
		}
		[Column] public int Id { get; set; }

		[Column] public int SoftId { get; set; }
		[Column] public eWellknownObjects WkoId { get; set; }
		[Column] public int Version { get; set; }

		/// <summary>
		/// MemberwiseClone gives a fully independent copy because every field is an int or an enum.
		/// </summary>
		public ObjVer Clone() { return (ObjVer)MemberwiseClone(); }

		public void Serialize( BinaryWriter writer, bool full ) {
			writer.Write( Id );
			writer.Write( SoftId );
			BinarySerializerHelper.WriteEnum( writer, WkoId );
			writer.Write( Version );
		}

		/// <summary>
		/// Read order must mirror Serialize.
		/// </summary>
		public void Deserialize( BinaryReader reader, int recVer, bool full ) {
			Id = reader.ReadInt32();
			SoftId = reader.ReadInt32();
			WkoId = BinarySerializerHelper.ReadEnum<eWellknownObjects>( reader );
			Version = reader.ReadInt32();
		}

		int IBinarySerializable.GetRecordObjVer() {
			return 1;
		}
	}
}
