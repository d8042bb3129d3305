// Stand-in for openssl-net OpenSSL.Crypto.CryptoKey, CryptoUtil and OpenSSL.Crypto.EC.Method:
// the private key read from PEM, clearing the error queue, and the EC method handle Group uses.
using System;
using System.Runtime.InteropServices;
using OpenSSL.Core;

namespace OpenSSL.Crypto
{
	public class CryptoKey : Base
	{
		internal CryptoKey(IntPtr ptr, bool owner)
			: base(ptr, owner)
		{
		}

		/// <summary>Reads a PEM private key; a null password means an unencrypted key.</summary>
		public static CryptoKey FromPrivateKey(BIO bio, string passwd)
		{
			// With no callback OpenSSL takes the user pointer as the pass phrase.
			IntPtr pass = passwd == null ? IntPtr.Zero : Marshal.StringToHGlobalAnsi(passwd);
			try
			{
				IntPtr key = Native.ExpectNonNull(Native.PEM_read_bio_PrivateKey(bio.Handle, IntPtr.Zero, null, pass));
				return new CryptoKey(key, true);
			}
			finally
			{
				if (pass != IntPtr.Zero)
					Marshal.FreeHGlobal(pass);
			}
		}

		protected override void OnDispose()
		{
			Native.EVP_PKEY_free(ptr);
		}
	}

	public static class CryptoUtil
	{
		/// <summary>Empties this thread's OpenSSL error queue.</summary>
		public static void ClearErrors()
		{
			Native.ERR_clear_error();
		}
	}
}

namespace OpenSSL.Crypto.EC
{
	/// <summary>An EC_METHOD; these are static tables in OpenSSL and are never freed.</summary>
	public class Method : Base
	{
		internal Method(IntPtr ptr, bool owner)
			: base(ptr, owner)
		{
		}

		protected override void OnDispose()
		{
		}
	}
}
