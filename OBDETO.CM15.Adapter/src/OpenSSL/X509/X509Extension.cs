/*
 * Wraps an OpenSSL X509_EXTENSION handle, created empty, adopted from a stack pointer, or built
 * from a name and value through X509V3_EXT_conf_nid. Properties read its NID, long name, critical
 * flag and data, DuplicateHandle copies it with X509_EXTENSION_dup, and OnDispose frees it with
 * X509_EXTENSION_free.
 */
using System;
using OpenSSL.Core;

namespace OpenSSL.X509
{
	public class X509Extension: BaseValue, IStackable
	{
		public X509Extension()
			: base(Native.ExpectNonNull(Native.X509_EXTENSION_new()), true)
		{
		}

		internal X509Extension(IStack stack, IntPtr ptr)
			: base(ptr, true)
		{ }

		public X509Extension(X509Certificate issuer, X509Certificate subject, string name, bool critical, string value)
			: base(IntPtr.Zero, true)
		{
			// The base gets IntPtr.Zero, so ptr is set only here, from the extension built for the
			// NID of name using a context made from issuer and subject.
			using (X509V3Context ctx = new X509V3Context(issuer, subject, null))
				ptr = Native.ExpectNonNull(Native.X509V3_EXT_conf_nid(IntPtr.Zero, ctx.Handle, Native.TextToNID(name), value));
		}

		#region Properties

		public string Name
		{
			get
			{
				return Native.StaticString(Native.OBJ_nid2ln(this.NID));
			}
		}

		public int NID
		{
			get
			{
				IntPtr obj = Native.X509_EXTENSION_get_object(ptr);
				// Returns 0 when the extension has no object attached, which Name then passes to
				// OBJ_nid2ln.
				if (obj != IntPtr.Zero)
					return Native.OBJ_obj2nid(obj);
				else
					return 0;
			}
		}

		public bool IsCritical
		{
			get
			{
				int ret = Native.X509_EXTENSION_get_critical(ptr);
				// Only a return of exactly 1 counts as critical.
				return ret == 1;
			}
		}

		public byte[] Data
		{
			get
			{
				using (Asn1String str = new Asn1String(Native.X509_EXTENSION_get_data(ptr), false))
					return str.Data;
			}
		}

		#endregion

		#region Methods

		protected override void OnDispose()
		{
			Native.X509_EXTENSION_free(this.ptr);
		}

		public override void Print(BIO bio)
		{
			Native.X509V3_EXT_print(bio.Handle, ptr, 0, 0);
		}

		#endregion

		internal override IntPtr DuplicateHandle()
		{
			return Native.X509_EXTENSION_dup(ptr);
		}
	}
}
