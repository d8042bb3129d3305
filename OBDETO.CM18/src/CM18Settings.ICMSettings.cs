namespace OBDETO.CM18
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CYDENOR.Common;
    using MellaVan.Data;
    using MellaVan.Data.Dto;
    using OBDETO.Data;
    using OBDETO.Data.Nodes;
    using OBDETO.Data.TCC;

    public partial class CM18Settings
    {
        /// <summary>
        /// Writes the selected objects as prepared files from a throwaway copy (kind Prepared,
        /// object versions zeroed), so these settings and their pending changes stay untouched.
        /// Returns the well-known objects written; throws when no paths are selected.
        /// </summary>
        public List<eWellknownObjects> SavePreparedFiles(RecloserNode recloser, string[] selectedPaths, IEnumerable<StructTreeNode> nodes, Metabase meta)
        {
            if (Helper.IsEmpty(selectedPaths))
            {
                throw new Exception("Settings to prepare was not specified");
            }

            var stngCloned = this.Clone(clearObjVer: true, kind: eCMSettingsKinds.Prepared);
            stngCloned.FilterValuesAndChanges(nodes);
            stngCloned.FilterChanges(selectedPaths);
            stngCloned.MergeChanges(recloser.RCType, recloser.FirmwareVersion);

            var result = new List<eWellknownObjects>();

            // An object is written when any selected path lies under it, e.g. "Root.Comms".
            var structPrefix = selectedPaths.First().Split('.').First();
            foreach (var wko in CM18Settings.SupportedWkos)
            {
                var prefix = structPrefix + '.' + CM18Settings.GetWkoPathPart(wko);
                if (selectedPaths.Any(o => o.StartsWith(prefix)))
                {
                    var path = recloser.GetSettingPath(wko, eCMSettingsKinds.Prepared, true);
                    stngCloned.Save(wko, path, recloser.FirmwareVersion, null);
                    result.Add(wko);
                }
            }

            return result;
        }

        public TCCLibrary GetTCCLib(string uniqueKey)
        {
            return this.GetTCCLibs().FirstOrDefault(o => o.UniqueKey == uniqueKey);
        }

        public string GetTCCLibName(string uniqueKey)
        {
            var lib = this.GetTCCLib(uniqueKey);
            return lib == null ? null : lib.Name;
        }

        /// <summary>
        /// CM18 settings hold no recloser type (SetRCType ignores it).
        /// </summary>
        public int GetRCType()
        {
            return 0;
        }
    }
}
