/*
 * Holds TCI points as a list with a bounds-tolerant lookup and a rebuilding resize.
 */
using System.Xml.Serialization;

using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.Localization;

namespace OBDETO.CM15
{
    namespace Settings { namespace TCI {                    // СтруктураTCI
        class tagArrPnts : System.Collections.Generic.List<CStngsTCIPnt>
        {
            /// <summary>
            /// Возвращает точку по номеру или null, если такой точки нет.
            /// </summary>
            public CStngsTCIPnt GetPnt(int pntN)
            {
                // An index at or past Count gives null; a negative index reaches the List indexer,
                // which throws.
                return pntN < Count ? base[pntN] : null; 
            }                                                                                                      
            public void Resize(int size)
            {
                // Existing points are discarded: afterwards the list holds exactly size new
                // points, or none when size is 0 or less.
                this.Clear();

                for (int i = 0; i < size; i++) Add(new CStngsTCIPnt());
            }
        }

    } }                                                                 // СтруктураTCI
}
