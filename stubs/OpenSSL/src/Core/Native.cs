// Stand-in for openssl-net OpenSSL.Core.Native: the P/Invoke entry points that 010 and the
// openssl-net files in 010 call, bound to Debian's OpenSSL 3 (libssl.so.3, libcrypto.so.3).
// Macros of OpenSSL (SSL_CTX_add_extra_chain_cert, ERR_GET_LIB, ERR_GET_REASON) are written out
// here with their OpenSSL 3 definitions.
using System;
using System.Runtime.InteropServices;

namespace OpenSSL.Core
{
	public static class Native
	{
		const string DLLNAME = "libcrypto.so.3";
		const string SSLDLLNAME = "libssl.so.3";

		#region Delegates

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate int pem_password_cb(IntPtr buf, int size, int rwflag, IntPtr userdata);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void ObjectNameHandler(IntPtr name, IntPtr arg);

		#endregion

		#region Helpers

		/// <summary>Throws the pending OpenSSL errors when a call returned NULL.</summary>
		public static IntPtr ExpectNonNull(IntPtr ptr)
		{
			if (ptr == IntPtr.Zero)
				throw new OpenSslException();
			return ptr;
		}

		/// <summary>Throws the pending OpenSSL errors when a call returned 0 or less.</summary>
		public static int ExpectSuccess(int ret)
		{
			if (ret <= 0)
				throw new OpenSslException();
			return ret;
		}

		/// <summary>ASCII text at ptr; with ownership the native string is freed afterwards.</summary>
		public static string PtrToStringAnsi(IntPtr ptr, bool hasOwnership)
		{
			if (ptr == IntPtr.Zero)
				return null;
			string s = Marshal.PtrToStringAnsi(ptr);
			if (hasOwnership)
				CRYPTO_free(ptr, "", 0);
			return s;
		}

		/// <summary>Text of a string owned by OpenSSL (not freed).</summary>
		public static string StaticString(IntPtr ptr)
		{
			return PtrToStringAnsi(ptr, false);
		}

		/// <summary>NID for a short name, long name or dotted OID; 0 when unknown.</summary>
		public static int TextToNID(string text)
		{
			return OBJ_txt2nid(text);
		}

		// OpenSSL 3 err.h: a system error has the top bit set and lib ERR_LIB_SYS (2);
		// otherwise lib is bits 23..30 and reason bits 0..22.
		const uint ERR_SYSTEM_FLAG = 0x80000000;
		const int ERR_LIB_SYS = 2;

		public static int ERR_GET_LIB(uint errcode)
		{
			if ((errcode & ERR_SYSTEM_FLAG) != 0)
				return ERR_LIB_SYS;
			return (int)((errcode >> 23) & 0xFF);
		}

		public static int ERR_GET_REASON(uint errcode)
		{
			if ((errcode & ERR_SYSTEM_FLAG) != 0)
				return (int)(errcode & ~ERR_SYSTEM_FLAG);
			return (int)(errcode & 0x7FFFFF);
		}

		const int SSL_CTRL_EXTRA_CHAIN_CERT = 14;

		/// <summary>Macro in OpenSSL: SSL_CTX_ctrl(ctx, SSL_CTRL_EXTRA_CHAIN_CERT, 0, x509).
		/// On success the context takes over the certificate.</summary>
		public static int SSL_CTX_add_extra_chain_cert(IntPtr ctx, IntPtr x509)
		{
			return (int)SSL_CTX_ctrl(ctx, SSL_CTRL_EXTRA_CHAIN_CERT, 0, x509);
		}

		#endregion

		#region ERR / CRYPTO

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern uint ERR_get_error();

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern uint ERR_peek_error();

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern uint ERR_peek_last_error();

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern void ERR_clear_error();

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern void ERR_error_string_n(uint e, byte[] buf, UIntPtr len);

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern void CRYPTO_free(IntPtr p, string file, int line);

		#endregion

		#region OBJ

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern void OBJ_NAME_do_all(int type, ObjectNameHandler fn, IntPtr arg);

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern void OBJ_NAME_do_all_sorted(int type, ObjectNameHandler fn, IntPtr arg);

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern int OBJ_txt2nid(string s);

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr OBJ_nid2ln(int n);

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern int OBJ_obj2nid(IntPtr o);

		#endregion

		#region ASN1

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr ASN1_INTEGER_new();

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern void ASN1_INTEGER_free(IntPtr x);

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern int ASN1_INTEGER_set(IntPtr a, int v);

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern int ASN1_STRING_length(IntPtr x);

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr ASN1_STRING_get0_data(IntPtr x);

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern void ASN1_STRING_free(IntPtr x);

