/*
 * Captures a SocketException's error code, message and SocketError value in a serializable error
 * object, which ToXml turns into a string through Helper.SerializeToString.
 */
using System;
using System.Net.Sockets;
using System.Xml.Serialization;
using CYDENOR.Common;

namespace OBDETO.Data
{
    [Serializable]
    public class ConnErrSocketError : ConnErrBase, ISelfSerializable
    {
        public ConnErrSocketError()
        {
        }

        /// <summary>
        /// err must be non-null; only these three values are kept, not the exception itself.
        /// </summary>
        public ConnErrSocketError(SocketException err)
        {
            this.ErrorCode = err.ErrorCode;
            this.Message = err.Message;
            this.SocketErrorCode = err.SocketErrorCode;
        }

        public int ErrorCode { get;  set; }
        public string Message { get;  set; }
        public SocketError SocketErrorCode { get; set; }

        public string ToXml()
        {
            string result = Helper.SerializeToString(this, true, false, true);
            return result;
        }
    }
}
