using System;
using System.IO;
using System.Text;

namespace OBDETO.CM15.Tests
{
    /// <summary>Builds small ustar archives in memory.</summary>
    static class TarBuilder
    {
        public static byte[] Build(params Tuple<string, byte[]>[] entries)
        {
            var mem = new MemoryStream();
            foreach (var e in entries)
            {
                var h = new byte[512];
                Put(h, 0, e.Item1);
                Put(h, 100, "0000644");
                Put(h, 108, "0000000");
                Put(h, 116, "0000000");
                Put(h, 124, Convert.ToString(e.Item2.Length, 8).PadLeft(11, '0'));
                Put(h, 136, Convert.ToString(1577836800L, 8).PadLeft(11, '0')); // 2020-01-01 UTC
                h[156] = (byte)'0';
                Put(h, 257, "ustar");
                Put(h, 263, "00");
                for (int i = 148; i < 156; i++) h[i] = (byte)' ';
                int sum = 0;
                foreach (var b in h) sum += b;
                Put(h, 148, Convert.ToString(sum, 8).PadLeft(6, '0'));
                h[154] = 0;
                mem.Write(h, 0, 512);
                mem.Write(e.Item2, 0, e.Item2.Length);
                int pad = (512 - e.Item2.Length % 512) % 512;
                mem.Write(new byte[pad], 0, pad);
            }
            mem.Write(new byte[1024], 0, 1024);
            return mem.ToArray();
        }

        public static Tuple<string, byte[]> Entry(string name, string text)
        {
            return Tuple.Create(name, Encoding.ASCII.GetBytes(text));
        }

        static void Put(byte[] h, int offset, string s)
        {
            var b = Encoding.ASCII.GetBytes(s);
            Array.Copy(b, 0, h, offset, b.Length);
        }
    }
}
