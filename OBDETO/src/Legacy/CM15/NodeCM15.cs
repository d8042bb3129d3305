/*
 * Reads legacy XML elements for the CM15 device series into nodes and classifies them by their
 * type attributes. The static predicates look only at the element the reader is on, mostly by
 * comparing its numeric type ID with one node type through Node.IsTypeOf. IsRecloser and
 * GetRecloserType share one list of recloser type IDs and must stay in step. ReadNew routes the
 * base class's node creation through Read, and AssignTreeNodes later binds each parsed property to
 * the tree node that carries its old property ID.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using OBDETO.CM15.Structs;
using OBDETO.Data;
using MellaVan.Data;
using MellaVan.Data.Dto;
using MellaVan.Data.DAL;
using CYDENOR.Common;

namespace OBDETO.Legacy.CM15
{
	/// <summary>
	/// Legacy node parsed from XML for the CM15 device series.
	/// </summary>
	internal sealed class NodeCM15 : Node
	{
		//--------------------------------------------------
		public NodeCM15( XmlReader reader )
			: base( reader, CYDENOR.Common.eDevSeries.CM15 ) { }
		//--------------------------------------------------
		public new static NodeCM15 Read( XmlReader reader )
		{
			// Returns null when the reader is not on a node element, so callers can try other
			// parsers.
			if( !Node.IsNodeElement( reader ) ) { return null; }
			// ReadNew delegates here, so any node the base class creates through ReadNew is either
			// a NodeCM15 or null.
			return new NodeCM15( reader );
		}
		//--------------------------------------------------
		public static bool IsRecloserArray( XmlReader reader )
		{
			// Unlike the single-type checks further down, this one passes a type name as well as
			// the type ID; how the two are combined is decided by Node.IsTypeOf.
			return Node.IsTypeOf( reader, "CM Devices", eNodeType.n10001_CM_Devices );
		}
		//--------------------------------------------------
		public static bool IsRecloser( XmlReader reader )
		{
			// An element whose name is not NODE is rejected before any attribute is read.
			if( !reader.IsStartElement( NODE ) ) { return false; }
			//if old type is FCM_Radial_line_recloser - parse as FCM device:
			if( reader[ATTR_Type] == "FCM_Radial_line_recloser" ) { return true; }

			// An element whose Type is FCM_Radial_line_recloser has already returned true above,
			// whatever its TypeId; GetRecloserType looks only at TypeId, so it gives Unknown for
			// such an element unless the ID is one it maps.
			int typeId = -1;
			// A missing or non-numeric type ID means the element is not a recloser.
			if( !int.TryParse( reader[ATTR_TypeId], out typeId ) ) { return false; }

			// The cast does no range check: any integer becomes an eNodeType, and an ID outside
			// the list simply fails the In test. For example, TypeId "11001" becomes
			// n11001_Main_incomer_CM_15_5 and returns true.
			eNodeType type = (eNodeType)typeId;
			// This list must match the cases in GetRecloserType; a type listed here but not mapped
			// there parses as Unknown.
			return Helper.In( type, new eNodeType[] {
				eNodeType.n11000_Main_incomer,
				eNodeType.n11001_Main_incomer_CM_15_5,
				eNodeType.n11002_Main_incomer_IOI,
				eNodeType.n11010_Reserve_incomer,
				eNodeType.n11011_Reserve_incomer_CM_15_5,
				eNodeType.n11012_Reserve_incomer_IOI,
				eNodeType.n11020_Outgoing_feeder,
				eNodeType.n11021_Outgoing_feeder_CM_15_5,
				eNodeType.n11022_Outgoing_feeder_IOI,
				eNodeType.n11330_Radial_recloser_Earthed_neutral_CM_15_4,
				eNodeType.n11320_Radial_recloser_Earthed_neutral_CM_15_5,
				eNodeType.n11300_Radial_recloser_Earthed_neutral,
				eNodeType.n11311_Ring_recloser_Earthed_neutral_CM_15_4,
				eNodeType.n11312_Ring_recloser_Earthed_neutral_CM_15_5,
				eNodeType.n11313_Ring_recloser_Earthed_neutral_CM_15_6,
				eNodeType.n11340_Recloser_for_EnergyNet_4,
				eNodeType.n11350_Recloser_for_EnergyNet_5,
				eNodeType.n11360_Cabine_Primaria_2,
				eNodeType.n11361_Cabine_Primaria_3,
				eNodeType.n11362_Cabine_Primaria_4,
				eNodeType.n11363_Cabine_Primaria_5,
				eNodeType.n11364_Cabine_Primaria_6,
			} );
		}
		//-------------------------------------------------------
		public static eCM15RecloserType GetRecloserType( XmlReader reader )
		{
			// Any element that is not a node, or has no numeric type ID, gives Unknown.
			if( reader.IsStartElement( NODE ) )
			{
				int typeId = -1;
				// When the attribute is missing, the reader's indexer gives null and TryParse
				// returns false, so control falls through to the final Unknown.
				if( int.TryParse( reader[ATTR_TypeId], out typeId ) )
				{
					var type = (eNodeType)typeId;
					// Each listed ID maps to exactly one recloser type. For example, TypeId
					// "11012" casts to n11012_Reserve_incomer_IOI and returns
					// REC_ReserveIncomer_IOI.
					switch( type )
					{
						case eNodeType.n11000_Main_incomer: return eCM15RecloserType.REC_MainIncomer;
						case eNodeType.n11002_Main_incomer_IOI: return eCM15RecloserType.REC_MainIncomer_IOI;
						case eNodeType.n11001_Main_incomer_CM_15_5: return eCM15RecloserType.REC_MainIncomer_55;
						case eNodeType.n11010_Reserve_incomer: return eCM15RecloserType.REC_ReserveIncomer;
						case eNodeType.n11012_Reserve_incomer_IOI: return eCM15RecloserType.REC_ReserveIncomer_IOI;
						case eNodeType.n11011_Reserve_incomer_CM_15_5: return eCM15RecloserType.REC_ReserveIncomer_55;
						case eNodeType.n11020_Outgoing_feeder: return eCM15RecloserType.REC_OutFeeder;
						case eNodeType.n11022_Outgoing_feeder_IOI: return eCM15RecloserType.REC_OutFeeder_IOI;
						case eNodeType.n11021_Outgoing_feeder_CM_15_5: return eCM15RecloserType.REC_OutFeeder_55;
						case eNodeType.n11330_Radial_recloser_Earthed_neutral_CM_15_4: return eCM15RecloserType.REC_Radial_re4;
						case eNodeType.n11320_Radial_recloser_Earthed_neutral_CM_15_5: return eCM15RecloserType.REC_Radial_55;
						case eNodeType.n11300_Radial_recloser_Earthed_neutral: return eCM15RecloserType.REC_Radial_re5;
						// The three ring recloser IDs map to FramDisconnector values, one for each
						// CM_15 variant.
						case eNodeType.n11311_Ring_recloser_Earthed_neutral_CM_15_4: return eCM15RecloserType.REC_FramDisconnector_re4;
						case eNodeType.n11312_Ring_recloser_Earthed_neutral_CM_15_5: return eCM15RecloserType.REC_FramDisconnector_re5;
						case eNodeType.n11313_Ring_recloser_Earthed_neutral_CM_15_6: return eCM15RecloserType.REC_FramDisconnector_re6;
						case eNodeType.n11340_Recloser_for_EnergyNet_4: return eCM15RecloserType.REC_PowerCollProtect_re4;
						case eNodeType.n11350_Recloser_for_EnergyNet_5: return eCM15RecloserType.REC_PollCollProtecSm;
						// The five Cabine Primaria IDs run from 11360 to 11364 and map in order to
						// CabinePrimariaSm2 through CabinePrimariaSm6.
						case eNodeType.n11360_Cabine_Primaria_2: return eCM15RecloserType.REC_CabinePrimariaSm2;
						case eNodeType.n11361_Cabine_Primaria_3: return eCM15RecloserType.REC_CabinePrimariaSm3;
						case eNodeType.n11362_Cabine_Primaria_4: return eCM15RecloserType.REC_CabinePrimariaSm4;
						case eNodeType.n11363_Cabine_Primaria_5: return eCM15RecloserType.REC_CabinePrimariaSm5;
						case eNodeType.n11364_Cabine_Primaria_6: return eCM15RecloserType.REC_CabinePrimariaSm6;

						// Reached by IDs that parse but are not recloser types. For example,
						// TypeId "10001" (n10001_CM_Devices) gives Unknown.
						default: return eCM15RecloserType.Unknown;
					}
				}
			}
			// Reached only for elements that are not NODE or have no numeric TypeId.
			return eCM15RecloserType.Unknown;
		}
		//--------------------------------------------------
		public static bool IsOfflineSettings( XmlReader reader )
		{
			// From here down, each check passes only a type ID to Node.IsTypeOf, with no type
			// name.
			return Node.IsTypeOf( reader, eNodeType.n10500_Offline_settings );
		}
		//--------------------------------------------------
		public static bool IsFieldReadings( XmlReader reader )
		{
			return Node.IsTypeOf( reader, eNodeType.n12600_Field_readings );
		}
		//--------------------------------------------------
		public static bool IsConnectionLog( XmlReader reader )
		{
			return Node.IsTypeOf( reader, eNodeType.n14000_FCM_Connection_log );
		}
		//--------------------------------------------------
		public static bool IsOscillographyLog( XmlReader reader )
		{
			return Node.IsTypeOf( reader, eNodeType.n2511_Oscillography );
		}
		//--------------------------------------------------
		public static bool IsEnergyMeterLog( XmlReader reader )
		{
			// The energy meter checks use IDs 2512 to 2515, next to the oscillography ID 2511
			// above.
			return Node.IsTypeOf( reader, eNodeType.n2512_Electric_power_log );
		}
		//--------------------------------------------------
		public static bool IsEnergyMeterEventLog( XmlReader reader )
		{
			return Node.IsTypeOf( reader, eNodeType.n2514_Meter_event_log );
		}
		//--------------------------------------------------
		public static bool IsEnergyMeterChangeLog( XmlReader reader )
		{
			return Node.IsTypeOf( reader, eNodeType.n2515_Meter_change_message_log );
		}
		//--------------------------------------------------
		public static bool IsEnergyMeterMothlyLog( XmlReader reader )
		{
			return Node.IsTypeOf( reader, eNodeType.n2513_Month_Electric_power_log );
		}
		//-------------------------------------------------------
		protected override Node ReadNew( XmlReader reader ) { return Read( reader ); }
		//-------------------------------------------------------------
		internal override void AssignTreeNodes( StructTreeNode[] tree_nodes, ref  Dictionary<int, Prop> nodeId_x_prop, Node parent = null )
		{
			// A node without properties leaves both the tree nodes and the map unchanged.
			if( this.HasProps )
			{
				// For each property, lst holds every tree node whose LastOldPropId equals that
				// property's type ID. With a single match, SetTreeNode receives the map by ref so
				// it can record the binding there. If two tree nodes with aliases A and B share
				// the ID, STNodeAliases becomes "A; B" and no tree node is bound.
				StructTreeNode[] lst;
				//Note: 'using' not needed - enummerator disposed implicitly here:
				foreach( var prop in this.Props )
				{
					//Note: exclude properties 'Voltage' and 'Frequency' outside History - they were added when processing payload data
					if( !this.IsHistory && ( prop.Is( ePropType.p12659_Rated_frequency ) || prop.Is( ePropType.p12658_Rated_voltage ) ) ) { continue; }

					//Note: assign property to tree node:
					lst = tree_nodes.Where( o => o.LastOldPropId == prop.TypeId ).ToArray();
					// Exactly one match is bound now; several matches keep only their aliases,
					// joined by "; ", and no match leaves the property unassigned.
					if( lst.Length == 1 ) { prop.SetTreeNode( lst[0], ref nodeId_x_prop ); }
					else if( lst.Length > 1 ) { prop.STNodeAliases = Helper.Join( lst.Select( o => o.Alias ), "; " ); }//if more than one -save list of correct aliases for this prop. Will be resolved later.
				}
			}
		}
		//--------------------------------------------------
	}
}
