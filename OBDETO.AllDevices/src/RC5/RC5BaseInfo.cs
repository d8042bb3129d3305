/*
 * Holds identity data reported by an RC5 device (serial number, recloser type, firmware version
 * string and password mode), with an Error slot for a failed read.
 */
namespace OBDETO.AllDevices.RC5
{
    using System;
    using ObdeTo = global::OBDETO.Data;
    using TELRC5_Enums = global::OBDETO.RC5.Enums;

    public class RC5BaseInfo
    {
        public uint DevSerialNo { get; set; }

        public TELRC5_Enums.eRC5RecloserType RCType { get; set; }

        public string? MPMVersionString { get; set; }

        public uint PasswordMode { get; set; }

        public Exception? Error { get; set; }

        #region System.Object overridden methods

        public override string ToString()
        {
            // Each field goes on its own CRLF-ended line after a leading CRLF; Error is left out.
            var str = CYDENOR.Common.Helper.Fill(
                        "\r\nDeviceID:{0}\r\nRCType:{1}\r\nFirmware:{2}\r\nPassMode:{3}\r\n",
                        this.DevSerialNo,
                        this.RCType,
                        MPMVersionString,
                        this.PasswordMode
                        );

            return str;
        }
        #endregion
    }
}
