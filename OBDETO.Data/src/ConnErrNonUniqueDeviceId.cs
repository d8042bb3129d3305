/*
 * Records a connection error for a device id that an existing recloser already holds. It copies
 * that recloser's DeviceId, vId and readable path, so the error can be reported or written to XML
 * through Helper without keeping the node.
 */
using System;
using System.Xml.Serialization;

using MellaVan.Data.DAL;
using MellaVan.Data.Dto;
using CYDENOR.Common;
using MellaVan.Data;
using OBDETO.Data.Nodes;

namespace OBDETO.Data
{
    [Serializable]
    public class ConnErrNonUniqueDeviceId : ConnErrBase, ISelfSerializable
    {
        public ConnErrNonUniqueDeviceId()
            : base()
        {
        }

        public ConnErrNonUniqueDeviceId(RecloserNode existingRecloser)
            : this()
        {
            DeviceId = existingRecloser.DeviceId;
            Recloser_vId = existingRecloser.vId;
            RecloserPath = existingRecloser.GetReadablePath();
        }

        public string DeviceId { get; set; }
        public string Recloser_vId { get; set; }
        public string RecloserPath { get; set; }

        public string ToXml()
        {
            return Helper.SerializeToString(this, true, false);
        }
    }
}
