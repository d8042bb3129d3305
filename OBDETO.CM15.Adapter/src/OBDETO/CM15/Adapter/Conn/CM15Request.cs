/*
 * Models one request on a connection, either a simple read or write of one DS/DP pair or a
 * composite request that groups sub-requests. Simple requests are built with id -1 and get their
 * real id later through AssignId, which also refreshes KeepAliveTime. CreateCompositeRequest
 * builds the parent with its own id and adds one child per dictionary entry, and each child
 * records the parent's Id when it is added. Responses arrive through SetResult, which stores the
 * payload in Data or WriteResult depending on Operation. NewError builds requests that carry only
 * a command, an optional connection id and an error code.
 */
using System;
using System.Collections.Generic;
using OBDETO.CM15.Structs;
using OBDETO.CM15.Adapter.Protocol;

namespace OBDETO.CM15.Adapter.Conn
{
    public class CM15Request
    {
        #region Fields and Properties

        /// <summary>
        /// Set once in the constructor, so Time stays the creation time while KeepAliveTime moves
        /// on.
        /// </summary>
        private readonly DateTime _time;
        /// <summary>
        /// Stays null until the first AddSubRequest, so SubRequests yields null for simple requests
        /// and SubRequestCount may be read only when IsComposite is true.
        /// </summary>
        private List<CM15Request> _subRequests;

        public int Id { get; private set; } // request ID assigned by connection

        public int? ParentId { get; private set; } // id of parent request

        public uint? ConnectionId { get; private set; }

        internal eCmd Cmd { get; private set; }

        public int DS { get; private set; }

        public int DP { get; private set; }

        /// <summary>
        /// Builds a new DSDP on every read from the int properties, and the ushort casts keep only
        /// the low 16 bits.
        /// </summary>
        internal DSDP DSDP { get { return new DSDP((ushort)DS, (ushort)DP); } }

        /// <summary>
        /// Only the DS/DP constructor assigns this, so composite and error requests keep the
        /// default eOperation.Read.
        /// </summary>
        public eOperation Operation { get; private set; }

        internal eDo Do
        {
            get
            {
                return Operation == eOperation.Read
                                        ? eDo.Read
                                        : (Operation == eOperation.Write
                                                    ? eDo.Write
                                                    : eDo.None
                                          );
            }
        }

        public byte[] Data { get; private set; } // data to write or data read

        public byte[] WriteResult { get; private set; } // result of WriteData

        public DateTime Time { get { return _time; } }

        public DateTime KeepAliveTime { get; private set; }

        /// <summary>
        /// For composite requests if true then sub-requests will be processed sequentially
        /// otherwise these requests will be pardedand srnt sindependently
        /// </summary>
        public bool Sequencial { get; private set; }

        public eCM15RequestError Error { get; private set; }

        public enum eOperation  { Read, Write, None }
        #endregion

        #region Construction

        /// <summary>
        /// Sets only the identity, timing and error fields, so DS, DP, Data and Operation keep
        /// their default values.
        /// </summary>
        internal CM15Request(int id, eCmd cmd, uint? connectionId, bool sequencial = false)
        {
            Id = id;
            Cmd = cmd;
            _time = DateTime.Now;
            KeepAliveTime = DateTime.Now;
            ConnectionId = connectionId;
            Error = eCM15RequestError.None;
            Sequencial = sequencial;
        }
        /// <summary>
        /// Builds a simple request with id -1 until AssignId runs. Any eDo other than Read or Write
        /// throws ArgumentException, but only after DS, DP and Data are already set.
        /// </summary>
        internal CM15Request(uint connectionId, eCmd cmd, DSDP dsdp, eDo @do, byte[] data)
            : this(-1, cmd, connectionId, false)
        {
            DS = dsdp.DS;
            DP = dsdp.DP;
            Data = data;
            if (@do == eDo.Read) Operation = eOperation.Read;
            else if (@do == eDo.Write) Operation = eOperation.Write;
            else throw new ArgumentException("do");
        }
        /// <summary>
        /// The error request gets id -1 and no DS/DP data, and Error is set by the object
        /// initializer after the constructor resets it to None.
        /// </summary>
        internal static CM15Request NewError(eCmd cmd, uint? connectionId, eCM15RequestError error)
        {
            return new CM15Request(-1, cmd, connectionId) { Error = error };
        }
        internal static CM15Request NewError(eCM15RequestError error)
        {
            return NewError(eCmd.Unknown, null, error);
        }
        #endregion


