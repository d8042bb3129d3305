/*
 * Event data carrying two int-keyed maps of BlockCounts, one by group and one by side. It stores
 * the dictionary references passed in, so later changes to those dictionaries show through the
 * event data.
 */
using System;
using System.Collections.Generic;
using OBDETO.AllDevices.Base;

namespace OBDETO.AllDevices.Prot
{
    class ProtCountsChangedEventArgs: EventArgs
    {
        public ProtCountsChangedEventArgs(Dictionary<int, BlockCounts> group_x_count, Dictionary<int, BlockCounts> side_x_count)
        {
            Group_x_Count = group_x_count;
            Side_x_Count = side_x_count;
        }

        public Dictionary<int, BlockCounts> Group_x_Count { get; private set; }
        public Dictionary<int, BlockCounts> Side_x_Count { get; private set; }
    }
}
