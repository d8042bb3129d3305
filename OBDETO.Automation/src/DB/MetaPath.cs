using System;
using System.Collections.Generic;
using System.Linq;
using OBDETO.AllDevices;
using OBDETO.AllDevices.Base;
using OBDETO.Data;
using MellaVan.Data;
using MellaVan.Data.DAL;

using Helper = CYDENOR.Common.Helper;
using CYDENOR.Common;

namespace OBDETO.Automation.DB
{


    /// <summary>
    /// Предоставляет путь к настройкам в объектной модели DT.
    /// </summary>
    internal sealed class MetaPath
    {
        /// <summary>
        /// Maps the second path segment (the one after the settings tree root) to the well-known
        /// object that stores it. Keys use the default case-sensitive comparer, so "prot" is not
        /// found.
        /// </summary>
        private static readonly Dictionary<string, eWellknownObjects> _prefix_x_Wko = new Dictionary<string, eWellknownObjects>
        {
            {"Sys", eWellknownObjects.wkoSysSettingsTree},
            {"Prot", eWellknownObjects.wkoProtsTree},
            {"Comms", eWellknownObjects.wkoCommsTree},
            {"UDDG", eWellknownObjects.wkoUDDGTree},
            {"EnergyMeter", eWellknownObjects.wkoEnergyMetersTree},
			{"ProtConf",eWellknownObjects.wkoProtConfsTree}
        };
        private const string SIDE1_Marker = ".Side1.";        
        private const string COMMON_Marker = "Common";

        /// <summary>
        /// Коструктор.
        /// </summary>
        /// <param name="path">      Путь относительно корня дерева настроек.</param>
        /// <param name="devSeries">Серия контроллера.</param>
        /// <param name="rcType">   Рекло is used for getting root alias of settings tree.
        /// 		Должен быть правильный тип контроллера, так как он является аргументом выбора конкретной версии CM.</param>
        /// <remarks>
        /// Путь может быть частичным, например: Prot.Distance.ZoneSTP.BDCurr.ZoneL1
        /// </remarks>
        public MetaPath(string path, eDevSeries devSeries, int rcType)
        {
            // Assigned first because GetWko puts DevSeries into its error message.
            DevSeries = devSeries;
            // Dots and spaces are cut from both ends, so " .Prot.X. " becomes "Prot.X". An input
            // made only of dots and spaces becomes empty and is rejected.
            path = path.Trim('.', ' ');
            if (Helper.IsEmpty(path))
            {
                throw new ArgumentException("Empty path", "path");
            }

            if (devSeries == eDevSeries.RC5)
            {
                path = Helper.RemovePrefixI(path, "RC5.");
            }
            // The root alias depends on both rcType and series. A wrong rcType gives a different
            // root, and the path is then prefixed with it.
            string dtRoot = Metabase.GetAlias(StructTreeCache.GetStngsTreeRoot(rcType, devSeries));
            if (!Helper.StartsWithI(path, dtRoot))
            {
                path = dtRoot + "." + path;
            }
            // Runs on the full path with its root and before the RC5 rewriting. For example,
            // "Prot.Distance.ZoneSTP" becomes "<root>.Prot.Distance.ZoneSTP", and parts[1] is
            // "Prot".
            Wko = GetWko(path);

			// Single-side RC5 protection paths drop ".Side1." and a "Common" ending on the
			// next-to-last segment. For example, "R.Prot.Dist.Side1.ZoneCommon.Val" becomes
			// "R.Prot.Dist.Zone.Val".
			if (devSeries == eDevSeries.RC5 && Wko == eWellknownObjects.wkoProtsTree)
			{
				var functionality = RecloserHelper.GetFunctionality(devSeries, rcType);
				if (functionality == eCMFunctionality.SingleSide)
				{               
					if (path.Contains(SIDE1_Marker))
					{
						// Replace removes every ".Side1." in the path, not only the first one.
						path = (path.Replace(SIDE1_Marker, "."));
					}
					var lastIndexOfPoint = path.LastIndexOf('.');
					// The guard keeps the Substring start index at 2 or more, so it is never
					// negative.
					if (lastIndexOfPoint > COMMON_Marker.Length + 1)
					{
						var word = path.Substring(lastIndexOfPoint - COMMON_Marker.Length, COMMON_Marker.Length);
						if (word == COMMON_Marker)
						{
							path = path.Remove(lastIndexOfPoint - COMMON_Marker.Length, COMMON_Marker.Length);
						}
					}
				}
			}

            // Path holds the rewritten form, and FindCell and FindAllCells compare cells against
            // this form.
            Path = path;
        }


