/*
 * Describes a CM15 firmware update that gives the device the path of a firmware pack instead of
 * its bytes. GetParams adds the pack path, the chosen firmware entries and the connection settings
 * to the base task parameters as text. Send turns the chosen entries into device firmware types
 * and passes the path, types and settings dictionary to the connector. GetFwType throws on any
 * kind it does not map, so Send filters out the pack entry before mapping.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYDENOR.Common;
using OBDETO.CM15.Adapter.Conn;
using MellaVan.Data.DAL;
using OBDETO.CM15.Structs;
using OBDETO.Data;
using OBDETO.CM15.Adapter;
using OBDETO.AllDevices.Base;

namespace OBDETO.AllDevices.CM15.Task
{
    /// <summary>
    /// Задача выгрузки к рекловеру пакета ПО с указанием путей 
    /// к файлам, вместо байтных данных.
    /// </summary>
    public sealed class CM15UpdateFirmwareTask : CM15Task
    {
        /// <summary>
        /// Names under which GetParams stores the connection settings and the pack path as task
        /// parameters.
        /// </summary>
        private const string PARAM_ConnSettings = "ConnSettings";
        private const string PARAM_FirmwarePackPath = "FirmwarePackPath";

        public const string PARAM_ToUpload = "ToUpload";

        public CM15UpdateFirmwareTask(string recloser_vId, string deviceId, eCMConnectionTypes connType, 
            string firmwarePackPath, FwVerPair[] fwToUpload, Dictionary<DspFwPatcher.eValType, string> connStngs) 
            :base(eCMTaskTypes.UpgradeFirmware, recloser_vId, deviceId, connType, "UpgradeFirmware", null)
        {
            // The pack path is kept both as Path and as Param1.
            this.Path = firmwarePackPath;
            this.ToUpload = fwToUpload;
            this.Param1 = firmwarePackPath;
            this.ConnStngs = connStngs;
        }

        public string Path { get; private set; }
        public FwVerPair[] ToUpload { get; private set; }
        public Dictionary<DspFwPatcher.eValType, string> ConnStngs { get; private set; }

        public override List<CMTaskParam> GetParams()
        {
            // The base parameters come first. The pack path is then appended on every call,
            // whether or not the other two parameters are added.
            List<CMTaskParam> p = base.GetParams();
            p.Add(new CMTaskParam(PARAM_FirmwarePackPath, Path));
            // The upload list is serialized into a task parameter only when it is non-empty.
            if (!Helper.IsEmpty(ToUpload))
            {
                string fwToUpload = Helper.SerializeToString(ToUpload, true, false, true);
                var fwPair2 = new CMTaskParam(PARAM_ToUpload, fwToUpload);
                p.Add(fwPair2);
            }
            // The settings are flattened into a single string, with each pair written as key=value
            // and pairs joined by "; ". For example, two entries give "K1=V1; K2=V2", in the
            // dictionary's enumeration order. A null or empty dictionary adds no parameter.
            if (ConnStngs != null && ConnStngs.Count > 0)
            {
                var ConnStngsSer = new CMTaskParam(PARAM_ConnSettings, 
                                Helper.Join(ConnStngs.Select(pair => Helper.Fill("{0}={1}", pair.Key, pair.Value)), "; "));
                p.Add(ConnStngsSer);
            }
            return p;
        }

        /// <summary>
        /// Only the listed firmware kinds map to device types. Any other kind throws.
        /// </summary>
        private static eCM15FwType GetFwType(eSoftTypes type)
        {
            // The CM15_FirmwarePackage kind has no case and would reach the default branch and
            // throw. This is why Send removes package entries before calling here.
            switch (type)
            {
                case eSoftTypes.RecBase_MNGFirmware:    return eCM15FwType.RecbaseMngFw;
                case eSoftTypes.RecBase_RPCFirmware:    return eCM15FwType.RecbaseRpcFw;
                case eSoftTypes.RecBase_FPGAFirmware:   return eCM15FwType.RecbaseFpgaFw;
                case eSoftTypes.CM15_LocalUIFirmware:   return eCM15FwType.LocalUiFw;
                case eSoftTypes.CM15_BootCodeFirmware:  return eCM15FwType.CmBootCode;
                case eSoftTypes.CM15_MainCodeFirmware:  return eCM15FwType.CmMainCode;
                case eSoftTypes.CM15_DSPFirmware:       return eCM15FwType.CmDspFw;
                case eSoftTypes.CM15_FirstDSPFirmware:  return eCM15FwType.CmFirstDspFw;
                case eSoftTypes.Protection:             return eCM15FwType.SBM;
                case eSoftTypes.DRVM:                   return eCM15FwType.DRVM;
                case eSoftTypes.IOM:                    return eCM15FwType.IOM;
                case eSoftTypes.CPM:                    return eCM15FwType.CPM;
                case eSoftTypes.Menu:                   return eCM15FwType.Menu;
                case eSoftTypes.Comms:                  return eCM15FwType.Comms;
                default: throw new System.Exception(Helper.Fill("Unknown fwType for {0}", type));
            }
        }

        public override CM15Request Send(BackgroundWorker worker, CM15Connector connector)
        {
            eCM15FwType[] upLoadTypes = null;
            if (!Helper.IsEmpty(ToUpload))
            {
                // The package entry is the container itself, so it is left out. An empty or
                // missing list sends null types.
                upLoadTypes = ToUpload.Where(o => o.Type != eSoftTypes.CM15_FirmwarePackage).Select(o => GetFwType(o.Type)).ToArray();
            }
            // DeviceId comes from the base task. The connector gets the settings dictionary
            // itself, not the joined text built in GetParams.
            return connector.SendUploadFwTask(DeviceId, Path, upLoadTypes, ConnStngs);
        }
    }
}
