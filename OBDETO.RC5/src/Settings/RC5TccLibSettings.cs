/*
 * Holds the list of TCC libraries in the RC5 settings and exposes it as UI values, as TCCLibrary
 * objects in an array or an Id-keyed dictionary, and as a deep copy. SortValues must be called so
 * that each library sorts its own data and the list is ordered by Id. ComputeLibHashes fills each
 * library's UniqueKey, which GetVal returns for the UniqueKey alias.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Xml.Serialization;


using CYDENOR.Common;


using OBDETO.RC5.Enums;
using MellaVan.Data.DAL;

using OBDETO.Data.TCC;

namespace OBDETO.RC5.Settings
{
    /// <summary>
    /// Библиотека ТСС RC5
    /// </summary>
    [Serializable]
    [XmlRoot("TCCLibSettings")]
    public sealed class RC5TccLibSettings : RC5BaseSettings
    {
        public const string ROOT_TAG = "TCCLibSettings";

        #region XmlProps
        /// <summary>
        /// <TCCLibs><Lib id="0" title="Head-Version"></TCCLibs>
        /// </summary>
        [XmlArray("TCCLibs")]
        [XmlArrayItem("Lib")]
        public List<RC5TccLib> Libs { get; set; }

        public const int MAX_SLOT_COUNT = 12;
        #endregion XmlProps
        

        public override RC5Val GetVal(string path, string alias, int? lastDS, int? lastDP, bool throwExcp = false)
        {
            // With no library list the result is null even when DS is missing, so the DS exception
            // is only reached when Libs exists.
            if (this.Libs == null)
                return null;

            if (lastDS.HasValue)
            {
                // lastDS selects the library by Id; an alias other than MMIName, Parameters or
                // UniqueKey, or an Id with no library, gives null. path appears only in the
                // exception message.
                var lib = this.Libs.FirstOrDefault(o => o.Id == lastDS);
                if (lib != null)
                {
                    if (alias == "MMIName")
                    {
                        return RC5Val.CreateFromUIVal(lib.Name, 8, null, null, lastDS, lastDP);
                    }
                    else if (alias == "Parameters")
                    {
                        var parms = lib.ParamsToString(false);
                        return RC5Val.CreateFromUIVal(parms, 8, null, null, lastDS, lastDP);
                    }
                    else if (alias == "UniqueKey")
                    {
                        var key = lib.UniqueKey;
                        return RC5Val.CreateFromUIVal(key, 8, null, null, lastDS, lastDP);
                    }
                }
                return null;
            }
            throw new Exception(Helper.Fill("DS for TCCLib '{0}.{1}' is required", path, alias));
        }

        public Dictionary<int, TCCLibrary> GetTCCLibraryDict()
        {
            if (this.Libs == null || this.Libs.Count == 0)
                return null;
            // Keys are library Ids, so two libraries with the same Id make Add throw
            // ArgumentException.
            var d = new Dictionary<int, TCCLibrary>();
            foreach (var lib in this.Libs)
            {
                d.Add(lib.Id, lib.ToTCCLibrary());
            }
            return d;
        }

        public TCCLibrary[] GetTCCLibs()
        {
            if (this.Libs == null || this.Libs.Count == 0)
                return null;

            // The array keeps the order of Libs, which is Id order once SortValues has run.
            var libs = new List<TCCLibrary>();
            foreach (var lib in this.Libs)
            {
                libs.Add(lib.ToTCCLibrary());
            }
            return libs.ToArray();
        }

        /// <summary>
        /// Высчитываем хэш сумму каждой библиотеки и заполняем поле UniqueKey.
        /// Используется для быстрого сравнения с внутренней ТСС, т.е. после этой операции iFlag1
        /// переходит из transient в persist.
        /// </summary>
        internal void ComputeLibHashes()
        {
            if (this.Libs != null)
            {
                foreach (var lib in this.Libs)
                {
                    lib.ComputeUniqueKey();
                }
            }
        }

        /// <summary>
        /// !!! Вызов обязателен
        /// </summary>
        public override void SortValues()
        {
            // Base values are sorted first, then each library, then the list itself by Id; OrderBy
            // is stable, so libraries sharing an Id keep their relative order.
            base.SortValues();

            if (this.Libs != null)
            {
                // библиотеки, словари
                foreach (var lib in this.Libs)
                {
                    lib.SortValues();
                }
                // сортируем список библиотек, чтобы xml-файлы можно было сравнивать в графическом редакторе 
                this.Libs = this.Libs.OrderBy(o => o.Id).ToList();
            }
        }

        /// <summary>
        /// Глубокое копирование объекта
        /// </summary>
        public RC5TccLibSettings Clone()
        {
            // MemberwiseClone copies every field, base ones included, by reference; only the
            // library list is rebuilt from per-library clones. A null Libs becomes an empty list
            // in the copy, so copy and source then differ in that respect.
            var data = (RC5TccLibSettings)this.MemberwiseClone();
            // библиотеки, словари
            if (this.Libs != null)
            {
                data.Libs = this.Libs.Select(o => o.Clone()).ToList();
            }
            else
            {
                data.Libs = new List<RC5TccLib>();
            }
            return data;
        }

        public RC5TccLibSettings() : base()
        {
        }
    }
}
