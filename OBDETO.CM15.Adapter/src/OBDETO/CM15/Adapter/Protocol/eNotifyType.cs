/*
 * Notification kinds whose members share values in pairs: Inner and Connect are both 2,
 * SectionConsistChanged and List are 3, FstCommand and UploadSoftware are 6.
 */
using System.Collections.Generic;

namespace OBDETO.CM15.Adapter.Protocol
{
    internal enum eNotifyType
    {
        Undefined = 0,

        Data = 1,
        Inner,
        Connect = 2,


        SectionConsistChanged = 3,
        List = 3,


        Subscribe = 4,
        Unsubscribe = 5,

        FstCommand = 6,
        UploadSoftware = 6,


        /// <summary>
        /// Evaluates to 1030.
        /// </summary>
        ntLastCommand = 6+ 1024   // NOTE: USE 6-1029 FOR CM15! 
    }
}
