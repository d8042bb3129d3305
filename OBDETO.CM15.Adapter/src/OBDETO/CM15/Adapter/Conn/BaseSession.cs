/*
 * Keeps one session's queues of outgoing request fragments and incoming responses, with one lock
 * for the request side and one for the response side. EnqueueRequest turns a command into framed
 * fragments, which subclasses take with DequeueRequest and send. Sent fragments move to a released
 * list, so Reinquiry can resend one and RemoveRequest can drop them. Responses are pushed with
 * AddResponse and taken with GetResponse, which also advances the suspended-request chain: only
 * one suspended request at a time is let into the send queue. Request ids still in flight are
 * tracked so that new ids skip them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.IO;

using CYDENOR.Common;

using OBDETO.CM15.Structs;
using OBDETO.CM15.Structs.Logs;

using OBDETO.CM15.Adapter.Protocol;

namespace OBDETO.CM15.Adapter.Conn
{
    /// <summary>
    /// Subclasses supply the transport parts (IsConnected, Close, GetDevLogicalNo and the public
    /// EnqueueRequest), while this base holds the queue state, which the two locks guard against
    /// access from more than one thread.
    /// </summary>
    internal abstract class BaseSession
    {
        #region Constants

        public static TimeSpan MAX_EXECUTION_TIMEOUT = TimeSpan.FromMinutes(6.0);
        /// <summary>
        /// Upper bound on how long CheckSuspendedRequest waits for a sent suspended request before
        /// treating it as timed out.
        /// </summary>
        private static TimeSpan MAX_RESPONSE_TIMEOUT = TimeSpan.FromMinutes(4.0);

        /// <summary>
        /// Marks "no request": no suspended request is active, or GetResponse found no response.
        /// </summary>
        public const int UNDEFINE_REQUEST = -1;

        #endregion

        #region Fields

        readonly object _lockRequest;
        readonly object _lockResponse;
        /// <summary>
        /// Last id handed out by NewRequestId; starting at 0 makes the first id 1 unless 1 is still
        /// in use.
        /// </summary>
        uint _lastRequestId;
        /// <summary>
        /// The suspended request currently allowed into _requests; while it is set, later suspend
        /// requests wait in _suspendedRequests.
        /// </summary>
        int _lastSuspendedRequestId;
        DSDP _lastSuspendedRequestDSDP;
        /// <summary>
        /// Set by DequeueRequest when a fragment of the suspended request is sent; null means it
        /// has not been sent yet, so no timeout is counted.
        /// </summary>
        DateTime? _lastSuspendedRequestTime;
        readonly Queue<ChannelData> _responses;
        /// <summary>
        /// Responses already handed out by GetResponse, newest first, kept until
        /// FreeReleasedResponses or RemoveResponse drops them.
        /// </summary>
        readonly List<ChannelData> _responsesRelease;
        readonly Queue<ChannelData> _requests;
        /// <summary>
        /// Fragments already dequeued for sending, newest first, kept so that Reinquiry can put one
        /// back in front of _requests.
        /// </summary>
        readonly List<ChannelData> _requestsRelease;
        readonly Queue<ChannelData> _suspendedRequests;

        /// <summary>
        /// Ids of dequeued requests; NewRequestId skips these until RemoveRequest or
        /// RemoveAllRequests takes them out.
        /// </summary>
        readonly List<ushort> _requestIds = new List<ushort>();

        protected readonly TimeSpan ReceiveTimeout;
        public readonly TimeSpan WaitTimeout;
        public readonly TimeSpan ConnectionLostTimeout;

        #endregion

        #region Constructor

        public BaseSession()
        {
            _lockResponse = new object();
            _lockRequest = new object();
            _lastRequestId = 0;
            _lastSuspendedRequestId = UNDEFINE_REQUEST;
            _lastSuspendedRequestDSDP = DSDP.UNUSED;
            _lastSuspendedRequestTime = null;
            _responses = new Queue<ChannelData>();
            _responsesRelease = new List<ChannelData>();
            _requests = new Queue<ChannelData>();
            _requestsRelease = new List<ChannelData>();
            _suspendedRequests = new Queue<ChannelData>();

            // Base wait for a sent suspended request; CheckSuspendedRequest doubles it for
            // protection-settings writes.
            this.ReceiveTimeout = TimeSpan.FromSeconds(60.0);
            this.WaitTimeout = TimeSpan.FromMinutes(4.0);
            this.ConnectionLostTimeout = TimeSpan.FromMinutes(1.0);
        }

        #endregion

        #region Destructor

        ~BaseSession()
        {
            this.Clear();
        }

        #endregion

        #region Property

        public abstract bool IsConnected { get; }

        public ushort Version { get; protected set; }

        public abstract byte InterfaceId { get; }

        #endregion

        #region Abstract Method Group

        public abstract void Close();

        public abstract ushort EnqueueRequest(uint connectionId, DSDP dsdp, eDo @do, byte[] data = null, bool suspend = false);

        internal abstract int GetDevLogicalNo(uint connectionId);

        #endregion

        #region Common Method Group

        /// <summary>
        /// Calls Clear on each released response before emptying the list, under the response lock.
        /// </summary>
        void ClearResponses(List<ChannelData> list)
        {
            if (list != null) {
                lock (_lockResponse) {
                    list.ForEach(o => o.Clear());
                    list.Clear();
                }
            }
        }

        /// <summary>
        /// Empties the pending queue without calling Clear on its items, unlike the list overload.
        /// </summary>
        void ClearResponses()
        {
            if (_responses != null) {
                lock (_lockResponse) {
                    _responses.Clear();
                }
            }
        }

        /// <summary>
        /// Calls Clear on each released request fragment before emptying the list, under the
        /// request lock.
        /// </summary>
        void ClearRequests(List<ChannelData> list)
        {
            if (list != null) {
                lock (_lockRequest) {
                    list.ForEach(o => o.Clear());
                    list.Clear();
                }
            }
        }

        void ClearRequests(Queue<ChannelData> queue)
        {
            if (queue != null) {
                lock (_lockRequest) {
                    queue.Clear();
                }
            }
        }

        /// <summary>
        /// Resets all queues and suspended-request state; any exception is swallowed, so the
        /// finalizer that calls this does not throw.
        /// </summary>
        protected void Clear()
        {
            try {
                ClearResponses();
                ClearResponses(_responsesRelease);

                _lastRequestId = 0;
                _lastSuspendedRequestId = UNDEFINE_REQUEST;
                _lastSuspendedRequestDSDP = DSDP.UNUSED;
                _lastSuspendedRequestTime = null;
                ClearRequests(_requests);
                ClearRequests(_requestsRelease);
                ClearRequests(_suspendedRequests);
            } catch (Exception) {
            }
        }

        #endregion

        #region Response

        /// <summary>
        /// Wraps the payload in a BytesStream, or an empty one when data is null, with fragment
        /// count and index 0, and queues it for GetResponse.
        /// </summary>
        protected virtual void AddResponse(eNotifyType type, uint connectionId, DSDP dsdp, ushort requestId = 0, byte[] data = null)
        {
            lock (_lockResponse) {
                ChannelData response = new ChannelData(type, connectionId, dsdp, requestId, data != null ? new BytesStream(data) : new BytesStream(0), 0, 0);
                _responses.Enqueue(response);
            }
        }

        internal void AddResponse_Inner(Connection conn, Section section)
        {
            // The section is sent as its binary serialization inside an Inner notification.
            byte[] data = global::CYDENOR.Common.Helper.SerializeToBinary<Section>(section);
            AddResponse(eNotifyType.Inner, conn.Id, new DSDP(2), 0, data);
        }

        internal void AddResponse_Inner(uint connectionId, eCmd cmd, ushort requestId = 0)
        {
            AddResponse(eNotifyType.Inner, connectionId, new DSDP((uint)cmd), requestId);
        }

        internal void AddResponse_Unsubscribe(uint connectionId, eCM15ConnectionState n)
        {
            AddResponse(eNotifyType.Unsubscribe, connectionId, new DSDP((uint)n));
        }

        /// <summary>
        /// Moves the next waiting suspended request into _requests and makes it the active one; its
        /// time stays null until DequeueRequest sends it, so its timeout starts only then. With
        /// nothing waiting, the suspended state is reset.
        /// </summary>
        void DequeueLastSuspendedRequest()
        {
            if (_suspendedRequests.Count > 0) {
                ChannelData request = _suspendedRequests.Dequeue();
                _requests.Enqueue(request);
                _lastSuspendedRequestId = request.RequestId;
                _lastSuspendedRequestTime = null;
                _lastSuspendedRequestDSDP = DSDP.UNUSED;
                // All fragments of one request are queued together under the request lock, so the
                // fragments that share the head's id sit next to each other.
                while (_suspendedRequests.Count > 0 && _suspendedRequests.Peek().RequestId == _lastSuspendedRequestId) {
                    request = _suspendedRequests.Dequeue();
                    _requests.Enqueue(request);
                }
            }
            else {
                _lastSuspendedRequestId = UNDEFINE_REQUEST;
                _lastSuspendedRequestTime = null;
                _lastSuspendedRequestDSDP = DSDP.UNUSED;
            }
        }

        /// <summary>
        /// Called for each response taken by GetResponse. It ends the active suspended request when
        /// this response carries its id or when its wait has run out. For some write commands, a
        /// failure skips the waiting requests up to the next save or activate command and answers
        /// that one with the failure code.
        /// </summary>
        void CheckSuspendedRequest(int requestId, ChannelData result)
        {
            if (_lastSuspendedRequestId != UNDEFINE_REQUEST) {
                if (_lastSuspendedRequestTime != null) {
                    TimeSpan suspendedTimeout = this.ReceiveTimeout;
                    if (_lastSuspendedRequestDSDP == DSDP.Write_Prot_Stngs)
                        suspendedTimeout = suspendedTimeout.Add(suspendedTimeout);
                    if (suspendedTimeout > MAX_RESPONSE_TIMEOUT)
                        suspendedTimeout = MAX_RESPONSE_TIMEOUT;
                    TimeSpan gap = DateTime.Now.Subtract(_lastSuspendedRequestTime.Value);
                    if (gap > suspendedTimeout) {
                        // Forcing the id to match makes an expired request end as if answered; the
                        // result then carries a different id, so it counts as a timeout below.
                        requestId = _lastSuspendedRequestId;
                    }
                }

                if (_lastSuspendedRequestId == requestId) {
                    lock (_lockRequest) {
                        if (_lastSuspendedRequestDSDP == DSDP.Unapply_Software
                            || _lastSuspendedRequestDSDP == DSDP.Write_Prot_Stngs
                            || _lastSuspendedRequestDSDP == DSDP.Write_Sys_Stngs
                            || _lastSuspendedRequestDSDP == DSDP.Modbus_Points
                            || _lastSuspendedRequestDSDP == DSDP.DNP3_Points
                            || _lastSuspendedRequestDSDP == DSDP.IEC_Points
                            || _lastSuspendedRequestDSDP == DSDP.Write_Comms_Stngs)
                        {
                            // A missing response or one for another id can only reach here through
                            // the forced timeout path.
                            bool is_timeout = (result == null || result.RequestId != requestId);
                            eCM15status reason = (is_timeout ? eCM15status.Error_Timed_Out : eCM15status.Success);
                            // A matching response with a payload takes its first byte as the
                            // device status; an empty payload counts as success.
                            if (reason == eCM15status.Success && result.Data.Length > 0) {
                                result.Data.Seek(0);
                                reason = (eCM15status)result.Data.BYTE;
                            }
                            if (reason != eCM15status.Success) {
                                ChannelData request = null;
                                // Waiting requests before the first save or activate command are
                                // dropped, and that command is taken out too; if none is found,
                                // the whole waiting queue ends up empty.
                                while (_suspendedRequests.Count > 0) {
                                    ChannelData request2 = _suspendedRequests.Dequeue();
                                    if (request2.DSDP == DSDP.Save_Prot_Stngs
                                        || request2.DSDP == DSDP.Save_Sys_Stngs
                                        || request2.DSDP == DSDP.Save_Comms_Stngs
                                        || request2.DSDP == DSDP.Save_Meter_Stngs
                                        || request2.DSDP == DSDP.Activate_TariffSchedule_Stngs)
                                    {
                                        request = request2;
                                        break;
                                    }
                                }
                                if (request != null) {
                                    // Gives the caller of the save command an immediate answer
                                    // carrying the failure reason instead of sending the save.
                                    AddResponse(eNotifyType.Undefined, request.ConnectionId, request.DSDP, request.RequestId, new byte[] { (byte)reason });
                                }
                            }
                        }

                        // Runs for every ended suspended request, successful or not, so the chain
                        // keeps moving.
                        DequeueLastSuspendedRequest();
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when no response is waiting; it still runs the suspended check with id -1,
        /// so timeouts are noticed even without responses.
        /// </summary>
        internal ChannelData GetResponse()
        {
            ChannelData result = null;
            int requestId = UNDEFINE_REQUEST;

            lock (_lockResponse) {
                if (_responses.Count > 0) {
                    result = _responses.Dequeue();
                    if (result != null)
                        requestId = result.RequestId;
                    _responsesRelease.Insert(0, result);
                }
            }

            // Runs outside the response lock; CheckSuspendedRequest takes the request lock itself.
            CheckSuspendedRequest(requestId, result);

            return result;
        }

        /// <summary>
        /// Removes only from the released list and reports whether the item was there.
        /// </summary>
        bool RemoveResponse(ChannelData response)
        {
            if (response == null) return false;

            bool res = false;
            lock (_lockResponse) {
                res = _responsesRelease.Remove(response);
            }

            return res;
        }

        internal void FreeReleasedResponses()
        {
            this.ClearResponses(_responsesRelease);
        }

        #endregion

        #region Request

        /// <summary>
        /// Negative ids are rejected; returns true when at least one fragment with the id was
        /// removed.
        /// </summary>
        bool RemoveRequests(int requestId, List<ChannelData> list)
        {
            if (requestId < 0)
                return false;

            if (list != null) {
                lock (_lockRequest) {
                    return list.RemoveAll(o => o.RequestId == requestId) > 0;
                }
            }
            else
                return false;
        }

        bool RemoveRequests(int requestId, Queue<ChannelData> queue)
        {
            if (requestId < 0)
                return false;

            if (queue != null) {
                lock (_lockRequest) {
                    // Queue has no RemoveAll, so the kept items are copied out and the queue is
                    // rebuilt in the same order.
                    ChannelData[] array = queue.Where(o => o.RequestId != requestId).ToArray();
                    if (array.Length < queue.Count) {
                        queue.Clear();
                        foreach (ChannelData o in array) {
                            queue.Enqueue(o);
                        }
                        return true;
                    }
                }
            }

            return false;
        }

        internal bool RemoveAllRequests(int requestId)
        {
            bool res = false;
            // Id 0 and negative ids are ignored; the pending _requests queue is not searched, only
            // sent and waiting-suspended fragments.
            if (requestId > 0) {
                _requestIds.Remove((ushort)requestId);

                res |= RemoveRequests(requestId, _requestsRelease);
                res |= RemoveRequests(requestId, _suspendedRequests);
            }
            return res;
        }

        /// <summary>
        /// When the active suspended request's id changes, the new id is adopted; when the new id
        /// is -1 or 0, the request is ended and the next waiting one is released.
        /// </summary>
        internal void OnChangeInfiniteResponse(int prevRequestId, int curRequestId)
        {
            if (prevRequestId == UNDEFINE_REQUEST || _lastSuspendedRequestId == UNDEFINE_REQUEST) return;

            if (prevRequestId == _lastSuspendedRequestId) {
                lock (_lockRequest) {
                    if (curRequestId == UNDEFINE_REQUEST || curRequestId == 0) {
                        RemoveAllRequests(_lastSuspendedRequestId);
                        DequeueLastSuspendedRequest();
                    }
                    else {
                        _lastSuspendedRequestId = curRequestId;
                    }
                }
            }
        }

        /// <summary>
        /// Ids run from 1 to 65533 and skip ids still in _requestIds. For example, after 65533 the
        /// next try 65534 resets to 0, which is rejected, so the result is 1.
        /// </summary>
        private uint NewRequestId()
        {
            lock (_lockRequest) {
                uint result = _lastRequestId;
                do {
                    result += 1;
                    if (result >= 65534) {
                        result = 0;
                    }
                } while (result == 0 || result >= 65535 || _requestIds.Contains((ushort)result));
                return result;
            }
        }

        internal uint EnqueueRequest(uint connectionId, byte devLogicalNo, DSDP dsdp, eDo @do, byte[] data = null, bool suspend = false)
        {
            bool error = false;
            lock (_lockRequest) {
                _lastRequestId = this.NewRequestId();

                // This query is sent on the wire as a read of the apply-all-firmwares point, so
                // the request and its response carry that DSDP.
                if (dsdp == DSDP.Get_CanApplySoftware) {
                    dsdp = DSDP.Apply_All_Uploaded_FWs;
                    @do = eDo.Read;
                }

                int logDev = GetDevLogicalNo(connectionId);
                // Only the device index currently reached through this connection can be
                // addressed; otherwise no fragment is queued and a Fail response is posted below.
                if (logDev >= 0 && devLogicalNo == logDev) {
                    if (dsdp == DSDP.FaultProfile && data == null) {
                        // A fault profile read without a record id sends one filled with 0xFF
                        // bytes.
                        data = new byte[LogRecId.SIZE];
                        Helper.MemSet(data, 0xFF);
                    }

                    byte[] source = Packet.GetBytes((short)dsdp.DS, (short)dsdp.DP, @do, data);
                    // The packet is cut into pieces of at most Fragment.MAX_DATA_SIZE bytes. Each
                    // full piece passes the reused buffer, and a shorter last piece passes a
                    // trimmed copy.
                    ushort counter = Fragment.CalcCount(source.Length);
                    using (MemoryStream ms = new MemoryStream(source)) {
                        byte[] buffer = new byte[Fragment.MAX_DATA_SIZE];
                        for (ushort i = 0; i < counter; i++) {
                            int count = ms.Read(buffer, 0, buffer.Length);
                            BytesStream bytes = Fragment.GetBytes(i, counter, (ushort)_lastRequestId, devLogicalNo, (count == buffer.Length ? buffer : buffer.Take(count).ToArray()));
                            // The fragment header gets the 0-based index i, while ChannelData
                            // stores the 1-based position i + 1 with the total count.
                            ChannelData request = new ChannelData(eNotifyType.Undefined, connectionId, dsdp, (ushort)_lastRequestId, bytes, counter, i + 1);
                            // A suspend request goes straight to _requests only when no suspended
                            // request is active, so at most one suspended chain runs at a time.
                            if (!suspend || _lastSuspendedRequestId == UNDEFINE_REQUEST) {
                                _requests.Enqueue(request);
                            }
                            else {
                                _suspendedRequests.Enqueue(request);
                            }
                        }
                    }
                }
                else {
                    error = true;
                }

                // Marked after queuing, so the first suspend request's fragments were placed in
                // _requests above and it becomes the active one.
                if (suspend && _lastSuspendedRequestId == UNDEFINE_REQUEST) {
                    _lastSuspendedRequestId = (int)_lastRequestId;
                    _lastSuspendedRequestTime = null;
                    _lastSuspendedRequestDSDP = DSDP.UNUSED;
                }
            }

            // The Fail response is added after the request lock is released, using the id already
            // reserved for this request.
            if (error) {
                // 현재 접속 대상의 장치 인덱스가 달라 패킷 전송에 실패하면 즉시 Fail 응답
                AddResponse(eNotifyType.Data, connectionId, dsdp, (ushort)_lastRequestId, new byte[] { (byte)eCM15status.Fail });
            }

            // The id is returned even on error, so the caller can match it with the Fail response.
            return _lastRequestId;
        }

        /// <summary>
        /// Takes the next fragment to send and moves it to the front of _requestsRelease. It also
        /// records its id as in use and starts the suspended timeout when the fragment belongs to
        /// the active suspended request.
        /// </summary>
        protected ChannelData DequeueRequest()
        {
            ChannelData result = null;

            lock (_lockRequest) {
                if (_requests.Count > 0) {
                    result = _requests.Dequeue();

                    if (result != null) {
                        if (result.RequestId != 0 && !_requestIds.Contains(result.RequestId)) {
                            _requestIds.Add(result.RequestId);
                        }

                        if (_lastSuspendedRequestId == result.RequestId) {
                            _lastSuspendedRequestDSDP = result.DSDP;
                            _lastSuspendedRequestTime = DateTime.Now;
                        }

                        // Date-time set commands get the current time written into the packet at
                        // send time rather than at enqueue time, and then a new CRC.
                        if (result.DSDP == DSDP.SetDateTime && result.Data.Length >= Fragment.HEADER_SIZE + Packet.HEADER_SIZE + 8) {
                            DateTime now = DateTime.Now;
                            byte[] bytes = result.Data.Bytes;
                            // The eight time bytes are year minus 2000, month, day, hour, minute,
                            // second and milliseconds as a big-endian word; for example, 999 ms
                            // gives 0x03 and 0xE7.
                            int startOffset = Fragment.HEADER_SIZE + Packet.HEADER_SIZE - 2;
                            bytes[startOffset + 0] = (byte)(now.Year - 2000);
                            bytes[startOffset + 1] = (byte)now.Month;
                            bytes[startOffset + 2] = (byte)now.Day;
                            bytes[startOffset + 3] = (byte)now.Hour;
                            bytes[startOffset + 4] = (byte)now.Minute;
                            bytes[startOffset + 5] = (byte)now.Second;
                            bytes[startOffset + 6] = (byte)(now.Millisecond >> 8);
                            bytes[startOffset + 7] = (byte)(now.Millisecond & 0xFF);
                            byte[] exceptCrc = new byte[Packet.HEADER_SIZE + 8];
                            Array.Copy(bytes, Fragment.HEADER_SIZE, exceptCrc, 0, exceptCrc.Length);
                            // The CRC covers the packet header and time bytes, without the last
                            // two bytes of the copy, and is stored low byte first right after the
                            // time bytes.
                            System.UInt16 crc16 = CRC.CalcCRC16(exceptCrc, (UInt64)(exceptCrc.Length - 2));
                            CRC.u16v pCrc = new CRC.u16v(crc16);
                            bytes[startOffset + 8] = pCrc.low;
                            bytes[startOffset + 9] = pCrc.high;
                        }

                        _requestsRelease.Insert(0, result);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Frees the id for reuse and drops its sent fragments; pending and waiting-suspended
        /// fragments are left in place.
        /// </summary>
        protected bool RemoveRequest(int requestId)
        {
            if (requestId < 0) return false;

            _requestIds.Remove((ushort)requestId);

            return RemoveRequests(requestId, _requestsRelease);
        }

        /// <summary>
        /// Response 수신 실패할 경우 바로 재 전송 수행
        /// </summary>
        protected bool Reinquiry(int requestId, int fragmentNo)
        {
            // Searches from the end of the released list, which holds the oldest sent fragments,
            // for the fragment with this id and fragment number. It moves that fragment to the
            // front of _requests so it is sent next, and returns false if none matches.
            if (requestId < 0 || fragmentNo < 0) return false;

            lock (_lockRequest) {
                for (int i = _requestsRelease.Count - 1; i >= 0; i--) {
                    ChannelData findReq = _requestsRelease[i];
                    if (findReq.RequestId == requestId && findReq.Data.Length >= Fragment.BitFragmentNumberFieldOffset + 2) {
                        // The fragment number is read from the fragment header, and the stream
                        // position is reset to 0 so the fragment resends from its start.
                        findReq.Data.Seek((int)Fragment.BitFragmentNumberFieldOffset);
                        int fragNum = findReq.Data.WORD;
                        findReq.Data.Seek(0);
                        if (fragNum == fragmentNo) {
                            ConnHelper.AddToFront<ChannelData>(_requests, findReq);
                            _requestsRelease.RemoveAt(i);
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        #endregion

        #region Logging

        /// <summary>
        /// Both overloads have empty bodies, and calls to them are dropped unless DEBUG is defined.
        /// </summary>
        [Conditional("DEBUG")]
        [DebuggerStepThrough]
        protected void DbgWrite(string method, string message)
        {
        }

        [Conditional("DEBUG")]
        [DebuggerStepThrough]
        protected void DbgWrite(string message)
        {
        }

        #endregion

    }
}
