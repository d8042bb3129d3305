using System;
using System.Text;

namespace OBDETO.CM15.Structs
{
    /// <summary>
    /// Numeric password packed as BCD into a dword (eVT.BCDPassword fields of the settings, and the
    /// password of a protocol version 1 login): up to 8 decimal digits, one per nibble, the last
    /// digit in the lowest nibble; unused nibbles are 0xF, so no password is 0xFFFFFFFF (the v1
    /// login without password) and "1234" is 0xFFFF1234. Sent little-endian.
    /// </summary>
    public static class BCDPassword
    {
        public const int MAX_DIGITS = 8;

        public static string FromDword(uint dword)
        {
            var sb = new StringBuilder();
            for (int i = MAX_DIGITS - 1; i >= 0; i--)
            {
                int digit = (int)((dword >> (i * 4)) & 0x0F);
                if (digit == 0x0F && sb.Length == 0)
                    continue;
                if (digit > 9)
                    throw new ArgumentException(string.Format("0x{0:X8} is not a BCD password", dword));
                sb.Append((char)('0' + digit));
            }
            return sb.ToString();
        }

        public static uint ToDword(string password)
        {
            password = password ?? string.Empty;
            if (password.Length > MAX_DIGITS)
                throw new ArgumentException(string.Format("Password is longer than {0} digits", MAX_DIGITS));

            uint dword = 0xFFFFFFFF;
            foreach (char c in password)
            {
                if (c < '0' || c > '9')
                    throw new ArgumentException("Password must hold digits only");
                dword = (dword << 4) | (uint)(c - '0');
            }
            return dword;
        }

        public static byte[] ToBytes(string password)
        {
            return BitConverter.GetBytes(ToDword(password));
        }
    }
}
