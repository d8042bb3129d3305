using System;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using CYDENOR.Common;
using OBDETO.RC5.Enums;
using CNotifySrv = OBDETO.RC5.Enums.CNotifySrv;

namespace OBDETO.RC5
{
    /// <summary>
    /// One notification of the RC5 comms service (&lt;Notify&gt;): its time, state change type,
    /// text, and parameters; each parameter is a value whose DP is the CNotifySrv.paramTypes code.
    /// </summary>
    [Serializable]
    [XmlRoot(RC5SrvNotify.ROOT_TAG)]
    public class RC5SrvNotify : OBDETO.Data.ISelfSerializable
    {
        public const string ROOT_TAG = "Notify";

        /// <summary>
        /// The notification as XML, as a connection log record keeps it (SerializedDetails), read back
        /// with Helper.DeserializeFromString (RC5ConnLogHelper, 008 RC5FwUploadProgress).
        /// </summary>
        public string ToXml()
        {
            return Helper.SerializeToString(this, true, false, true);
        }

        [XmlAttribute("Time")]
        public DateTime Time { get; set; }

        [XmlAttribute("Type")]
        public int iType { get; set; }

        [XmlIgnore]
        public CNotifySrv.notifyStateChangeTypes Type
        {
            get { return (CNotifySrv.notifyStateChangeTypes)iType; }
            set { iType = (int)value; }
        }

        [XmlElement("Text")]
        public string Text { get; set; }

        [XmlArray("Params"), XmlArrayItem("i")]
        public RC5Val[] Values { get; set; }

        public bool ShouldSerializeValues()
        {
            return Values != null && Values.Length > 0;
        }

        /// <summary>
        /// The parameter of the given type, or null when the notification does not carry it.
        /// </summary>
        public RC5Val GetParam(CNotifySrv.paramTypes type)
        {
            if (Values == null)
                return null;
            return Values.FirstOrDefault(o => o.DP == (int)type);
        }

        /// <summary>
        /// One "name=value" line per parameter; empty when there are none.
        /// </summary>
        public string GetParamInfo()
        {
            if (Values == null)
                return "";

            var sb = new StringBuilder();
            foreach (var p in Values)
                sb.AppendLine(Helper.Fill("{0}={1}", (CNotifySrv.paramTypes)p.DP, p.Val));
            return sb.ToString();
        }

        public override string ToString()
        {
            return Helper.Fill("{0} {1} {2}", Time, Type, Text);
        }
    }
}
