using System;
using CYDENOR.Common;
using OBDETO.CM15;
using OBDETO.CM15.Settings;

namespace OBDETO.CM15.Settings.TCI
{
    /// <summary>
    /// Exception thrown when given pointset is not supported.
    /// </summary>
    public class CM15UnknownPointsetException : Exception
    {
        /// <summary>Initializes a new instance of the <see cref="CM15UnknownPointsetException"/> class.</summary>
        /// <param name="protocol">CM15 SCADA protocol.</param>
        /// <param name="pointset">The scada pointset.</param>
        public CM15UnknownPointsetException(eCM15ScadaProtocol protocol, eCM15ScadaPointSet pointset)
          : base(Helper.Fill("Unknown pointset='{0}' for protocol='{1}'", CM15PointSetCfg.GetPointsetName(protocol, pointset), protocol))
        {
            // The message is composed in the base constructor call before these assignments, so
            // GetPointsetName runs first; any failure there surfaces instead of this exception.
            this.Protocol = protocol;
            // Stored as the raw enum so handlers can react to the protocol and pointset without
            // parsing the message text.
            this.Pointset = pointset;
        }

        /// <summary>
        /// Gets the CM15 SCADA protocol.
        /// </summary>
        public eCM15ScadaProtocol Protocol { get; private set; }

        /// <summary>
        /// Gets the CM15 SCADA pointset.
        /// </summary>
        public eCM15ScadaPointSet Pointset { get; private set; }
    }
}
