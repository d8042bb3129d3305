/*
 * Holds UDDG settings as a CM18 response object. The constructor taking objVer sets the time stamp
 * and the object version; the parameterless constructor sets neither.
 */
using System;
using CYDENOR.Common;
using OBDETO.Data.UDDG;

namespace OBDETO.CM18.Settings.UDDG
{
    [Serializable]
    public partial class CM18UddgSettings : CM18ResponseBase
    {
        public const int MAX_SCHEMA_COUNT = 64;

        public CM18UddgSettings()
        {
        }

        /// <summary>
        /// The stamp uses local time at construction.
        /// </summary>
        public CM18UddgSettings(int objVer)
            : this()
        {
            this.Time = DateTime.Now;
            this.ObjVersion = objVer;
        }
    }
}
