/*
 * Holds notifications read from an XML NotifyArray element, and offers a lookup for the
 * connection-failed notice and a multi-line text dump.
 */
using System;
using System.Linq;
using System.Text;

using System.Xml.Serialization;

using CYDENOR.Common;
using OBDETO.RC5.Enums;
using CNotifySrv = OBDETO.RC5.Enums.CNotifySrv;

namespace OBDETO.RC5
{
    [Serializable]
    [XmlRoot("NotifyArray")]
    public class RC5SrvNotifyArray : RC5ResponseBase
    {
        public const string ROOT_TAG = "NotifyArray";

        [XmlArray("Items")]
        [XmlArrayItem("Notify")]
        public RC5SrvNotify[] Items { get; set; }

        public RC5SrvNotify GetConnectionFailed()
        {
            // Items is null-checked here, like ToString, so a null array yields null.
            if (Items == null)
            {
                return null;
            }
            // Takes the first match in array order; later duplicates are ignored, and null comes
            // back when no item matches.
            var connFailed = Items.Where(o => o.Type == CNotifySrv.notifyStateChangeTypes.notifyConnectionFailed).FirstOrDefault();
            return connFailed;
        }

        public override string ToString()
        {
            if (Items == null)
            {
                // With no items, the base class text is returned rather than an empty string.
                return base.ToString();
            }

            StringBuilder sb = new StringBuilder();
            // Each item writes three lines: its time and type, its text, then its parameter info.
            foreach (var item in this.Items)
            {
                sb.AppendLine(Helper.Fill("{0} {1}", item.Time, item.Type));
                sb.AppendLine(item.Text);
                sb.AppendLine(item.GetParamInfo());
            }
            string res = sb.ToString();
            return res;
        }
    }
}
