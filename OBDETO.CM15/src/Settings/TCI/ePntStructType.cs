/*
 * Lists four consecutive values, 0 to 3, then Last at 4.
 */
namespace OBDETO.CM15.Settings.TCI

{ 

        internal enum ePntStructType
        {
            Single = 0 ,

            Param ,

            Param2 ,

            Param3 ,

            Last
        }





}
