using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using OBDETO.CM15.Logs;
using OBDETO.CM15.Structs;
using Xunit;

namespace OBDETO.CM15.Tests
{
    public class OscillogramTests
    {
        // object version 2: head, system info, end record, 10 channels of samples, aux records
        static byte[] Osc_v2(int samples)
        {
            var identSize = Marshal.SizeOf(typeof(CM15ObjVersions).Assembly.GetType("OBDETO.CM15.Structs.Logs.Osc.OscIdent_v2", true));
            var mem = new MemoryStream();
            var w = new BinaryWriter(mem);
            w.Write(900u); w.Write((ushort)9); w.Write((ushort)1);      // Gn, Ni, record type
            w.Write(new byte[] { 24, 5, 6, 12, 0, 0, 0, 0 });             // 2024-05-06 12:00:00
            w.Write((byte)1); w.Write((byte)50); w.Write((byte)0); w.Write((byte)0); // 1600 Hz, 50 Hz rated
            w.Write(0.1f);                                                // pre-fault 100 ms
            w.Write((uint)samples); w.Write(2u);                          // samples, aux records
            var ident = new byte[identSize];
            BitConverter.GetBytes(4242u).CopyTo(ident, 19);               // GnEvent after SN, TRG, CM and SM type
            w.Write(ident);
            w.Write((byte)33); w.Write(new byte[3]); w.Write(2f); w.Write(4f); // EL code, KU123, KI0
            w.Write(new byte[] { 24, 5, 6, 12, 0, 1, 0, 0 });             // event time
            for (int ch = 0; ch < 10; ch++)
            {
                w.Write((ushort)0);                                       // plain (not differential) samples
                for (int i = 0; i < samples; i++)
                    w.Write((short)(ch * 100 + i));
            }
            // aux record numbers count from the first one: these apply from samples 0 and 2
            var alarms = new byte[18]; alarms[0] = 0x01; w.Write((ushort)10); w.Write(alarms);
            alarms[0] = 0x81; w.Write((ushort)12); w.Write(alarms);
            return mem.ToArray();
        }

        // object version 1: head, second identification record, end record (22-byte records)
        static byte[] Osc_v1(byte[] endTime)
        {
            var b = new byte[3 * 22];
            b[6] = 1; new byte[] { 24, 5, 6, 12, 0, 0, 0, 0 }.CopyTo(b, 8);   // head
            b[22 + 6] = 5;                                                  // identification part 2
            b[44 + 6] = 255; b[44 + 9] = 1; b[44 + 11] = 1;                 // end: EL code 0, KU123, KI0
            endTime.CopyTo(b, 44 + 12);
            return b;
        }

        [Fact]
        public void Osc_v1_EmptyEndRecord_IsAnEmptySlot()
        {
            Assert.Equal(new DateTime(2024, 5, 6, 12, 0, 1), CM15Oscillogram.Create(Osc_v1(new byte[] { 24, 5, 6, 12, 0, 1, 0, 0 }), 1).Time);
            var e = Assert.Throws<Exception>(() => CM15Oscillogram.Create(Osc_v1(new byte[8]), 1));
            Assert.Equal("Event&time are empty", e.Message);
        }

        [Fact]
        public void Osc_v2_Read()
        {
            var osc = CM15Oscillogram.Create(Osc_v2(3), 2);

            Assert.Equal(900u, osc.Gn);
            Assert.Equal(4242u, osc.EventLogGn);
            Assert.Equal(33, osc.EventCode);
            Assert.Equal(1600, osc.SampleRate);
            Assert.Equal(new DateTime(2024, 5, 6, 12, 0, 1), osc.Time);
            Assert.Equal(3, osc.Rows.Length);
            var row = osc.Rows[2];
            Assert.Equal(1250u, row.SampleTime);                          // 2 / 1600 s in µs
            Assert.Equal(2f * 2, row.Meas[0]);                            // Ua = KU123 * raw
            Assert.Equal(602f, row.Meas[3]);                              // Ia raw (channel 6)
            Assert.Equal(902f / 4, row.Meas[6]);                          // In = raw / KI0
            Assert.Equal(new byte[] { 0x01, 0x01, 0x81 }, osc.Rows.Select(o => o.Alerts[0]).ToArray());
        }

        [Fact]
        public void Osc_v2_Truncated_Throws()
        {
            var bytes = Osc_v2(3);
            Assert.Throws<Exception>(() => CM15Oscillogram.Create(bytes.Take(bytes.Length - 25).ToArray(), 2));
            Assert.Null(CM15Oscillogram.Create(bytes, 7));
        }
    }
}
