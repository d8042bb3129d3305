using System;
using System.Collections.Generic;
using DevExpress.XtraBars.Docking;
using OBDETO.UI.UIS;

namespace VeltaRio.UIS
{
    /// <summary>
    /// Saved state of the main window: placement, the navigation panel, the tree columns and which
    /// tree nodes were expanded and selected.
    /// </summary>
    [Serializable]
    public class UisMain
    {
        public UisMain()
        {
            NavPanelDock = DockingStyle.Left;
            NavPanelWidth = 200;
            NavPanelVisibility = DockVisibility.Visible;
        }

        public UisForm Wnd { get; set; }

        public DockingStyle NavPanelDock { get; set; }

        public int NavPanelWidth { get; set; }

        public DockVisibility NavPanelVisibility { get; set; }

        public List<UisColumn> TreeColumns { get; set; }

        public List<string> ExpandedNodeIds { get; set; }

        public string SelectedNodeId { get; set; }
    }
}
