using System;
using System.Collections.Generic;

namespace OBDETO.CM15.Adapter.Protocol
{
    /// <summary>
    /// Collects the fragments of one answer (same request id and device) in order and joins their
    /// data into the packet they carry.
    /// </summary>
    internal class PacketBuilder
    {
        private readonly List<byte[]> _fragments = new List<byte[]>();

        public PacketBuilder(uint connectionId, int requestId, byte devLogicalNo, int totalFragmentCount)
        {
            ConnectionId = connectionId;
            RequestId = requestId;
            DevLogicalNo = devLogicalNo;
            TotalFragmentCount = totalFragmentCount;
        }

        public uint ConnectionId { get; private set; }
        public int RequestId { get; private set; }
        public byte DevLogicalNo { get; private set; }

        /// <summary>
        /// Number of fragments the packet is split into, as the first fragment said.
        /// </summary>
        public int TotalFragmentCount { get; private set; }

        /// <summary>
        /// Fragments added so far, which is also the number of the fragment expected next.
        /// </summary>
        public int FragmentCount
        {
            get { return _fragments.Count; }
        }

        public bool IsReady
        {
            get { return _fragments.Count >= TotalFragmentCount; }
        }

        public void AddFragment(Fragment fragment)
        {
            _fragments.Add(fragment.Data ?? new byte[0]);
        }

        /// <summary>
        /// Joins the fragment data and parses it as a packet (which checks the packet CRC).
        /// </summary>
        public Packet Build()
        {
            int size = 0;
            foreach (var data in _fragments)
                size += data.Length;

            var bytes = new byte[size];
            int offset = 0;
            foreach (var data in _fragments)
            {
                Array.Copy(data, 0, bytes, offset, data.Length);
                offset += data.Length;
            }
            return new Packet(new BytesStream(bytes));
        }
    }
}
