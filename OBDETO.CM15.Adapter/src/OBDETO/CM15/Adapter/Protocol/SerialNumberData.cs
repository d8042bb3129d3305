/*
 * Reads an ASCII serial number from a stream's bytes, stopping at the first zero byte and at 16
 * characters.
 */
using System;
using System.Linq;
using System.Text;

namespace OBDETO.CM15.Adapter.Protocol {
    class SerialNumberData {
        public readonly string SerialNumber = String.Empty;

        public SerialNumberData(BytesStream stream) {
            // IndexOf gives -1 when no zero byte exists, which is clamped to 0, so the serial is
            // empty; bytes 'A','B',0 give length 2.
            int serialLen = Math.Min(Math.Max(0,Array.IndexOf<byte>(stream.Bytes, 0)),16);
            SerialNumber = Encoding.ASCII.GetString(stream.Bytes, 0, serialLen);
        }

        public bool IsEmpty { get { return String.IsNullOrEmpty(SerialNumber); } }

    }
}
