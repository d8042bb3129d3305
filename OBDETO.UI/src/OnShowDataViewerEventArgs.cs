/*
 * Event data holding the object type to show in a data viewer and the node it belongs to; both are
 * set only by the constructor.
 */
using System;
using CYDENOR.Common;
using OBDETO.Data.Nodes;

namespace OBDETO.UI
{
    public class OnShowDataViewerEventArgs : EventArgs
    {
        public OnShowDataViewerEventArgs(eWellknownObjects dataType, BaseNode node)
        {
            DataType = dataType;
            Node = node;
        }
        public eWellknownObjects DataType { get; private set; }
        public BaseNode Node { get; private set; }
    }
}
