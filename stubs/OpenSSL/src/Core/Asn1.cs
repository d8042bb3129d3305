// Stand-in for openssl-net OpenSSL.Core.Asn1Object, Asn1String and Asn1Integer: only what the
// openssl-net files in 010 (Group, X509Extension, X509Chain) call.
using System;
using System.Runtime.InteropServices;

namespace OpenSSL.Core
{
	public class Asn1Object : Base
	{
		internal Asn1Object(IntPtr ptr, bool owner)
			: base(ptr, owner)
		{
		}

		public int NID
		{
			get { return Native.OBJ_obj2nid(ptr); }
		}

		protected override void OnDispose()
		{
		}
	}

	public class Asn1String : Base
	{
		internal Asn1String(IntPtr ptr, bool owner)
			: base(ptr, owner)
		{
		}

		/// <summary>Copy of the string's bytes.</summary>
		public byte[] Data
		{
			get
			{
				int len = Native.ASN1_STRING_length(ptr);
				var data = new byte[len];
				if (len > 0)
					Marshal.Copy(Native.ASN1_STRING_get0_data(ptr), data, 0, len);
				return data;
			}
		}

		protected override void OnDispose()
		{
			Native.ASN1_STRING_free(ptr);
		}
	}

	public class Asn1Integer : Base
	{
		public Asn1Integer(int value)
			: base(Native.ExpectNonNull(Native.ASN1_INTEGER_new()), true)
		{
			Native.ExpectSuccess(Native.ASN1_INTEGER_set(ptr, value));
		}

		protected override void OnDispose()
		{
			Native.ASN1_INTEGER_free(ptr);
		}
	}
}