        #region Public Methods and Properties

        /// <summary>
        /// KeepAlive is called here, so assigning the id also counts as activity.
        /// </summary>
        internal void AssignId(int requestId)
        {
            Id = requestId;
            KeepAlive();
        }
        
        internal void AddSubRequest(CM15Request request)
        {
            if (request == null) return;
            if (_subRequests == null) _subRequests = new List<CM15Request>();
            // ParentId copies the Id value at the time of the call, so a later AssignId on the
            // parent does not reach children that were already added.
            request.ParentId = Id;
            _subRequests.Add(request);
        }

        /// <summary>
        /// Progress of request processing, just for connection client information only,
        /// 0 .. 100%
        /// </summary>
        public int PercentComplete { get; private set; }

        public DateTime? PercentChangeTime { get; private set; }

        /// <summary>
        /// Sets progress of request processing, just for connection client information only
        /// </summary>
        public void SetPercentComplete(int value)
        {
            // The value is stored without checking it against 0..100, and each call also stamps
            // the time of the change.
            PercentComplete = value;
            PercentChangeTime = DateTime.Now;
        }
        /// <summary>
        /// Sets response of ReadData results
        /// </summary>
        internal void SetData(byte[] data)
        {
            Data = data;
        }
        /// <summary>
        /// Sets response
        /// </summary>
        internal void SetResult(ChannelData responce)
        {
            // A read replaces Data with the reply. A write keeps the data that was sent in Data
            // and puts the reply in WriteResult. With Operation None, nothing is stored.
            if (Operation == eOperation.Read) Data = responce.Data.Bytes;
            else if (Operation == eOperation.Write) WriteResult = responce.Data.Bytes;
        }

        public void KeepAlive()
        {
            KeepAliveTime = DateTime.Now;
        }
        /// <summary>
        /// Returns true in case of composite request (containing sub-requests)
        /// </summary>
        public bool IsComposite
        {
            get { return _subRequests != null && _subRequests.Count > 0; }
        }
        /// <summary>
        /// sub-requests
        /// </summary>
        public IEnumerable<CM15Request> SubRequests { get { return _subRequests; } }
        public int SubRequestCount { get { return _subRequests.Count; } }
        #endregion

        #region Composite Requests Support
        internal static CM15Request CreateCompositeRequest(
                                                    int compositeRequestId,
                                                    uint connectionId,
                                                    eCmd cmd,
                                                    Dictionary<DoDSDP, byte[]> data,
                                                    bool sequencial)
        {
            // An empty dictionary is rejected, so every composite request has at least one child
            // and IsComposite is true for it.
            if (data.Count == 0) throw new ArgumentException("data");
            var compReq = new CM15Request(compositeRequestId, cmd, connectionId, sequencial);
            foreach (var kvp in data)
            {
                var dsdp = kvp.Key.DsDp;
                var @do = kvp.Key.Do;
                var bytes = kvp.Value;
                // Each child takes its command from ConnHelper.GetCmd for its own DS/DP, not the
                // composite's cmd, and keeps id -1 with ParentId set to compositeRequestId.
                compReq.AddSubRequest(new CM15Request(connectionId, ConnHelper.GetCmd(dsdp), dsdp, @do, bytes));
            }
            return compReq;
        }
        #endregion

        public override string ToString()
        {
            return string.Format("Id={0}, Cmd={1}, DS={2}, DP={3}, Do={4}", Id, Cmd, DS, DP, Do);
        }
    }
}
