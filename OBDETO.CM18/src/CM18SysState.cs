/*
 * Holds a system-state snapshot read from XML under the SysState root as an array of values.
 * GetVal searches that array by its DS and DP pair. The constructor sets Time to the local clock
 * and starts with an empty array. Clone gives a copy whose values can change without touching the
 * original.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using CYDENOR.Common;
using OBDETO.Data;

namespace OBDETO.CM18
{
    /// <summary>Состояние САУ (<see cref="CM18MgrBase"/>. См. описание в документации KP80X? XML-Shell Configuration Guide)</summary>
    [Serializable]
    [XmlRoot("SysState")]
    public partial class CM18SysState : CM18ResponseBase, ICMSysState
    {
        /// <summary>Корневой тег</summary>
        public const string ROOT_TAG = "SysState";

        #region Props

        /// <summary>Значения ОМП</summary>
        [XmlArray("Values"), XmlArrayItem("i")]
        public CM18Val[] Values { get; set; }

        #endregion

        #region Interface

        /// <summary>Возвращает значения ОМП</summary>
        public ICMVal GetVal(string ds, string dp, eBuildTypes buildType)
        {
            // Returns the first entry whose DS and DP both match, so with duplicates the earliest
            // wins. Returns null when Values is null or nothing matches.
            if (Values != null)
                return Values.FirstOrDefault(o => o.DS == ds && o.DP == dp);
            else
                return null;
        }

        #endregion

        #region Methods

        /// <summary>Создает экземпляр</summary>
        public CM18SysState()
        {
            Time = DateTime.Now;
            Values = new CM18Val[0];
        }

        /// <summary>Создает копию экземпляра класса <see cref="CM18SysState"/></summary>
        public CM18SysState Clone()
        {
            var pos = (CM18SysState)MemberwiseClone();
            // MemberwiseClone shares the array reference, so the copy gets an array of cloned
            // elements instead. A null array stays null in the copy.
            if (Values != null)
                pos.Values = Values.Select(o => o.Clone()).ToArray();
            return pos;
        }

        #endregion



    }

}
