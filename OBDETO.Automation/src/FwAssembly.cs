/*
 * Wraps a firmware pack for public use, translating the pack's own firmware type keys to
 * FirmwareType and back through ObdetoDB converters. Path and Version pass straight through.
 * GetVersions and GetSupportedTypes convert the pack's results, while GetVersion converts the
 * requested type before asking the pack. ToString and the RC5 ordering are built on these lookups.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using OBDETO.Data;
using MellaVan.Data.DAL;

namespace OBDETO.Automation
{
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class FwAssembly
    {
        readonly FirmwarePackBase _pack;

        internal FwAssembly(FirmwarePackBase pack)
        {
            _pack = pack;
        }

        public string Path
        {
            get { return _pack.Path; }
        }

        public Version Version
        {
            get { return _pack.Version; }
        }

        /// <summary>
        /// Получить версии прошивок
        /// </summary>
        public Dictionary<FirmwareType, string> GetVersions()
        {
            // Add throws if two pack keys convert to the same FirmwareType.
            var result = new Dictionary<FirmwareType, string>();
            foreach (var kvp in _pack.GetVersions())
            {
                result.Add(ObdetoDB.ToFirmwareType(kvp.Key), kvp.Value);
            }
            return result;
        }

        /// <summary>
        /// Получить версию заданной прошивки
        /// </summary>
        /// <param name="type">тип прошивки</param>
        /// <returns>версия</returns>
        public string GetVersion(FirmwareType type)
        {
            return _pack.GetVersion(ObdetoDB.ToSoftType(type));
        }

        public FirmwareType[] GetSupportedTypes()
        {
            return _pack.GetSupportedTypes().Select(o => ObdetoDB.ToFirmwareType(o)).ToArray();
        }

        public static IEnumerable<FwAssembly> OrderRC5Asc(IEnumerable<FwAssembly> items)
        {
            // Orders by pack version, then by the PSM and DRVM version strings. These are compared
            // as text, so "10" sorts before "9".
            return items.OrderBy(o => o.Version).ThenBy(o => o.GetVersion(FirmwareType.PSM)).ThenBy(o => o.GetVersion(FirmwareType.DRVM));
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            foreach (var kvp in GetVersions())
            {
                // For entries PSM → 1.2 and DRVM → 3.0 the result is "PSMv1.2;DRVMv3.0;", in the
                // dictionary's enumeration order.
                sb.AppendFormat("{0}v{1};", kvp.Key, kvp.Value);
            }
            return sb.ToString();
        }
    }
}
