using System;
using CYDENOR.Common;
using OBDETO.Data;

namespace OBDETO.UI.CMBoard
{
    /// <summary>
    /// Whether the hardware of a recloser (its RC type and firmware) supports a command block.
    /// The system panel asks without developer mode and build type.
    /// </summary>
    public delegate bool CmdBlockSupportedDelegate(CmdBlockDto block, int rcType, Version fwVer, bool devMode = false, eBuildTypes buildType = 0);

    /// <summary>Raised when the user presses Connect, Cancel or Disconnect of <see cref="ctrlConnect"/>.</summary>
    public delegate void OnConnectHandler(OnConnectEventArgs e);

    /// <summary>Asks the host to open the property editor of a node (database, feeder, recloser, file).</summary>
    public delegate void OnNodePropEditorHandler(OnNodePropEditorEventArgs e);

    /// <summary>Asks the host to open the viewer of a file node.</summary>
    public delegate void OnShowFileViewerHandler(OnShowFileViewerEventArgs e);

    /// <summary>What the connect button of <see cref="ctrlConnect"/> does when pressed.</summary>
    public enum eConnButtonMode
    {
        Connect,
        CancelConnect,
        Disconnect,
        InProgress,
    }
}

namespace OBDETO.UI
{
    /// <summary>Asks the host to open a data viewer (settings, log, state) of a node.</summary>
    public delegate void OnShowDataViewerHandler(OnShowDataViewerEventArgs e);
}
