// Stand-in for openssl-net OpenSSL.X509.X509Certificate, X509CertificateInfo, X509Name,
// X509V3Context and ISequenceNumber: what LocalSession and the openssl-net files in 010
// (X509Chain, X509List, X509Extension, FileSerialNumber) call.
using System;
using System.Runtime.InteropServices;
using OpenSSL.Core;

namespace OpenSSL.X509
{
	public class X509Certificate : BaseValue, IStackable
	{
		internal X509Certificate(IntPtr ptr, bool owner)
			: base(ptr, owner)
		{
		}

		/// <summary>Element taken off a native stack; the wrapper owns it.</summary>
		internal X509Certificate(IStack stack, IntPtr ptr)
			: base(ptr, true)
		{
		}

		/// <summary>Reads the next PEM certificate from the BIO.</summary>
		public X509Certificate(BIO bio)
			: base(Native.ExpectNonNull(Native.PEM_read_bio_X509(bio.Handle, IntPtr.Zero, null, IntPtr.Zero)), true)
		{
		}

		/// <summary>Reads the next DER certificate from the BIO.</summary>
		public static X509Certificate FromDER(BIO bio)
		{
			return new X509Certificate(Native.ExpectNonNull(Native.d2i_X509_bio(bio.Handle, IntPtr.Zero)), true);
		}

		/// <summary>Counts one more reference to the native certificate (X509_up_ref).</summary>
		internal void AddRef()
		{
			Native.X509_up_ref(ptr);
		}

		internal override IntPtr DuplicateHandle()
		{
			Native.X509_up_ref(ptr);
			return ptr;
		}

		protected override void OnDispose()
		{
			Native.X509_free(ptr);
		}
	}

	/// <summary>One X509_INFO read from PEM: a certificate, a CRL or a key.</summary>
	public class X509CertificateInfo : Base, IStackable
	{
		internal X509CertificateInfo(IStack stack, IntPtr ptr)
			: base(ptr, true)
		{
		}

		/// <summary>The certificate (first field of X509_INFO), as a wrapper of its own, or null.</summary>
		public X509Certificate Certificate
		{
			get
			{
				IntPtr x509 = Marshal.ReadIntPtr(ptr);
				if (x509 == IntPtr.Zero)
					return null;
				Native.X509_up_ref(x509);
				return new X509Certificate(x509, true);
			}
		}

		protected override void OnDispose()
		{
			Native.X509_INFO_free(ptr);
		}
	}

	public class X509Name : Base
	{
		internal X509Name(IntPtr ptr, bool owner)
			: base(ptr, owner)
		{
		}

		protected override void OnDispose()
		{
			Native.X509_NAME_free(ptr);
		}
	}

	/// <summary>
	/// An X509V3_CTX for building extensions: issuer and subject certificate, optional request
	/// (any wrapper of an X509_REQ).
	/// </summary>
	public class X509V3Context : Base
	{
		// sizeof(X509V3_CTX) in OpenSSL 3 is 64 bytes on 64-bit; more is reserved to be safe.
		const int CTX_SIZE = 128;

		public X509V3Context(X509Certificate issuer, X509Certificate subject, Base request)
			: base(Marshal.AllocHGlobal(CTX_SIZE), true)
		{
			for (int i = 0; i < CTX_SIZE; i++)
				Marshal.WriteByte(ptr, i, 0);
			Native.X509V3_set_ctx(ptr,
				issuer == null ? IntPtr.Zero : issuer.Handle,
				subject == null ? IntPtr.Zero : subject.Handle,
				request == null ? IntPtr.Zero : request.Handle,
				IntPtr.Zero, 0);
		}

		protected override void OnDispose()
		{
			Marshal.FreeHGlobal(ptr);
		}
	}

	/// <summary>Source of certificate serial numbers.</summary>
	public interface ISequenceNumber
	{
		int Next();
	}
}