		#endregion

		#region BIO

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr BIO_s_mem();

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr BIO_new(IntPtr type);

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern int BIO_write(IntPtr b, byte[] buf, int len);

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern int BIO_free(IntPtr b);

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern ulong BIO_number_read(IntPtr bio);

		#endregion

		#region X509

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr PEM_read_bio_X509(IntPtr bp, IntPtr x, pem_password_cb cb, IntPtr u);

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr PEM_X509_INFO_read_bio(IntPtr bp, IntPtr sk, pem_password_cb cb, IntPtr u);

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr d2i_X509_bio(IntPtr bp, IntPtr x509);

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern void X509_free(IntPtr x);

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern int X509_up_ref(IntPtr x);

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern void X509_INFO_free(IntPtr a);

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern void X509_NAME_free(IntPtr a);

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr X509_find_by_issuer_and_serial(IntPtr sk, IntPtr name, IntPtr serial);

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr X509_find_by_subject(IntPtr sk, IntPtr name);

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr X509_EXTENSION_new();

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern void X509_EXTENSION_free(IntPtr a);

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr X509_EXTENSION_dup(IntPtr a);

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr X509_EXTENSION_get_object(IntPtr ex);

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern int X509_EXTENSION_get_critical(IntPtr ex);

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr X509_EXTENSION_get_data(IntPtr ne);

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr X509V3_EXT_conf_nid(IntPtr conf, IntPtr ctx, int ext_nid, string value);

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern int X509V3_EXT_print(IntPtr bio, IntPtr ext, ulong flag, int indent);

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern void X509V3_set_ctx(IntPtr ctx, IntPtr issuer, IntPtr subject, IntPtr req, IntPtr crl, int flags);

		#endregion

		#region Stack

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr OPENSSL_sk_new_null();

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern int OPENSSL_sk_num(IntPtr st);

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern int OPENSSL_sk_push(IntPtr st, IntPtr data);

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr OPENSSL_sk_shift(IntPtr st);

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern void OPENSSL_sk_free(IntPtr st);

		#endregion

		#region EVP / PEM keys

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr PEM_read_bio_PrivateKey(IntPtr bp, IntPtr x, pem_password_cb cb, IntPtr u);

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern void EVP_PKEY_free(IntPtr pkey);

		#endregion

		#region EC

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr EC_GROUP_new(IntPtr meth);

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr EC_GROUP_new_by_curve_name(int nid);

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern int EC_GROUP_get_degree(IntPtr group);

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr EC_GROUP_method_of(IntPtr group);

		[DllImport(DLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern void EC_GROUP_free(IntPtr group);

		#endregion

		#region SSL

		[DllImport(SSLDLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr TLSv1_1_method();

		[DllImport(SSLDLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr SSL_CTX_new(IntPtr meth);

		[DllImport(SSLDLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern void SSL_CTX_free(IntPtr ctx);

		[DllImport(SSLDLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern long SSL_CTX_ctrl(IntPtr ctx, int cmd, long larg, IntPtr parg);

		[DllImport(SSLDLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern void SSL_CTX_set_security_level(IntPtr ctx, int level);

		[DllImport(SSLDLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern int SSL_CTX_use_certificate(IntPtr ctx, IntPtr x);

		[DllImport(SSLDLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern int SSL_CTX_use_PrivateKey(IntPtr ctx, IntPtr pkey);

		[DllImport(SSLDLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern int SSL_CTX_check_private_key(IntPtr ctx);

		[DllImport(SSLDLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr SSL_new(IntPtr ctx);

		[DllImport(SSLDLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern void SSL_free(IntPtr ssl);

		[DllImport(SSLDLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern int SSL_set_fd(IntPtr ssl, int fd);

		[DllImport(SSLDLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern int SSL_connect(IntPtr ssl);

		[DllImport(SSLDLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern int SSL_read(IntPtr ssl, byte[] buf, int num);

		[DllImport(SSLDLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern int SSL_write(IntPtr ssl, byte[] buf, int num);

		[DllImport(SSLDLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern int SSL_shutdown(IntPtr ssl);

		[DllImport(SSLDLLNAME, CallingConvention = CallingConvention.Cdecl)]
		public static extern int SSL_get_error(IntPtr ssl, int ret);

		#endregion
	}
}