        /// <summary>
        /// Настройки какой внутренней базы хранят параметры по данному пути.
        /// Возвращает значение только из тех, которые хранятся в базе, загружаемой с контроллера.
        /// Соответсвует tblEnum.wko_*.
        /// </summary>
        public eWellknownObjects Wko { get; private set; }
        public eDevSeries DevSeries { get; private set; }

        /// <summary>
        /// Путь относительно корня дерева настроек. Отбрасывает точку с концов.
        /// </summary>
        public string Path { get; private set; }

        private eWellknownObjects GetWko(string path)
        {
            string[] parts = path.Split('.');
            // Three segments are needed: the root, a prefix from _prefix_x_Wko, and at least one
            // more. A bare "Prot" becomes "<root>.Prot" and is rejected.
            if (parts.Length < 3)
            {
                throw new ArgumentException("Incorrect path", "path");
            }           
            eWellknownObjects wko;
            if (_prefix_x_Wko.TryGetValue(parts[1], out wko))
            {
                return wko;
            }
            else
            {
                throw new Exception(Helper.Fill("Unknown {0}-settings path prefix '{1}', must be one of {2}",
                    DevSeries, path, Helper.Join(_prefix_x_Wko.Keys, "/")));
            }
        }

        /// <summary>
        /// Throws when dt is null, when no CM of this kind exists, or when the cell list is null.
        /// It never returns null.
        /// </summary>
        private vCell[] GetCells(IDT dt, eCMSettingsKinds kind)
        {
            if (dt == null) throw new ArgumentNullException("dt");
            vCMInfo q = dt.CMs.FirstOrDefault(o => o.Data.Kind == kind);
            //  Возможно старая прошивка, например нет kBDOP.
            if (q == null) throw new Exception(Helper.Fill("CM data={0} not found in DT", kind));
            List<vCell> vq = dt.GetCMCells(q.Id);
            if (vq == null)
            {
                throw new Exception("Cells is NULL");
            }
            // The cells of a point list (Comms...Points_X) live in its block's own table.
            return vq.Concat(dt.Blocks.Where(o => o.Member.IsPointsStruct).SelectMany(o => dt.GetBlockCells(o)).Where(o => o.CMInfoId == q.Id)).ToArray();
        }
       
        public vEditCell FindCell(IDT dt, eCMSettingsKinds kind)
        {
            vCell[] vq = GetCells(dt, kind);
            // Only an exact FullPath match counts. The first one found is returned.
            vEditCell vp = vq.FirstOrDefault(o => o is vEditCell && o.Node.FullPath == Path) as vEditCell;
            if (vp == null)
            {
                throw new Exception(Helper.Fill("Path {0} not found", Path));
            }
            return vp;
        }

        /// <summary>
        /// An exact FullPath match is returned as the only element. Otherwise every edit cell whose
        /// Node.Path starts with Path is returned. The result may be an empty array.
        /// </summary>
        public vEditCell[] FindAllCells(IDT dt, eCMSettingsKinds kind)
        {
			vCell[] vq = GetCells(dt, kind);
			vEditCell vp = vq.FirstOrDefault(o => o is vEditCell && o.Node.FullPath == Path) as vEditCell;
			if (vp != null)
			{
				return new vEditCell[] {vp};
			}
			return vq.Where(o => o is vEditCell && o.Node.Path != null && Helper.StartsWithI(o.Node.Path, Path))
					 .Select(o => o as vEditCell).ToArray();
        }
    }
}
