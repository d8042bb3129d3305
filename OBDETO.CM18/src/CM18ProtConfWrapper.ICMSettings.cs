using System;
using System.Collections.Generic;
using System.Linq;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.CM18.Settings;
using MellaVan.Data;
using MellaVan.Data.Dto;
using OBDETO.Data.TCC;
using OBDETO.Data.UDDG;

namespace OBDETO.CM18
{
    public sealed partial class CM18ProtConfWrapper
    {
        /// <summary>
        /// Writes the protection configuration as a prepared file from a throwaway copy (kind
        /// Prepared, object version zeroed) when a selected path lies under ProtConf. Returns the
        /// well-known objects written; throws when no paths are selected.
        /// </summary>
        public List<eWellknownObjects> SavePreparedFiles(RecloserNode recloser, string[] selectedPaths, IEnumerable<StructTreeNode> nodes, Metabase meta)
        {
            if (Helper.IsEmpty(selectedPaths))
            {
                throw new Exception("Settings to prepare was not specified");
            }

            CM18ProtConfWrapper cln = this.Clone(eCMSettingsKinds.Prepared);
            if (cln.ProtConf != null)
            {
                cln.ProtConf.ObjVersion = 0;
            }
            cln.FilterValuesAndChanges(nodes);
            cln.FilterChanges(selectedPaths);
            cln.MergeChanges(recloser.FirmwareVersion);

            List<eWellknownObjects> result = new List<eWellknownObjects>();

            string prefix = selectedPaths.First().Split('.').First() + ".ProtConf";
            if (selectedPaths.Any(o => o.StartsWith(prefix)))
            {
                foreach (eWellknownObjects wko in SupportedWkos)
                {
                    string path = recloser.GetSettingPath(wko, eCMSettingsKinds.Prepared, true);
                    cln.Save(wko, path, recloser.FirmwareVersion, null);
                    result.Add(wko);
                }
            }

            return result;
        }

        /// <summary>
        /// The protection configuration is not read back from the device, so there is nothing to
        /// merge with.
        /// </summary>
        public void MergeWithLastRead(IWellknownObjectStorage storage, eWellknownObjects wko, ICMSettings lastReadStngs, StructTree cmProfile, int rcType)
        {
            throw new NotSupportedException();
        }

        public TCCLibrary[] GetTCCLibs()
        {
            return new TCCLibrary[0];
        }

        public TCCLibrary GetTCCLib(string uniqueKey)
        {
            return null;
        }

        public string GetTCCLibName(string uniqueKey)
        {
            return null;
        }

        public string[] GetReferencedTCCLibKeys(int rcType)
        {
            return null;
        }

        public UDDGData GetUDDG()
        {
            return null;
        }

        public Dictionary<int, string> GetUDNames(IWellknownObjectStorage storage)
        {
            return CM18Settings.LoadAndGetUDNames(storage);
        }

        /// <summary>
        /// CM18 has no recloser type selection (SetRCType ignores it).
        /// </summary>
        public int GetRCType()
        {
            return 0;
        }

        public void MergeChanges(int rcType, string fwVerStr)
        {
            this.MergeChanges(fwVerStr);
        }

        /// <summary>
        /// Rebuilds the values from the given configuration, keeping the firmware version.
        /// </summary>
        public void SetFuncConf(CMFuncConf funcConf)
        {
            this.ProtConf = new CM18ProtConfSettings(funcConf, this.ProtConf == null ? null : this.ProtConf.FwVerStr);
            this.ValCache.Clear();
        }

        ICMSettings ICMSettings.CloneForMergeChanges()
        {
            return this.Clone(eCMSettingsKinds.Current);
        }
    }
}
