using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace CYDENOR.Common
{
    public static partial class Helper
    {
        /// <summary>Marshals the start of <paramref name="bytes"/> into a (Pack=1) struct or formatted class.</summary>
        public static T ByteArrayToStructure<T>(this byte[] bytes)
        {
            return (T)ByteArrayToStructure(bytes, typeof(T));
        }

        public static object ByteArrayToStructure(byte[] bytes, Type type)
        {
            int size = Marshal.SizeOf(type);
            if (bytes.Length < size)
                throw new ArgumentException(string.Format("{0} bytes given, {1} needs {2}", bytes.Length, type.Name, size));
            GCHandle h = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            try
            {
                return Marshal.PtrToStructure(h.AddrOfPinnedObject(), type);
            }
            finally
            {
                h.Free();
            }
        }

        /// <summary>The marshalled bytes of a struct.</summary>
        public static byte[] StructToByteArray(object obj)
        {
            int size = Marshal.SizeOf(obj);
            var arr = new byte[size];
            IntPtr ptr = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.StructureToPtr(obj, ptr, false);
                Marshal.Copy(ptr, arr, 0, size);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
            return arr;
        }

        /// <summary>Lower-case hex MD5 of the bytes.</summary>
        public static string CalcMD5Hash(byte[] data)
        {
            using (var md5 = MD5.Create())
                return ByteArrayToCompactHex(md5.ComputeHash(data));
        }

        public static string CalcFileMD5Hash(string path)
        {
            using (var md5 = MD5.Create())
            using (var fs = File.OpenRead(path))
                return ByteArrayToCompactHex(md5.ComputeHash(fs));
        }

        /// <summary>MD5 of the UTF-8 text (of <paramref name="salt"/> + <paramref name="text"/> when a salt is given).</summary>
        public static string MD5Hash(this string text, string salt = null)
        {
            return CalcMD5Hash(Encoding.UTF8.GetBytes((salt ?? string.Empty) + (text ?? string.Empty)));
        }

        /// <summary>Hex text without separators, lower case ("0aff").</summary>
        public static string ByteArrayToCompactHex(this byte[] data)
        {
            var sb = new StringBuilder(data.Length * 2);
            foreach (byte b in data) sb.Append(b.ToString("x2"));
            return sb.ToString();
        }

        /// <summary>Hex text, upper case, without separators ("0AFF"); <see cref="ToByteArray"/> reads it back.</summary>
        public static string ByteArrayToHex(this byte[] data)
        {
            var sb = new StringBuilder(data.Length * 2);
            foreach (byte b in data) sb.Append(b.ToString("X2"));
            return sb.ToString();
        }

        /// <summary>Bytes of a hex text ("0AFF", also with spaces or dashes between bytes).</summary>
        public static byte[] ToByteArray(this string hex)
        {
            if (hex == null) return null;
            string s = new string(hex.Where(Uri.IsHexDigit).ToArray());
            var res = new byte[s.Length / 2];
            for (int i = 0; i < res.Length; i++)
                res[i] = Convert.ToByte(s.Substring(i * 2, 2), 16);
            return res;
        }

        /// <summary>Bytes of a compact hex text as <see cref="ByteArrayToCompactHex"/> writes it ("0aff").</summary>
        public static byte[] CompactHexToByteArray(this string hex)
        {
            return ToByteArray(hex);
        }

        /// <summary>ASCII text up to the first zero byte; non-printable characters become <paramref name="invalidChar"/>.</summary>
        public static string ToZeroTerminatedAsciiString(this byte[] bytes, char invalidChar = ' ')
        {
            if (bytes == null) return null;
            var sb = new StringBuilder(bytes.Length);
            foreach (byte b in bytes)
            {
                if (b == 0) break;
                sb.Append(b >= 0x20 && b < 0x7F ? (char)b : invalidChar);
            }
            return sb.ToString();
        }

        /// <summary>Text up to the first zero byte, in the controllers' 8-bit code page (Windows-1251, so
        /// Cyrillic names survive); control characters become <paramref name="invalidChar"/>.</summary>
        public static string ToZeroTerminatedString(this byte[] bytes, char invalidChar = ' ')
        {
            if (bytes == null) return null;
            int len = Array.IndexOf(bytes, (byte)0);
            if (len < 0) len = bytes.Length;
            string s = DeviceEncoding.GetString(bytes, 0, len);
            var sb = new StringBuilder(s.Length);
            foreach (char c in s)
                sb.Append(char.IsControl(c) ? invalidChar : c);
            return sb.ToString();
        }

        private static Encoding _deviceEncoding;

        private static Encoding DeviceEncoding
        {
            get
            {
                if (_deviceEncoding == null)
                {
                    try { _deviceEncoding = Encoding.GetEncoding(1251); }
                    catch (Exception) { _deviceEncoding = Encoding.GetEncoding("ISO-8859-1"); }
                }
                return _deviceEncoding;
            }
        }
    }
}
