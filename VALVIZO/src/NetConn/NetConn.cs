/*
 * Connects to a local named pipe on a thread-pool worker and reports every event to a host
 * callback as a NetConnMsg. Connect creates the stream and queues ThreadFn, which connects, starts
 * a chain of asynchronous reads, then writes the byte arrays queued by SendMsg until Disconnect
 * sets the exit event or the pipe drops. _lockClient guards the stream, which Close nulls so
 * Connect can start again.
 */
using System;
using System.IO.Pipes;
using System.Collections.Concurrent;
using System.Threading;

namespace NetConn
{
    /// <summary>
    /// _Data holds a byte array for RdData and End, an Exception or null for errors, and null for
    /// Connected.
    /// </summary>
    public class NetConnMsg
    {
        public NetConnMsgType _Type;
        public object _Data;
    }

    public class NamedPipeConnClient : INetConnClient
    {
        string _sPipeName;
        int _nConnTimeout;
        private SendOrPostCallback _Cbk;
        private object _lockClient = new object();
        private NamedPipeClientStream _Client;
        private SynchronizationContext _SyncContext;
        private AutoResetEvent _exitEvent = new AutoResetEvent(false);
        private bool _IsConnected;
        ConcurrentQueue<NetConnMsg> _WrQueue = new ConcurrentQueue<NetConnMsg>();

        public NamedPipeConnClient(string a_sPipeName, int a_nConnTimeout, SynchronizationContext a_SyncContext, 
            SendOrPostCallback a_Cbk)
        {
            _sPipeName = a_sPipeName;
            _nConnTimeout = a_nConnTimeout;
            _SyncContext = a_SyncContext;
            _Cbk = a_Cbk;
        }

        public void Connect()
        {
            lock (_lockClient)
            {
                if (_Client == null)
                {
                    // Clears a signal the last worker never consumed, so this connection's loop
                    // does not stop on its first wait.
                    _exitEvent.Reset();
                    _Client = new NamedPipeClientStream(".", _sPipeName, PipeDirection.InOut, PipeOptions.Asynchronous);
                    ThreadPool.QueueUserWorkItem(ThreadFn);
                }
            }
        }

        /// <summary>
        /// Sets the exit event, then checks every 20 ms for Close to null the stream, returning
        /// after 100 checks (about 2 seconds) even if it is still open.
        /// </summary>
        public void Disconnect()
        {
            lock (_lockClient)
            {
                if (_Client == null)
                    return;
            }
            _exitEvent.Set();

            for (int i = 0; i < 100; i++)
            {
                lock (_lockClient)
                {
                    if (_Client == null)
                        break;
                }
                Thread.Sleep(20);
            }
        }

        public bool IsConnected()
        {
            return _IsConnected;
        }

        /// <summary>
        /// Only queues the bytes; the worker writes them in order, and Close discards any still
        /// queued.
        /// </summary>
        public void SendMsg(byte[] a_Data)
        {
            NetConnMsg Msg = new NetConnMsg();
            Msg._Type = NetConnMsgType.WrData;
            Msg._Data = a_Data;
            _WrQueue.Enqueue(Msg);
        }

        void Close()
        {
            NetConnMsg Msg;
            while (_WrQueue.TryDequeue(out Msg)) ;
            lock (_lockClient)
            {
                _Client.Close();
                _Client = null;
                _IsConnected = false;
            }
        }

        private void ThreadFn(object arg)
        {
            Exception ConnEx = null;
            // The connect attempt holds the lock, so other locked calls wait until it succeeds or
            // times out after _nConnTimeout milliseconds.
            lock (_lockClient)
            {
                try
                {
                    _Client.Connect(_nConnTimeout);
                    SendMsgToHost(NetConnMsgType.Connected, null);
                }
                catch (Exception Ex)
                {
                    ConnEx = Ex;
                }
            }
            // Close nulls the stream before the error is reported, so the host may call Connect
            // again.
            if (ConnEx != null)
            {
                Close();
                SendMsgToHost(NetConnMsgType.ConnError, ConnEx);
                return;
            }

            NetConnMsg Msg = null;
            BeginRead();
            do
            {
                try
                {
                    lock (_lockClient)
                    {
                        _IsConnected = _Client.IsConnected;
                    }
                    if (_IsConnected == false)
                    {
                        SendMsgToHost(NetConnMsgType.ConnError, null);
                        break;
                    }

                    if (_WrQueue.TryDequeue(out Msg) == true)
                    {
                        byte[] DataToSend = (byte[])Msg._Data;
                        lock (_lockClient)
                        {
                            _Client.Write(DataToSend, 0, DataToSend.Length);
                        }
                        // Blocks until the server has read these bytes before the next message is
                        // taken.
                        _Client.WaitForPipeDrain();
                    }
                }
                catch (Exception Ex)
                {
                    // A failed write is reported without leaving the loop, and that message is not
                    // retried.
                    SendMsgToHost(NetConnMsgType.WrDataErr, Ex);
                }
            }
            while (_exitEvent.WaitOne(_WrQueue.Count == 0 ? 50 : 1) == false);
            Close();
        }

        private void BeginRead()
        {
            // Each read gets a new 512-byte buffer, passed as the async state so ReadCbk can find
            // it.
            byte[] Buffer = new byte[512];
            lock (_lockClient)
            {
                _Client.BeginRead(Buffer, 0, Buffer.Length, new AsyncCallback(ReadCbk), Buffer);
            }
        }

        private void ReadCbk(IAsyncResult ar)
        {
            try
            {
                int nReaded = 0;
                lock (_lockClient)
                {
                    // Once Close has nulled the stream or the pipe has dropped, the read chain
                    // ends here.
                    if (_Client == null || _Client.IsConnected == false)
                        return;
                    nReaded = _Client.EndRead(ar);
                }
                byte[] Buffer = (byte[])ar.AsyncState;
                // For example, 100 bytes read leaves a 100-element array; 0 bytes gives an empty
                // array, reported as End, and no further read is started.
                Array.Resize<byte>(ref Buffer, nReaded);
                SendMsgToHost(nReaded > 0 ? NetConnMsgType.RdData : NetConnMsgType.End, Buffer);
                if (Buffer.Length > 0)
                    BeginRead();
            }
            catch (Exception Ex)
            {
                SendMsgToHost(NetConnMsgType.RdDataErr, Ex);
            }
        }
        
        private void SendMsgToHost(NetConnMsgType a_Type, object a_Data)
        {
            if (_Cbk == null)
                return;
            NetConnMsg Msg = new NetConnMsg();
            Msg._Type = a_Type;
            Msg._Data = a_Data;
            // Send runs the callback synchronously on the context, so this thread waits until the
            // host has handled the message.
            _SyncContext.Send(_Cbk, Msg);
        }
    }
}
