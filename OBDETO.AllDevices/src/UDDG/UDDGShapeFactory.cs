/*
 * Converts a UDDG circuit (elements plus links between numbered ports) into diagram shapes and
 * back, checks a circuit for wiring errors, renders shapes to a bitmap or metafile, and refreshes
 * language-dependent shape text. CircuitToShapes creates element shapes first, gives them
 * designations, and then builds polylines that find their end shapes by element ID.
 * ShapesToCircuit reverses this and computes the circuit hash once every part has been added.
 * ValidateCircuitAndGetErrors sets element designations, then gathers link errors followed by
 * element errors. Incoming-signal names come from the StructTreeCache tree of the given device
 * series.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;

using CYDENOR.Common;

using OBDETO.Data;
using OBDETO.Data.UDDG;
using OBDETO.Diagram;
using OBDETO.Diagram.Advanced;
using OBDETO.Localization;
using OBDETO.UDDGShapes;

using MellaVan.Data;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;

namespace OBDETO.AllDevices.UDDG
{
	public static partial class UDDGShapeFactory
	{
		#region Constants
		/// <summary>
		/// Separates node names in a signal path; SetIncomingSignalParams searches for it to
		/// shorten long names, and its Substring(i + 1) step relies on it being one character.
		/// </summary>
		public const string PATH_DELIM = "→";
		#endregion

		#region Private methods
		/// <summary>
		/// Looks up the shape type by name, creates an instance and casts it, so an instance that
		/// is not a T throws InvalidCastException.
		/// </summary>
		private static T CreateShape<T>( this IReadOnlyShapeTypeCollection shapeTypes, string typeName ) where T : Shape
		{
			return (T)shapeTypes[typeName].CreateInstance();
		}

		private static LogicGateBase CreateLogicGate( eUDDGGates type, IReadOnlyShapeTypeCollection shapeTypes )
		{
			// Each gate kind maps to the shape type name of the same text; any other enum value
			// throws with a localized message.
			switch ( type )
			{
				case eUDDGGates.AND:
					return CreateShape<GateANDSymbol>( shapeTypes, "AND" );
				case eUDDGGates.OR:
					return CreateShape<GateORSymbol>( shapeTypes, "OR" );
				case eUDDGGates.XOR:
					return CreateShape<GateXORSymbol>( shapeTypes, "XOR" );
				case eUDDGGates.NOT:
					return CreateShape<GateNOTSymbol>( shapeTypes, "NOT" );
				default:
					throw new Exception( T.Not_supported_gate_type___0__.Get().Fill( type ) );
			}
		}

		private static string GetIncomingSignalName( StructTree tree, StructTreeNode node, eLangs lang, bool withUnits = true, bool withDesignation = true, string delim = PATH_DELIM )
		{
			// The name is the node path, then " (designation)" if one is set, then ", units" in
			// the requested language; for example path "A→B", designation "X1" and units "V" give
			// "A→B (X1), V".
			var name = tree.GetNodePathName( node, lang, false, delim );
			if ( withDesignation && !node.Designation.IsEmpty() )
				name += " ({0})".Fill( node.Designation );
			if ( withUnits && node.Units != null )
				name += ", {0}".Fill( node.Units.Name.GetByLang( lang, false ) );
			return name;
		}

		public static string GetIncomingSignalName( int signalId, eDevSeries series, eLangs lang, bool withUnits = true, bool withDesignation = true, string delim = PATH_DELIM )
		{
			// Returns null when the series' tree has no node for this signal ID, so callers must
			// handle a missing name.
			var tree = StructTreeCache.GetIncomingSignalsTree( series );
			var node = StructTreeCache.GetIncomingSignalNode( tree, signalId );
			if ( node != null )
				return GetIncomingSignalName( tree, node, lang, withUnits, withDesignation, delim );
			return null;
		}

		public static void SetIncomingSignalParams( IncomingSignalSymbol shape, eDevSeries series, eLangs lang )
		{
			// Writes SignalName from the series' signal tree; if no node is found, SignalName
			// becomes null and IsBoolean keeps its previous value.
			var tree = StructTreeCache.GetIncomingSignalsTree( series );
			var node = StructTreeCache.GetIncomingSignalNode( tree, shape.SignalId );

			string name = null;
			if ( node != null )
			{
				shape.IsBoolean = node.IsBoolean;
				name = GetIncomingSignalName( tree, node, lang );
				// Names longer than 55 characters keep only the text after the last delimiter;
				// because designation and units are appended after the path, "A→B→C (X1), V"
				// becomes "C (X1), V".
				if ( name != null && name.Length > 55 )
				{
					var i = name.LastIndexOf( PATH_DELIM );
					// A delimiter at index 0 or no delimiter at all leaves the long name as it is.
					if ( i > 0 )
						name = name.Substring( i + 1 ); // cut off path
				}
			}

			shape.SignalName = name;
		}

		// element shape factory
		private static RectElemBase CreateFrom( UDDGElement elem, IReadOnlyShapeTypeCollection shapeTypes, eDevSeries series, Metabase meta, eLangs lang )
		{
			// Picks the shape by the element's runtime type, creates it by type name and copies
			// the element data with AssignFrom; any element kind other than the six handled here
			// throws.
			if ( elem is UDDGTrigger )
			{
				var sh = CreateShape<TriggerSymbol>( shapeTypes, "Trigger" );
				sh.AssignFrom( (UDDGTrigger)elem );
				return sh;
			}

			if ( elem is UDDGDelay )
			{
				var sh = CreateShape<DelaySymbol>( shapeTypes, "DelayLine" );
				sh.AssignFrom( (UDDGDelay)elem );
				return sh;
			}

			if ( elem is UDDGRelay )
			{
				var sh = CreateShape<RelaySymbol>( shapeTypes, "Relay" );
				sh.AssignFrom( (UDDGRelay)elem );
				return sh;
			}

			if ( elem is UDDGLogicGate )
			{
				var g = (UDDGLogicGate)elem;
				var sh = CreateLogicGate( g.Type, shapeTypes );
				sh.AssignFrom( g );
				return sh;
			}

			if ( elem is UDDGInSignal )
			{
				var sh = CreateShape<IncomingSignalSymbol>( shapeTypes, "InSignal" );
				sh.AssignFrom( (UDDGInSignal)elem );
				// Incoming signals also need their display name and boolean flag, which come from
				// the signal tree rather than from the element.
				SetIncomingSignalParams( sh, series, lang );
				return sh;
			}

			if ( elem is UDDGOutSignal )
			{
				var sh = CreateShape<OutSymbol>( shapeTypes, "Out" );
				sh.AssignFrom( (UDDGOutSignal)elem );
				return sh;
			}

			throw new Exception( T.Not_supported_UDDG_element__0_.Get( lang ).Fill( elem ) );
		}

		internal static void SetDesignations( IEnumerable<Shape> shapes )
		{
			// A null sequence is ignored; other shapes are numbered per kind in ascending ID
			// order, so the result does not depend on collection order. For example, triggers with
			// IDs 7 and 3 become DS2 and DS1.
			if ( shapes == null )
				return;

			var nTrigger = 0;
			var nDelay = 0;
			var nRelay = 0;
			var nGate = 0;
			var nIncoming = 0;
			// Shapes are filtered before the cast in OrderBy, so non-element shapes such as lines
			// never reach it; Out shapes pass the filter but match no branch and keep their
			// designation.
			var sortedShapes = shapes.Where( o => o is RectElemBase ).OrderBy( o => ( (RectElemBase)o ).ID );
			foreach ( RectElemBase sh in sortedShapes )
			{
				if ( sh is TriggerSymbol )
					sh.Designation = "DS{0}".Fill( ++nTrigger );
				else if ( sh is DelaySymbol )
					sh.Designation = "DT{0}".Fill( ++nDelay );
				else if ( sh is RelaySymbol )
					sh.Designation = "KV{0}".Fill( ++nRelay );
				else if ( sh is LogicGateBase )
					sh.Designation = "DD{0}".Fill( ++nGate );
				else if ( sh is IncomingSignalSymbol )
					sh.Designation = "X{0}".Fill( ++nIncoming );
			}
		}

		internal static void SetDesignations( IEnumerable<UDDGElement> elements )
		{
			// Uses the same prefixes and ID ordering as the shape overload, so once
			// CircuitToShapes copies element IDs to shapes, an element and its shape get the same
			// designation. Out signals are not renumbered.
			if ( elements == null )
				return;

			var nTrigger = 0;
			var nDelay = 0;
			var nRelay = 0;
			var nGate = 0;
			var nIncoming = 0;
			var sortedElems = elements.OrderBy( o => o.ID );
			foreach ( var elem in sortedElems )
			{
				if ( elem is UDDGTrigger )
					elem.Designation = "DS{0}".Fill( ++nTrigger );
				else if ( elem is UDDGDelay )
					elem.Designation = "DT{0}".Fill( ++nDelay );
				else if ( elem is UDDGRelay )
					elem.Designation = "KV{0}".Fill( ++nRelay );
				else if ( elem is UDDGLogicGate )
					elem.Designation = "DD{0}".Fill( ++nGate );
				else if ( elem is UDDGInSignal )
					elem.Designation = "X{0}".Fill( ++nIncoming );
			}
		}
		#endregion

		#region Public methods
		public static List<Shape> CircuitToShapes( UDDGCircuit circuit, IReadOnlyShapeTypeCollection shapeTypes, eDevSeries series, Metabase meta, eLangs lang )
		{
			// Element shapes are added before any link, because each link finds its ends by
			// searching this list for an element shape with the matching ID.
			var shapes = new List<Shape>();

			// elements
			if ( circuit.ElementCount > 0 )
			{
				foreach ( var elem in circuit.Elements )
				{
					var sh = CreateFrom( elem, shapeTypes, series, meta, lang );
					sh.ID = (int)elem.ID;
					// The stored coordinates are offset by half the shape size; Convert.ToInt32
					// rounds halves to even, so X = 100 with width 41 gives 100 + 20 = 120.
					sh.X = (int)elem.X + Convert.ToInt32( sh.Width / 2f );
					sh.Y = (int)elem.Y + Convert.ToInt32( sh.Height / 2f );
					shapes.Add( sh );
				}
				// Designations are assigned only after all element shapes exist, so the numbering
				// is ordered across the whole circuit.
				SetDesignations( shapes );
			}

			// links
			if ( circuit.LinkCount > 0 )
			{
				foreach ( var link in circuit.Links )
				{
					// A link whose begin element is missing is dropped, and one whose end element
					// is missing is connected only at its first vertex.
					var line = CreateShape<Polyline>( shapeTypes, "Polyline" );
					line.HasErrors = link.HasErrors;

					var begin = shapes.FirstOrDefault( o => o is RectElemBase && ( (RectElemBase)o ).ID == link.BeginID );
					if ( begin != null )
					{
						// Link port numbers are turned into the element shape's control point IDs
						// before connecting.
						var beginCpId = ( (RectElemBase)begin ).GetControlPointIdByPort( link.BeginPortNum );
						var end = shapes.FirstOrDefault( o => o is RectElemBase && ( (RectElemBase)o ).ID == link.EndID );
						line.Connect( ControlPointId.FirstVertex, begin, beginCpId );
						if ( end != null )
							line.Connect( ControlPointId.LastVertex, end, ( (RectElemBase)end ).GetControlPointIdByPort( link.EndPortNum ) );

						// Stored points equal to either connected end position are skipped, so the
						// endpoint is not added again as an extra vertex; the other points are
						// added in stored order.
						if ( link.PointsNum > 0 )
						{
							var pt1 = line.GetControlPointPosition( ControlPointId.FirstVertex );
							var pt2 = line.GetControlPointPosition( ControlPointId.LastVertex );
							foreach ( var p in link.Points )
							{
								if ( ( p.X != pt1.X || p.Y != pt1.Y ) && ( p.X != pt2.X || p.Y != pt2.Y ) )
									line.AddVertex( p.X, p.Y );
							}
						}

						shapes.Add( line );
					}
				}
			}

			return shapes;
		}

		public static void CircuitToShapes( UDDGCircuit circuit, Diagram.Diagram diagram, CachedRepository repo, IReadOnlyShapeTypeCollection shapeTypes, eDevSeries series, Metabase meta, eLangs lang )
		{
			// The diagram gets a fixed 2500 x 1500 size no matter how far the shapes extend.
			diagram.Height = 1500;
			diagram.Width = 2500;

			var shapes = CircuitToShapes( circuit, shapeTypes, series, meta, lang );
			// Shapes are inserted in list order, so element shapes reach the repository before the
			// lines that connect to them.
			foreach ( var sh in shapes )
				repo.Insert( sh, diagram );
		}

		public static UDDGCircuit ShapesToCircuit( IEnumerable<Shape> shapes )
		{
			// Any shape type that is not handled here throws, so one unknown shape stops the whole
			// conversion.
			var circuit = UDDGCircuit.Create();
			foreach ( Shape sh in shapes )
			{
				UDDGElement elem = null;
				UDDGLink link = null;

				if ( sh is TriggerSymbol )
					elem = ( (TriggerSymbol)sh ).ToElement();
				else if ( sh is DelaySymbol )
					elem = ( (DelaySymbol)sh ).ToElement();
				else if ( sh is RelaySymbol )
					elem = ( (RelaySymbol)sh ).ToElement();
				else if ( sh is LogicGateBase )
					elem = ( (LogicGateBase)sh ).ToElement();
				else if ( sh is IncomingSignalSymbol )
					elem = ( (IncomingSignalSymbol)sh ).ToElement();
				else if ( sh is OutSymbol )
					elem = ( (OutSymbol)sh ).ToElement();
				else if ( sh is Polyline )
					link = ( (Polyline)sh ).ToLink( false );
				else if ( sh is RectangularLine )
					link = ( (RectangularLine)sh ).ToLink();
				else
					throw new Exception( T.Not_supported_UDDG_shape__0_.Get().Fill( sh.GetType().Name ) );

				if ( elem != null )
					circuit.Elements.Add( elem );
				if ( link != null )
					circuit.Links.Add( link );
			}

			// The hash is computed only after all elements and links have been added, so it covers
			// the full content.
			circuit.ComputeHash();
			return circuit;
		}

		public static UDDGCircuit ShapesToCircuit( Diagram.Diagram diagram )
		{
			return ShapesToCircuit( diagram.Shapes );
		}

		public static Image CreateImage( ImageFileFormat imageFormat, IEnumerable<Shape> shapes )
		{
			// Uses no margin, a white background and a dpi of -1, which the worker replaces with
			// the screen resolution.
			return CreateImage( imageFormat, shapes, 0, false, Color.White, -1 );
		}

		private static Image CreateImage( ImageFileFormat imageFormat, IEnumerable<Shape> shapes, int margin, bool withBackground, Color backgroundColor, int dpi )
		{
			return CreateImage( imageFormat, shapes, margin, withBackground, backgroundColor, dpi, null );
		}
		private static Image CreateImage( ImageFileFormat imageFormat, IEnumerable<Shape> shapes, int margin, bool withBackground, Color backgroundColor, int dpi, string emfDesc )
		{
			// Collects the union of the shapes' bounding rectangles, creates a metafile or 32-bit
			// bitmap of that size, and draws the shapes bottom-up, shifted so the union's top-left
			// corner lands at the origin.
			Image image = null;

			// The screen graphics supplies the default DPI and the HDC for metafiles; the finally
			// block disposes it.
			var refGraphics = Graphics.FromHwnd( IntPtr.Zero );
			try
			{
				// The default dpi is the average of the screen axes, so 96 and 96 give 96.
				if ( dpi <= 0 )
					dpi = (int)Math.Round( ( refGraphics.DpiX + refGraphics.DpiY ) / 2.0f );

				// The edges start inverted, so the first shape sets them; diagramBounds is set
				// only when Geometry.IsValid accepts the collected edges and otherwise stays
				// Rectangle.Empty.
				var diagramBounds = Rectangle.Empty;
				var left = int.MaxValue;
				var top = int.MaxValue;
				var right = int.MinValue;
				var bottom = int.MinValue;

				foreach ( var shape in shapes )
				{
					var shapeBounds = shape.GetBoundingRectangle( true );
					if ( shapeBounds.Left < left )
						left = shapeBounds.Left;

					if ( shapeBounds.Top < top )
						top = shapeBounds.Top;

					if ( shapeBounds.Right > right )
						right = shapeBounds.Right;

					if ( shapeBounds.Bottom > bottom )
						bottom = shapeBounds.Bottom;
				}

				if ( Geometry.IsValid( left, top, right, bottom ) )
					diagramBounds = Rectangle.FromLTRB( left, top, right, bottom );

				// The margin is added on every side, and one more pixel is added so the right and
				// bottom edges are included; bounds 0..100 with margin 10 give X = -10 and width
				// 121.
				diagramBounds.Inflate( margin, margin );
				diagramBounds.Width += 1;
				diagramBounds.Height += 1;

				var scaleX = 1.0f;
				var scaleY = 1.0f;
				// Scaling is used only for raster output; metafiles keep scale 1 and are sized in
				// pixels.
				switch ( imageFormat )
				{
					case ImageFileFormat.Svg:
						throw new NotSupportedException();

					case ImageFileFormat.EnhancedMetafile:
					case ImageFileFormat.Emf:
						// The metafile is recorded against the screen HDC, which is always
						// released; Emf gives an EMF-only file and EnhancedMetafile gives EMF+
						// dual.
						var hdc = refGraphics.GetHdc();
						try
						{
							var bounds = Rectangle.Empty;
							bounds.Size = diagramBounds.Size;
							image = new Metafile( hdc, bounds, MetafileFrameUnit.Pixel,
								imageFormat == ImageFileFormat.Emf ? EmfType.EmfOnly : EmfType.EmfPlusDual, emfDesc );
						}
						finally { refGraphics.ReleaseHdc( hdc ); }
						break;

					case ImageFileFormat.Bmp:
					case ImageFileFormat.Jpg:
					case ImageFileFormat.Png:
					case ImageFileFormat.Tiff:
					case ImageFileFormat.Wmf:
						var width = diagramBounds.Width;
						var height = diagramBounds.Height;
						if ( dpi > 0 && dpi != refGraphics.DpiX || dpi != refGraphics.DpiY )
						{
							// The scale is the target dpi over the screen dpi, so 192 dpi on a 96
							// dpi screen doubles a 121-pixel width to 242.
							scaleX = dpi / refGraphics.DpiX;
							scaleY = dpi / refGraphics.DpiY;

							width = (int)Math.Round( scaleX * diagramBounds.Width );
							height = (int)Math.Round( scaleY * diagramBounds.Height );
						}
						try
						{
							// Math.Max keeps a zero-sized diagram from giving an invalid bitmap
							// size, and SetResolution stores the chosen dpi in the image.
							image = new Bitmap( Math.Max( 1, width ), Math.Max( 1, height ), PixelFormat.Format32bppArgb );
							( (Bitmap)image ).SetResolution( dpi, dpi );
						}
						catch ( OutOfMemoryException )
						{
							// OutOfMemoryException is usually thrown when creating an instance of a too big bitmap
							if ( width * height > 188457984 )
							{
								throw new NotSupportedException(
									string.Format( "The diagram size of {0} x {1} at {2} dpi exceeds maximum size for bitmap pictures of {3} pixels.",
									width, height, dpi, 188457984 ) );
							}
						}
						break;

					default:
						// SVG is rejected earlier with NotSupportedException; any other unlisted
						// format throws here.
						throw new NShapeUnsupportedValueException( typeof( ImageFileFormat ), imageFormat );
				}

				using ( var g = Graphics.FromImage( image ) )
				{
					GdiHelpers.ApplyGraphicsSettings( g, RenderingQuality.MediumPictureQuality );

					// BMP and JPG have no alpha, so a translucent colour is painted fully opaque.
					// Other formats are cleared only when alpha is above zero; a fully transparent
					// colour leaves the new ARGB bitmap's zeroed, transparent pixels in place.
					if ( backgroundColor.A < 255 )
					{
						if ( imageFormat == ImageFileFormat.Bmp || imageFormat == ImageFileFormat.Jpg )
							g.Clear( Color.FromArgb( 255, backgroundColor ) );
						else if ( backgroundColor.A > 0 )
							g.Clear( backgroundColor );
					}
					else if ( imageFormat == ImageFileFormat.Emf )
					{
						// temporary hack to make the background of enhanced metafiles transparent.
						// Currently, transparent background does not work for enhanced metafiles in Microsoft Office 2000.
						using ( var backgroundBrush = new SolidBrush( backgroundColor ) )
							g.FillRectangle( backgroundBrush, g.ClipBounds );
					}
					else
						g.Clear( backgroundColor );

					// Shifting by the negative bounds moves the diagram's top-left to (0,0); the
					// scale is appended after it, so the offset is applied in unscaled diagram
					// units.
					g.TranslateTransform( -diagramBounds.X, -diagramBounds.Y, MatrixOrder.Prepend );
					if ( scaleX != 1.0f || scaleY != 1.0f )
						g.ScaleTransform( scaleX, scaleY, MatrixOrder.Append );

					// Shapes are copied into a temporary collection with duplicates skipped, so a
					// shape listed twice is drawn once. Its capacity is known only when the input
					// is a collection.
					var shapesToDraw = shapes as System.Collections.ICollection;
					var capacity = ( shapesToDraw != null ? shapesToDraw.Count : -1 );
					var shapesTmp = new ShapeCollection( capacity );
					foreach ( var shape in shapes )
					{
						if ( !shapesTmp.Contains( shape ) )
							shapesTmp.Add( shape, 0 );
					}

					foreach ( var shape in shapesTmp.BottomUp )
					{
						// Error marks are turned on only while each shape is drawn for the picture
						// and then turned off again.
						shape.ShowErrorsForThumbnail = true;
						shape.Draw( g );
						shape.ShowErrorsForThumbnail = false;
					}
					shapesTmp.Clear();
					g.ResetTransform();
				}
			}
			finally
			{
				GdiHelpers.DisposeObject( ref refGraphics );
			}

			return image;
		}

		private static void ValidateOutSymbol( List<OutSymbol> outs, List<OutSymbol> connected_outs, List<OutSymbol> notconnected_outs )
		{
			// Exactly one Out symbol is left without errors: the connected one with the lowest ID,
			// or, if none is connected, the unconnected one with the lowest ID. For outs 5
			// (connected), 2 and 9 (connected), only 5 is left unmarked.
			bool bFirst, bMore;
			foreach ( var o in outs )
			{
				bFirst = false;
				if ( connected_outs.Contains( o ) )
				{
					bMore = false;
					foreach ( var con in connected_outs )
					{
						if ( con != o && con.ID < o.ID )
						{
							bMore = true;
							break;
						}
					}
					bFirst = !bMore;
				}
				else
				{
					if ( connected_outs.Count > 0 )
						bFirst = false;
					else
					{
						bMore = false;
						foreach ( var noncon in notconnected_outs )
						{
							if ( noncon != o && noncon.ID < o.ID )
							{
								bMore = true;
								break;
							}
						}
						bFirst = !bMore;
					}
				}
				( (Shape)o ).HasErrors = !bFirst;
			}
		}


		private static string LinkStr( UDDGElement elem, int port, eLangs lang )
		{
			// Signals are described by their own text; for other elements the port number is shown
			// counting from 1.
			if ( elem is UDDGInSignal || elem is UDDGOutSignal )
				return elem.ToString();

			var type = elem.GetPortType( port );

			var tmp = port + 1;
			// An operator's output ports are numbered after its inputs, so on a gate with two
			// inputs port 2 is shown as output 1.
			if ( type == ePortTypes.Output && elem is UDDGOperator )
				tmp = port - ( (UDDGOperator)elem ).InputCount + 1;

			if ( elem is UDDGTrigger )
			{
				var trigger = elem as UDDGTrigger;
				if ( type == ePortTypes.Input )
				{
					// Trigger inputs are labelled with their group and a one-based index inside
					// that group instead of the plain port number.
					var input = trigger.GetInput( port );
					return "{0}.({1} {2}{3})".Fill( elem, T._in.Get( lang ), input.Group, input.Index + 1 );
				}
			}

			return "{0}.({1} {2})".Fill( elem, type == ePortTypes.Input ? T._in.Get( lang ) : T._out.Get( lang ), tmp );
		}

		private static string ErrMsg( string msg, UDDGElement begin, int portBegin, UDDGElement end, int portEnd, eLangs lang )
		{
			// Adds the link's two ends, written as "begin -> end", to the message so the user can
			// find the connection.
			return msg + ": {0} -> {1}".Fill( LinkStr( begin, portBegin, lang ), LinkStr( end, portEnd, lang ) );
		}

		/// <summary>
		/// Runs the checks in a fixed order and returns the first error message, or null when the
		/// link passes every check.
		/// </summary>
		private static string ValidateLink( UDDGCircuit circuit, UDDGLink link, CMminInfo cmInfo, eLangs lang )
		{
			// validate begin element
			var begin = circuit.Elements.FirstOrDefault( o => o.ID == link.BeginID );
			if ( begin == null )
			{
				// An ID above zero means the link names an element that does not exist; zero or
				// less means that end was never connected.
				if ( link.BeginID > 0 )
					return T.Element_with_ID_0_not_found_link_1_.Get( lang ).Fill( link.BeginID, link );

				return T.Unconnected_link.Get( lang );
			}

			// validate end element
			var end = circuit.Elements.FirstOrDefault( o => o.ID == link.EndID );
			if ( end == null )
			{
				if ( link.EndID > 0 )
					return T.Element_with_ID_0_not_found_link_1_.Get( lang ).Fill( link.EndID, link );

				return T.Unconnected_link.Get( lang );
			}

			// validate begin port
			var beginType = begin.GetPortType( link.BeginPortNum );
			if ( beginType == ePortTypes.Undefined )
				return T.Unknown_port_type_0_element_1_.Get( lang ).Fill( link.BeginPortNum, begin );

			// validate end port
			var endType = end.GetPortType( link.EndPortNum );
			if ( endType == ePortTypes.Undefined )
				return T.Unknown_port_type_0_element_1_.Get( lang ).Fill( link.EndPortNum, end );

			// validate feedback loop
			if ( begin == end )
			{
				// On the SV701 series, a link from one port of an element to a port of the other
				// type on the same element counts as a feedback loop.
				if ( beginType != endType && beginType != ePortTypes.Undefined && endType != ePortTypes.Undefined && cmInfo.DevSeries == eDevSeries.SV701 )
					return ErrMsg( T.Feedback_loop.Get( lang ), begin, link.BeginPortNum, end, link.EndPortNum, lang );

				if ( beginType == endType && beginType != ePortTypes.Undefined )
				{
					if ( beginType == ePortTypes.Input )
						return ErrMsg( T.Same_element_inputs_crossconnection.Get( lang ), begin, link.BeginPortNum, end, link.EndPortNum, lang );

					if ( beginType == ePortTypes.Output )
						return ErrMsg( T.Same_element_outputs_crossconnection.Get( lang ), begin, link.BeginPortNum, end, link.EndPortNum, lang );
				}
			}

			// validate incomming-outgoing connection
			if ( ( begin is UDDGInSignal && end is UDDGOutSignal ) || ( end is UDDGInSignal && begin is UDDGOutSignal ) )
			{
				// On the UVM2 series, an incoming signal may not be wired straight to the outgoing
				// one.
				if ( cmInfo.DevSeries == eDevSeries.UVM2 )
					return T.insignal_to_outsignal_direct_not_allowed.Get( lang );
			}

			// validate all inputs/outputs
			if ( beginType == endType )
			{
				if ( beginType == ePortTypes.Input )
					return ErrMsg( T.Input_input_connection.Get( lang ), begin, link.BeginPortNum, end, link.EndPortNum, lang );

				if ( beginType == ePortTypes.Output )
					return ErrMsg( T.Output_output_connection.Get( lang ), begin, link.BeginPortNum, end, link.EndPortNum, lang );
			}

			// validate that the connection is not duplicated by a parallel one
			var sameId = new List<UDDGLink>();
			foreach ( var other in circuit.Links )
			{
				if ( other == link )
					continue;

				// A link counts as parallel if it joins the same two ports in the same or the
				// reverse direction; both links of such a pair are reported, since each finds the
				// other.
				if ( ( other.BeginID == begin.ID && other.BeginPortNum == link.BeginPortNum && other.EndID == end.ID && other.EndPortNum == link.EndPortNum ) ||
					 ( other.BeginID == end.ID && other.BeginPortNum == link.EndPortNum && other.EndID == begin.ID && other.EndPortNum == link.BeginPortNum ) )
				{
					sameId.Add( other );
				}
			}

			if ( sameId.Count > 0 )
				return ErrMsg( T.Parallel_connection.Get( lang ), begin, link.BeginPortNum, end, link.EndPortNum, lang );

			return null;
		}

		private static IEnumerable<string> ValidateLinks( UDDGCircuit circuit, CMminInfo cmInfo, eLangs lang )
		{
			var errList = new List<string>();
			if ( circuit.LinkCount > 0 )
			{
				foreach ( var link in circuit.Links )
				{
					// Failing links are marked HasErrors; links that pass are left as they are.
					var error = ValidateLink( circuit, link, cmInfo, lang );
					if ( error != null )
					{
						link.HasErrors = true;
						errList.Add( error );
					}
				}
			}

			return errList;
		}

		private static IEnumerable<string> ValidateElements( UDDGCircuit circuit, CMminInfo cmInfo, Metabase meta, eLangs lang )
		{
			var errList = new List<string>();
			if ( circuit.ElementCount > 0 )
			{
				// A circuit needs exactly one Out element and at least one incoming signal; a
				// missing or extra Out adds one message.
				var declaredIO = circuit.Elements.Count( o => o is UDDGOutSignal );
				if ( declaredIO == 0 )
					errList.Add( T.There_is_no__0__element.Get( lang ).Fill( T.Shape_Out.Get( lang ) ) );
				else if ( declaredIO > 1 )
					errList.Add( T.Ambiguity__More_than_one_element__0__.Get( lang ).Fill( T.Shape_Out.Get( lang ) ) );

				var declaredS = circuit.Elements.Count( o => o is UDDGInSignal );
				if ( declaredS == 0 )
					errList.Add( T.There_is_no__0__element.Get( lang ).Fill( T.Shape_IncomingSignal.Get( lang ) ) );

				// validate all elements
				foreach ( var elem in circuit.Elements )
				{
					// Ports are read from 0 until the first undefined type, with at most 100 per
					// element, and each defined port is checked with its type.
					for ( byte portNo = 0; portNo < 100; portNo++ )
					{
						var type = elem.GetPortType( portNo );
						if ( type == ePortTypes.Undefined )
							break; // no more ports

						var err = ValidateElement( circuit, elem, portNo, type, cmInfo, meta, lang );
						if ( err != null )
							errList.Add( err );
					}
				}
			}

			return errList;
		}
		#endregion

		public static String[] ValidateCircuitAndGetErrors( UDDGCircuit circuit, CMminInfo cmInfo, Metabase meta, eLangs lang )
		{
			// Returns null for an empty circuit in any of the three empty senses and also when
			// there are no errors, so callers must test for null rather than an empty array.
			if ( circuit.IsEmpty || circuit.IsRealEmpty || circuit.IsDefaultEmpty )
				return null;

			var allErrors = new List<string>();
			// Designations are reassigned before validation, which overwrites any set earlier on
			// these elements.
			SetDesignations( circuit.Elements );
			allErrors.AddRange( ValidateLinks( circuit, cmInfo, lang ) );
			allErrors.AddRange( ValidateElements( circuit, cmInfo, meta, lang ) );

			if ( allErrors.Count > 0 )
				return allErrors.ToArray();
			return null;
		}

		public static void LocalizeDiagram( Diagram.Diagram diagram, eDevSeries series, Metabase meta, eLangs lang )
		{
			// A null diagram is ignored; otherwise incoming-signal names and boolean flags are
			// rebuilt, and Out symbols get the localized Name2 text in the requested language.
			if ( diagram == null )
				return;

			foreach ( var sh in diagram.Shapes )
			{
				if ( sh is IncomingSignalSymbol )
				{
					SetIncomingSignalParams( (IncomingSignalSymbol)sh, series, lang );
				}
				else if ( sh is OutSymbol )
				{
					( (OutSymbol)sh ).Name2 = T.OutSymbolName.Get( lang );
				}
			}
		}
	}
}
