/*
 * Declares protection settings read and written per group number as object values, plus
 * ObjVersion, Init and a getter for the group's Type.
 */
using System;

namespace OBDETO.CM15.Structs.Settings.Prot
{
    interface IBinaryProtSettings
    {
        UInt16 ObjVersion { get; set; }
        object GetGroup(int groupNo);
        void SetGroup(object value, int groupNo);
        System.Type GetGroupStructType();
        void Init(eCM15RecloserType rcType);
    }
}
