using System;

namespace OBDETO.CM15.Adapter.Protocol
{
    /// <summary>
    /// Password of a protocol version 1 login: up to 8 decimal digits packed as BCD into a dword,
    /// one digit per nibble, the last digit in the lowest nibble; unused nibbles are 0xF, so no
    /// password is 0xFFFFFFFF (the v1 login without password). Sent little-endian.
    /// </summary>
    internal static class BCDPassword
    {
        public const int MAX_DIGITS = 8;

        public static byte[] ToBytes(string password)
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
            return BitConverter.GetBytes(dword);
        }
    }
}
