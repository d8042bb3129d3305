// Stand-in for openssl-net OpenSSL.SSL.SslMethod, SslContext and Ssl: the TLS client session
// that SSLSocket and LocalSession in 010 drive, handed on to Debian's libssl.so.3.
using System;
using OpenSSL.Core;
using OpenSSL.Crypto;
using OpenSSL.X509;

namespace OpenSSL.SSL
{
	public class SslMethod : Base
	{
		internal SslMethod(IntPtr ptr, bool owner)
			: base(ptr, owner)
		{
		}

		/// <summary>TLS 1.1 only.</summary>
		public static SslMethod TLSv11_method
		{
			get { return new SslMethod(Native.TLSv1_1_method(), false); }
		}

		protected override void OnDispose()
		{
		}
	}

	public class SslContext : Base
	{
		public SslContext(SslMethod sslMethod)
			: base(Native.ExpectNonNull(Native.SSL_CTX_new(sslMethod.Handle)), true)
		{
			// OpenSSL 1.0, which the wrapper was made for, allowed TLS 1.1 with SHA-1 signatures;
			// OpenSSL 3 allows them only at security level 0.
			Native.SSL_CTX_set_security_level(ptr, 0);
		}

		/// <summary>1 on success, 0 on failure (SSL_CTX_use_certificate).</summary>
		public int UseCertificate(X509Certificate cert)
		{
			return Native.SSL_CTX_use_certificate(ptr, cert.Handle);
		}

		/// <summary>1 on success, 0 on failure (SSL_CTX_use_PrivateKey).</summary>
		public int UsePrivateKey(CryptoKey key)
		{
			return Native.SSL_CTX_use_PrivateKey(ptr, key.Handle);
		}

		/// <summary>1 when the private key matches the certificate.</summary>
		public int CheckPrivateKey()
		{
			return Native.SSL_CTX_check_private_key(ptr);
		}

		protected override void OnDispose()
		{
			Native.SSL_CTX_free(ptr);
		}
	}

	public class Ssl : Base
	{
		public Ssl(SslContext ctx)
			: base(Native.ExpectNonNull(Native.SSL_new(ctx.Handle)), true)
		{
		}

		/// <summary>Binds the session to a socket descriptor (on Linux the socket's handle is its fd). 1 on success.</summary>
		public int SetFd(IntPtr fd)
		{
			return Native.SSL_set_fd(ptr, fd.ToInt32());
		}

		/// <summary>Client handshake; 1 on success.</summary>
		public int Connect()
		{
			return Native.SSL_connect(ptr);
		}

		/// <summary>Bytes read, or 0 / negative on close or error.</summary>
		public int Read(byte[] buf, int len)
		{
			return Native.SSL_read(ptr, buf, len);
		}

		/// <summary>Bytes written, or 0 / negative on error.</summary>
		public int Write(byte[] buf, int len)
		{
			return Native.SSL_write(ptr, buf, len);
		}

		/// <summary>0 while the close_notify exchange is unfinished, 1 when done, negative on error.</summary>
		public int Shutdown()
		{
			return Native.SSL_shutdown(ptr);
		}

		/// <summary>SSL_ERROR_* code for the return value of the last call.</summary>
		public int GetError(int ret)
		{
			return Native.SSL_get_error(ptr, ret);
		}

		protected override void OnDispose()
		{
			Native.SSL_free(ptr);
		}
	}
}
