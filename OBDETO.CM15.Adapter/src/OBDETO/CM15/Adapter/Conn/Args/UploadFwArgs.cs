/*
 * Holds what a firmware upload request needs and sends it as eCmd.UploadSoft on a given
 * connection. It carries the firmware assembly path, the recloser type, the firmware types to
 * upload and connection settings keyed by DspFwPatcher.eValType.
 */
using System;
using System.Collections.Generic;
using OBDETO.CM15.Structs;

namespace OBDETO.CM15.Adapter.Conn.Args {
    class UploadFwArgs : RequestArgs {
        public readonly string FwAssemblyPath;
        public readonly Structs.eCM15RecloserType RecloserType;

        public readonly Structs.eCM15FwType[] FirmwaresToUpload;
        public readonly Dictionary<Structs.DspFwPatcher.eValType, string> ConnStngs;

        public UploadFwArgs(
              string fwAssemblyPath
            , uint connectionId
            , Structs.eCM15RecloserType recloserType
            , Structs.eCM15FwType[] fwToUpload
            , Dictionary<Structs.DspFwPatcher.eValType, string> connStngs) : base(eCmd.UploadSoft, connectionId) {

            FwAssemblyPath = fwAssemblyPath;
            RecloserType = recloserType;
            FirmwaresToUpload = fwToUpload;
            ConnStngs = connStngs;
        }

        /// <summary>
        /// Only the connection id and path appear in the text; the recloser type, firmware list and
        /// settings are left out.
        /// </summary>
        public override string ToString() {
            return String.Format("Upload firmware, connId={0}, path=[{1}]"
                , ConnectionId, FwAssemblyPath);
        }
    }
}
