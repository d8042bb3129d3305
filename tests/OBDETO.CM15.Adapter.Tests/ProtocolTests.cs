using System;
using System.Linq;
using System.Text;
using OBDETO.CM15.Adapter;
using OBDETO.CM15.Adapter.Protocol;
using Xunit;

namespace OBDETO.CM15.Adapter.Tests
{
    public class ProtocolTests
    {
        [Fact]
        public void Crc16_OfCheckString_Is4B37()
        {
            var data = Encoding.ASCII.GetBytes("123456789");
            Assert.Equal(0x4B37, CRC.CalcCRC16(data, (ulong)data.Length));
        }

        [Fact]
        public void Message_RoundTrips_AndRejectsCorruptedByte()
        {
            var bytes = Message.GetBytes(eCommandType.Version, new BytesStream(new byte[] { 2, 0 })).Bytes;

            var message = new Message(new BytesStream((byte[])bytes.Clone()));
            Assert.Equal(eCommandType.Version, message.CommandId);
            Assert.Equal(2, message.GetProtocolVersion());

            bytes[3] ^= 0x01;
            Assert.Throws<CRCException>(() => new Message(new BytesStream(bytes)));
        }

        [Fact]
        public void Packet_SplitIntoFragments_IsRebuiltByPacketBuilder()
        {
            // Larger than one fragment (4084 data bytes), as BaseSession.EnqueueRequest splits it.
            var body = Enumerable.Range(0, 5000).Select(i => (byte)i).ToArray();
            var packetBytes = Packet.GetBytes(0x0102, 0x0304, eDo.Value, body);
            ushort count = Fragment.CalcCount(packetBytes.Length);
            Assert.Equal(2, count);

            var builder = new PacketBuilder(7, 42, 0, count);
            for (ushort i = 0; i < count; i++)
            {
                var part = packetBytes.Skip(i * Fragment.MAX_DATA_SIZE).Take(Fragment.MAX_DATA_SIZE).ToArray();
                var fragment = new Fragment(Fragment.GetBytes(i, count, 42, 0, part));
                Assert.Equal(builder.FragmentCount, fragment.Number);
                builder.AddFragment(fragment);
            }

            Assert.True(builder.IsReady);
            var packet = builder.Build();
            Assert.Equal(0x0102, packet.DS);
            Assert.Equal(0x0304, packet.DP);
            Assert.Equal(eDo.Value, packet.Do);
            Assert.Equal(body, packet.Body);

            packetBytes[10] ^= 0xFF;
            Assert.Throws<ApplicationException>(() => new Packet(new BytesStream(packetBytes)));
        }
    }
}
