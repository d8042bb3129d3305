/*
 * Wraps a TCP Socket with an OpenSSL Ssl session bound to the socket's handle. Create must run
 * first to attach the session, and then Connect opens the TCP link, with an optional timeout, and
 * performs the TLS handshake. After that, Send and Receive go through the Ssl object rather than
 * the raw socket. Close shuts the session down and closes the socket, and the finalizer also calls
 * Close.
 */
using System;
using System.Linq;

using System.Net.Sockets;
using OpenSSL.Core;
using OpenSSL.SSL;
using System.Threading;


namespace OBDETO.CM15.Adapter.Conn
{
    class SSLSocket
    {
        protected Ssl _ssl = null;
        protected Socket _socket = null;

        public SSLSocket()
        {
        }

        ~SSLSocket()
        {
            Close();
        }

        public Ssl Ssl { get { return _ssl; } }

        public bool Create(SslContext sslContext, Socket socket)
        {
            // Any earlier session is shut down and disposed before the new one is made, but an
            // earlier socket is kept here.
            SslClose();

            _ssl = new Ssl(sslContext);
            if (_ssl == null) return false;

            // SetFd returns 1 on success. On failure, Close disposes the new Ssl and any socket
            // held from before, while the socket passed in is neither stored nor closed.
            if (_ssl.SetFd(socket.Handle) != 1)
            {
                Close();
                return false;
            }

            _socket = socket;

            return true;
        }

        public bool Connect(string host, int port, TimeSpan timeout)
        {
            // TimeSpan.MinValue stands for "no timeout", which gives a plain blocking connect.
            if (timeout == TimeSpan.MinValue) _socket.Connect(host, port);
            else
            {
                var asyncRes = _socket.BeginConnect(host, port, null, null);
                bool success = asyncRes.AsyncWaitHandle.WaitOne(timeout, true);
                if (success) _socket.EndConnect(asyncRes);
                else
                {
                    _socket.Close();
                    // When the wait expires, the socket is closed and the standard Winsock error
                    // 10060 (connection timed out) is raised, so the TLS handshake is never
                    // reached.
                    throw new SocketException(10060);
                }
            }
            // The handshake counts as successful only when Ssl.Connect returns 1, and any other
            // result makes Connect return false.
            int ec = _ssl.Connect();
            return ec == 1;
        }

        public void Close()
        {
            SslClose();

            // Closes the socket connection and releases all resources
            if (_socket != null)
            {
                _socket.Close();
                _socket = null;
            }
        }

        private void SslClose()
        {
            if (_ssl != null)
            {
                if (_ssl.Handle != IntPtr.Zero)
                {
                    // Shutdown is tried at most three times, with a 1 ms sleep after each nonzero
                    // result, and a zero result ends the loop at once. The Ssl is disposed
                    // whatever the outcome.
                    for (int i = 0; i < 3; i++)
                    {
                        if (_ssl.Shutdown() != 0)
                        {
                            Thread.Sleep(1);
                            continue;
                        }
                        break;
                    }
                }
                _ssl.Dispose();
                _ssl = null;
            }
        }

        // Sends data on the connected socket using SSL.
        public int Send(byte[] buf, int len)
        {
            // The result of Ssl.Write is returned as it is, with no retry or loop for partial
            // writes.
            return _ssl.Write(buf, len); 
        }

        // Receives data from connected socket using SSL
        public int Receive(byte[] buf, int len)
        {
            return _ssl.Read(buf, len);
        }
    }

}
