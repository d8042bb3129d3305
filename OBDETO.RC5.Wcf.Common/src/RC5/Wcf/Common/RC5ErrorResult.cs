/*
 * Represents an error as an XML element named "Error", built on RC5ResponceHeader, which supplies
 * DeviceId. The code and two reason values are stored as int attributes, and read-only getters
 * cast them to enums. Reason and ToString both choose the detail by code: SockCmdFailed uses the
 * socket command result, ConnectionFailed uses the connection failure reason, and any other code
 * has no detail. The failedReasonTypes constructor always sets the code to ConnectionFailed.
 */
using System;
using System.Xml.Serialization;
using CYDENOR.Common;
using OBDETO.RC5.Settings;
using OBDETO.RC5.Enums;
using OBDETO.RC5.Enums.CNotifySrv;
using OBDETO.Data;

namespace OBDETO.RC5.Wcf.Common
{
    [Serializable]
    [XmlRoot("Error")]
    public class RC5ErrorResult : RC5ResponceHeader, ISelfSerializable
    {
        public const string ROOT_TAG = "Error";

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to rebuild the object from XML.
        /// </summary>
        public RC5ErrorResult()
        { }

        public RC5ErrorResult(eRC5ErrorCodes code)
        {
            this.iCode = (int)code;
        }

        public RC5ErrorResult(OBDETO.RC5.Enums.CNotifySrv.failedReasonTypes connFailedReason)
            : this(eRC5ErrorCodes.ConnectionFailed)
        {
            this.iConnFailedReason = (int)connFailedReason;
        }

        /// <summary>
        /// The ints are what gets serialized; the enum-typed getters are read-only, so
        /// XmlSerializer skips them.
        /// </summary>
        [XmlAttribute("Code")]
        public int iCode { get; set; }
        /// <summary>
        /// Never returns null despite the nullable type, because iCode is always cast. For example,
        /// iCode 0 yields an unnamed code and ToString gives "Error: 0".
        /// </summary>
        public eRC5ErrorCodes? Code { get { return (eRC5ErrorCodes)this.iCode; } }

        [XmlAttribute("SockCmdRes")]
        public int iSockCmdRes { get; set; }
        public sockCmdRsltTypes SockCmdRes { get { return (sockCmdRsltTypes)this.iSockCmdRes; } }

        [XmlAttribute("ConnFailedReason")]
        public int iConnFailedReason { get; set; }
        public failedReasonTypes ConnFailedReason { get { return (failedReasonTypes)this.iConnFailedReason; } }

        public Enum Reason
        {
            get
            {
                // Returns the detail enum boxed as Enum, or null for every code other than
                // SockCmdFailed and ConnectionFailed.
                if (this.Code == eRC5ErrorCodes.SockCmdFailed)
                { return this.SockCmdRes; }
                else if (this.Code == eRC5ErrorCodes.ConnectionFailed)
                { return this.ConnFailedReason; }
                else
                { return null; }
            }
        }

        public override string ToString()
        {
            string r = "";
            if (this.Code == eRC5ErrorCodes.SockCmdFailed)
            {
                r = Helper.Fill("SockCmdError: {0}", this.SockCmdRes);
            }
            else if (this.Code == eRC5ErrorCodes.ConnectionFailed)
            {
                r = Helper.Fill("ConnectionFailed: {0}", this.ConnFailedReason);
            }
            else
            {
                r = Helper.Fill("Error: {0}", this.Code);
            }

            // Adds the device prefix only when DeviceId is above zero. For example, DeviceId 12
            // with a ConnectionFailed code gives "DeviceId: 12, ConnectionFailed: <reason>".
            string ret = this.DeviceId > 0 ? Helper.Fill("DeviceId: {0}, {1}", this.DeviceId, r) : r;

            return ret;
        }

        public string ToXml()
        {
            string ret = Helper.SerializeToString(this, true, false, true);
            return ret;
        }
    }
}
