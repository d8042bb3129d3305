using System;
using System.Security.Cryptography;
using System.Text;

namespace OBDETO.RC5
{
    /// <summary>
    /// Root password of an RC5 controller's Linux, derived from the device id (serial number), so
    /// that each unit has its own password and no list of passwords is kept.
    /// The maker's own derivation is not part of this code base; this one is the project's rule,
    /// and the RC5 stand-in (the SSH side of a test unit) must derive its password the same way:
    /// the first 12 lowercase hex digits of SHA-256 over the text "RC5-" + the decimal device id.
    /// </summary>
    public static class PswdGen
    {
        private const string PREFIX = "RC5-";
        private const int LENGTH = 12;

        public static string Generate(uint deviceId)
        {
            using (var sha = SHA256.Create())
            {
                var hash = sha.ComputeHash(Encoding.ASCII.GetBytes(PREFIX + deviceId.ToString()));
                var hex = BitConverter.ToString(hash).Replace("-", "").ToLowerInvariant();
                return hex.Substring(0, LENGTH);
            }
        }
    }
}
