using System;
using System.Text;

namespace OBDETO.CM15
{
  /// <summary>
  /// Numeric password packed as BCD into a dword: one decimal digit per nibble, first digit in the
  /// highest used nibble, so "1234" is 0x00001234. Up to 8 digits; unused nibbles stay 0.
  /// </summary>
  internal static class BCDPassword
  {
    public const int MAX_DIGITS = 8;

    public static string FromDword(uint dword)
    {
      var sb = new StringBuilder();
      bool started = false;
      for (int i = MAX_DIGITS - 1; i >= 0; i--)
      {
        int digit = (int)((dword >> (i * 4)) & 0x0F);
        if (digit > 9)
          throw new ArgumentException(string.Format("0x{0:X8} is not a BCD password", dword));
        if (digit != 0 || started || i == 0)
        {
          started = true;
          sb.Append((char)('0' + digit));
        }
      }
      return sb.ToString();
    }

    public static uint ToDword(string password)
    {
      uint res = 0;
      if (string.IsNullOrEmpty(password))
        return res;
      if (password.Length > MAX_DIGITS)
        throw new ArgumentException(string.Format("Password '{0}' is longer than {1} digits", password, MAX_DIGITS));
      foreach (char c in password)
      {
        if (c < '0' || c > '9')
          throw new ArgumentException(string.Format("Password '{0}' must hold digits only", password));
        res = (res << 4) | (uint)(c - '0');
      }
      return res;
    }
  }
}
