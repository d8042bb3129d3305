// Stand-in for the TLS end of a CM15 controller: accepts the adapter's TLS 1.1 session on a TCP
// socket through Debian's libssl.so.3. The calls 010 also makes come from the openssl-net stand-in
// (OpenSSL.Core.Native); the server-only ones are bound here.
using System;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using OpenSSL.Core;

namespace CM15Controller
{
    internal sealed class TlsServer : IDisposable
    {
        const string SSLDLL = "libssl.so.3";
        const int SSL_CTRL_SET_MIN_PROTO_VERSION = 123;
        const int TLS1_1_VERSION = 0x0302;
        const int SSL_FILETYPE_PEM = 1;
        const int SSL_VERIFY_PEER = 1, SSL_VERIFY_FAIL_IF_NO_PEER_CERT = 2;

        [DllImport(SSLDLL)] static extern IntPtr TLS_server_method();
        [DllImport(SSLDLL)] static extern int SSL_CTX_use_certificate_chain_file(IntPtr ctx, string file);
        [DllImport(SSLDLL)] static extern int SSL_CTX_use_PrivateKey_file(IntPtr ctx, string file, int type);
        [DllImport(SSLDLL)] static extern int SSL_CTX_load_verify_locations(IntPtr ctx, string caFile, string caPath);
        [DllImport(SSLDLL)] static extern void SSL_CTX_set_verify(IntPtr ctx, int mode, IntPtr callback);
        [DllImport(SSLDLL)] static extern int SSL_accept(IntPtr ssl);

        IntPtr _ctx;

        /// <summary>
        /// TLS 1.1 allowed (security level 0, as the adapter's OpenSSL 1.0 era method needs); the
        /// server presents the shipped certificate and key and asks the client for a certificate
        /// issued by the shipped CA.
        /// </summary>
        public TlsServer(string chainAndKeyPem, string caCrt)
        {
            _ctx = Native.ExpectNonNull(Native.SSL_CTX_new(TLS_server_method()));
            Native.SSL_CTX_set_security_level(_ctx, 0);
            Native.SSL_CTX_ctrl(_ctx, SSL_CTRL_SET_MIN_PROTO_VERSION, TLS1_1_VERSION, IntPtr.Zero);
            Native.ExpectSuccess(SSL_CTX_use_certificate_chain_file(_ctx, chainAndKeyPem));
            Native.ExpectSuccess(SSL_CTX_use_PrivateKey_file(_ctx, chainAndKeyPem, SSL_FILETYPE_PEM));
            Native.ExpectSuccess(SSL_CTX_load_verify_locations(_ctx, caCrt, null));
            SSL_CTX_set_verify(_ctx, SSL_VERIFY_PEER | SSL_VERIFY_FAIL_IF_NO_PEER_CERT, IntPtr.Zero);
        }

        /// <summary>Server handshake on an accepted socket; null (errors cleared) when it fails.</summary>
        public TlsConnection Accept(Socket socket)
        {
            var ssl = Native.ExpectNonNull(Native.SSL_new(_ctx));
            Native.SSL_set_fd(ssl, socket.Handle.ToInt32());
            if (SSL_accept(ssl) != 1)
            {
                Native.ERR_clear_error();
                Native.SSL_free(ssl);
                return null;
            }
            return new TlsConnection(ssl, socket);
        }

        public void Dispose()
        {
            if (_ctx != IntPtr.Zero)
                Native.SSL_CTX_free(_ctx);
            _ctx = IntPtr.Zero;
        }
    }

    internal sealed class TlsConnection : IDisposable
    {
        IntPtr _ssl;
        readonly Socket _socket;

        public TlsConnection(IntPtr ssl, Socket socket)
        {
            _ssl = ssl;
            _socket = socket;
        }

        /// <summary>Fills buf completely; false when the peer closed or an error came.</summary>
        public bool ReadExactly(byte[] buf, int len)
        {
            var chunk = new byte[len];
            int got = 0;
            while (got < len)
            {
                int n = Native.SSL_read(_ssl, chunk, len - got);
                if (n <= 0)
                    return false;
                Array.Copy(chunk, 0, buf, got, n);
                got += n;
            }
            return true;
        }

        /// <summary>One message in one SSL_write (one TLS record): the adapter parses one message per read.</summary>
        public bool Write(byte[] buf)
        {
            return Native.SSL_write(_ssl, buf, buf.Length) == buf.Length;
        }

        public void Dispose()
        {
            if (_ssl != IntPtr.Zero)
            {
                Native.SSL_shutdown(_ssl);
                Native.SSL_free(_ssl);
                _ssl = IntPtr.Zero;
            }
            _socket.Close();
        }
    }
}
