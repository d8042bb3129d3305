using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace OBDETO.CM15.Structs
{
    /// <summary>
    /// Writes connection values of a controller into the DSP firmware image of a firmware pack
    /// before it is uploaded, so that the controller keeps them after the update instead of the
    /// firmware defaults.
    /// The DSP image is the pack entry whose name contains "_Dsp" and ends with ".bin" (not the
    /// dsp-updater). In it each value sits after its tag "Name=" in a field of FIELD_LEN bytes,
    /// zero-terminated ASCII.
    /// </summary>
    public static class DspFwPatcher
    {
        /// <summary>
        /// The patchable values; the number is the data point of each in data set 908.
        /// </summary>
        public enum eValType
        {
            GprsSecIP = 1,
            GprsPrimIP = 2,
            SatPrimIP = 5,
            SatSecIP = 6,
            SatDnsIP = 7,
        }

        public const int FIELD_LEN = 16;
        const int BLOCK = 512;

        /// <summary>
        /// The value the firmware starts with when nothing was set.
        /// </summary>
        public static string GetDefaultValue(eValType type)
        {
            return "0.0.0.0";
        }

        /// <summary>
        /// Patches the values into the pack file in place. Returns false when some value could not
        /// be written; those come back in notPatched with the reason (null when all were written).
        /// </summary>
        public static bool TryPatch(string packPath, Dictionary<eValType, string> values, out Dictionary<eValType, string> notPatched)
        {
            notPatched = null;
            var failed = new Dictionary<eValType, string>();
            byte[] pack = File.ReadAllBytes(packPath);

            int imageOffset, imageLength;
            if (!FindDspImage(pack, out imageOffset, out imageLength))
            {
                foreach (var type in values.Keys)
                    failed[type] = "No DSP firmware in the pack";
            }
            else
            {
                foreach (var pair in values)
                {
                    string reason = PatchValue(pack, imageOffset, imageLength, pair.Key, pair.Value);
                    if (reason != null)
                        failed[pair.Key] = reason;
                }
                if (failed.Count < values.Count)
                    File.WriteAllBytes(packPath, pack);
            }

            if (failed.Count == 0)
                return true;
            notPatched = failed;
            return false;
        }

        static string PatchValue(byte[] pack, int imageOffset, int imageLength, eValType type, string value)
        {
            IPAddress ip;
            string text = value == null ? null : value.Trim();
            if (text == null || !IPAddress.TryParse(text, out ip) || ip.AddressFamily != System.Net.Sockets.AddressFamily.InterNetwork)
                return string.Format("'{0}' is not an IPv4 address", value);

            byte[] tag = Encoding.ASCII.GetBytes(type + "=");
            int pos = IndexOf(pack, tag, imageOffset, imageLength);
            if (pos < 0)
                return "Not supported by this DSP firmware";
            int field = pos + tag.Length;
            if (field + FIELD_LEN > imageOffset + imageLength)
                return "Value field runs past the DSP image";

            byte[] bytes = Encoding.ASCII.GetBytes(text);
            for (int i = 0; i < FIELD_LEN; i++)
                pack[field + i] = i < bytes.Length ? bytes[i] : (byte)0;
            return null;
        }

        /// <summary>
        /// Walks the tar headers (512-byte blocks, size in octal at offset 124).
        /// </summary>
        static bool FindDspImage(byte[] pack, out int offset, out int length)
        {
            offset = length = 0;
            int pos = 0;
            while (pos + BLOCK <= pack.Length && pack[pos] != 0)
            {
                string name = Encoding.ASCII.GetString(pack, pos, 100).TrimEnd('\0');
                string sizeText = Encoding.ASCII.GetString(pack, pos + 124, 12).Trim('\0', ' ');
                int size = sizeText.Length == 0 ? 0 : Convert.ToInt32(sizeText, 8);
                int data = pos + BLOCK;
                if (name.EndsWith(".bin") && name.Contains("_Dsp") && !name.EndsWith("updater.bin", StringComparison.OrdinalIgnoreCase))
                {
                    offset = data;
                    length = Math.Min(size, pack.Length - data);
                    return true;
                }
                pos = data + (size + BLOCK - 1) / BLOCK * BLOCK;
            }
            return false;
        }

        static int IndexOf(byte[] data, byte[] what, int start, int count)
        {
            int end = start + count - what.Length;
            for (int i = start; i <= end; i++)
            {
                int j = 0;
                while (j < what.Length && data[i + j] == what[j])
                    j++;
                if (j == what.Length)
                    return i;
            }
            return -1;
        }
    }
}
