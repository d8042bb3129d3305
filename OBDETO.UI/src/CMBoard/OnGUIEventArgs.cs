/*
 * Event argument types for board UI events: one carries the node whose properties are to be
 * edited, the other a connection request's button mode, recloser id string and connection
 * configuration, all set once in the constructor.
 */
using System;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Diagram;
using OBDETO.Diagram.UI;

namespace OBDETO.UI.CMBoard
{
	public class OnNodePropEditorEventArgs : EventArgs
	{
		public OnNodePropEditorEventArgs(OBDETO.Data.Nodes.BaseNode node)
		{
			Node = node;
		}
		public BaseNode Node { get; private set; }
	}

	public class OnConnectEventArgs : EventArgs
	{
		public OnConnectEventArgs(eConnButtonMode mode, string recloser_vId, CMConnectionCfg cfg)
		{
			Mode = mode;
			Recloser_vId = recloser_vId;
			Cfg = cfg;
		}

		public eConnButtonMode Mode { get; private set; }
		public string Recloser_vId { get; private set; }
		public CMConnectionCfg Cfg { get; private set; }
	}
}
