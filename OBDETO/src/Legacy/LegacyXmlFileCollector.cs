/*
 * Wraps a legacy XML scanner as a file collector. Load runs the scan once and fills the scanner's
 * database, and CreateImportConfig turns the scan result and the current selection into the config
 * that the import helper receives.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using MellaVan.Data;
using CYDENOR.Common;

namespace OBDETO.Legacy
{
	public class LegacyXmlFileCollector : FileCollectorBase
	{
		readonly LegacyXmlImporter Scanner;
		//--------------------------------------------------------------
		public FeederDatabase Db
		{
			get { return this.Scanner.Db; }
		}
		public bool FileContainsOnlySettings
		{
			get { return this.Scanner.ContainsOnlySettings; }
		}
		//--------------------------------------------------------------
		public LegacyXmlFileCollector( string path, Metabase meta )
		{
			this.Scanner = LegacyXmlImporter.Scanner( path, this, meta );
		}
		//-------------------------------------------------------------------------
		public override void Load( BackgroundWorker wrk )
		{
			// DataLoaded makes repeated calls return at once, so the scan runs only once.
			if( this.DataLoaded ) { return; }
			Scanner.Process();
			this.DataLoaded = true;
		}
		//-------------------------------------------------------------------------
		public BaseNode GetRootNode()
		{
			return this.Db.GetFirstNonDatabaseNode();
		}
		//-------------------------------------------------------------------------
		private String[] GetSelectedNodeKeys()
		{
			// Returns null when nothing is loaded or nothing is selected. Selected nodes are
			// matched by vId, and nodes with an empty OldName are skipped, so the array can be
			// shorter than the selection.
			if( this.Db != null && this.SelectedNode_vIds != null )
			{
				var lst = new List<string>();
				foreach( var node in this.Db.Nodes )
				{
					if( this.SelectedNode_vIds.Contains( node.vId ) && !Helper.IsEmpty( node.OldName ) ) { lst.Add( node.OldName ); }
				}
				return lst.ToArray();
			}
			return null;
		}
		//-------------------------------------------------------------------------
		private string[] GetSelectedDataKeys()
		{
			// Every file path from the base collector is sent, whatever the node selection.
			return base.GetAllFiles().Select( o => o.Path ).ToArray();
		}
		//-------------------------------------------------------------------------
		public LegacyImportCfg CreateImportConfig( string tmpDbDir, eLangs lang )
		{
			LegacyImportCfg cfg = new LegacyImportCfg()
			{
				SrcPath = this.Scanner.SrcXmlPath,
				TempDBDir = tmpDbDir,
				Flags = this.Flags,
				NodeKeys = this.GetSelectedNodeKeys(),
				DataKeys = this.GetSelectedDataKeys(),
				Lang = lang,
				UDDGGroups = this.Scanner.Guid_x_UDDGGroupName.Select( o => new LegacyUDDGGroup( o.Key, o.Value ) ).ToArray()
			};
			return cfg;
		}
		//-------------------------------------------------------------------------
	}
}
