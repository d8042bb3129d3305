/*
 * Stores three settable values with no logic of their own: the Wnd form reference, a selected
 * preset id string and an always-on-top flag.
 */
using System;
using System.Windows.Forms;
using OBDETO;
using OBDETO.RC5;
using OBDETO.Data;
using OBDETO.RC5.Enums;
using MellaVan.Data;
using OBDETO.CM15.Structs;
using OBDETO.CM15;
using OBDETO.CM18;
using CYDENOR.Common;


namespace OBDETO.UI.UIS
{
	/// <summary>
	/// Serializable attribute makes all three backing fields, Wnd's included, part of its
	/// serialized state.
	/// </summary>
	[Serializable]
	public class UisStatusMonitor
    {
        public UisForm Wnd { get; set; }
        public string SelectedPresetId { get; set; }
        public bool AlwaysOnTop { get; set; }

    }
}
