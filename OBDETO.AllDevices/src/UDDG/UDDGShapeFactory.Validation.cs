using System.Collections.Generic;
using System.Linq;

using CYDENOR.Common;

using OBDETO.Data;
using OBDETO.Data.UDDG;
using OBDETO.Diagram;
using OBDETO.Localization;
using OBDETO.UDDGShapes;

using MellaVan.Data;

namespace OBDETO.AllDevices.UDDG
{
	public static partial class UDDGShapeFactory
	{
		/// <summary>
		/// Marks the shapes' error state before drawing: of the output symbols only one is accepted
		/// (the connected one with the lowest ID, or with none connected the lowest ID), the rest get
		/// HasErrors.
		/// </summary>
		public static void ValidateShapes( IEnumerable<Shape> shapes, CMminInfo cmInfo, Metabase meta )
		{
			var list = shapes.ToList();
			var circuit = ShapesToCircuit( list );
			var outs = list.OfType<OutSymbol>().ToList();
			var connected = outs.Where( o => circuit.Links.Any( l => l.BeginID == o.ID || l.EndID == o.ID ) ).ToList();
			var notconnected = outs.Where( o => !connected.Contains( o ) ).ToList();
			ValidateOutSymbol( outs, connected, notconnected );
		}

		/// <summary>
		/// An input port must have a link attached; outputs may stay free.
		/// </summary>
		private static string ValidateElement( UDDGCircuit circuit, UDDGElement elem, byte portNo, ePortTypes type, CMminInfo cmInfo, Metabase meta, eLangs lang )
		{
			if ( type != ePortTypes.Input )
				return null;

			bool linked = circuit.Links.Any( l => ( l.BeginID == elem.ID && l.BeginPortNum == portNo ) || ( l.EndID == elem.ID && l.EndPortNum == portNo ) );
			if ( linked )
				return null;

			return T.Unconnected_link.Get( lang ) + ": {0}".Fill( LinkStr( elem, portNo, lang ) );
		}
	}
}
