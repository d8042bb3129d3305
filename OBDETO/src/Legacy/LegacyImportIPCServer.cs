/*
 * Runs a legacy import by driving a helper over two named pipes and then merging the result into
 * the current database. Run starts the helper process, and RunLoopback runs the client on a thread
 * in this process; either one creates both server pipes and lets Dispatch send a sync command plus
 * the serialized config. Dispatch then reads progress and error lines until the client closes its
 * end. FinalizeImport loads the temporary database found in Config.TempDBDir, copies its first
 * non-database node and that node's subtree under DstNode through ImportNode, saves, and can
 * delete the temporary directory.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using CYDENOR.Common;

namespace OBDETO.Legacy
{
	public class LegacyImportIPCServer : PipeIPC
	{
		//-------------------------------------------------------
		private readonly LegacyImportCfg Config;
		/// <summary>
		/// When null, FinalizeImport does nothing, so no import happens and nothing is deleted.
		/// </summary>
		private readonly OBDETO.Data.Nodes.BaseNode DstNode;//Node in database where import data will be saved
		/// <summary>
		/// When true, FinalizeImport removes Config.TempDBDir both after a finished import and
		/// after cancellation, and ignores any error from the deletion.
		/// </summary>
		private readonly bool DeleteTempDB;
		//-------------------------------------------------------
		public OBDETO.Data.Nodes.BaseNode ImportedRootNode { get; private set; }
		//-------------------------------------------------------
		public LegacyImportIPCServer( LegacyImportCfg cfg, OBDETO.Data.Nodes.BaseNode dstNode, bool delTempDB )
		{
			this.Config = cfg;
			this.DstNode = dstNode;
			this.DeleteTempDB = delTempDB;
		}
		//-------------------------------------------------------
		protected override void Log( string msg ) { }
		//-------------------------------------------------------
		void SendCfg( PipeStream outPipe, StreamWriter writer )
		{
			// The config goes out as one string with no terminator; the client sees its end when
			// Dispatch disposes the writer and so closes outPipe.
			string cfgStr = Helper.SerializeToString( this.Config, false, false, true );
			writer.Write( cfgStr );
		}
		//-------------------------------------------------------
		void ReportProgress( string line, BackgroundWorker wrk )
		{
			// Progress is dropped when there is no worker, and lines that fail to parse are
			// ignored.
			if( wrk == null ) { return; }
			int percent;
			string msg;
			if( PipeIPC.ParseProgressString( line, out percent, out msg ) )
				wrk.ReportProgress( percent, msg );
		}
		//---------------------------------------------------------------------
		/// <summary>
		/// Import node into current (this) database
		/// </summary>
		/// <param name="tmpNode">Node to import, in import (temp) databse. Can be of any type except DatabaseNode.</param>
		/// <param name="dstParent">Node to import into, in current database.</param>
		private BaseNode ImportNode( BaseNode tmpNode, BaseNode dstParent )
		{
			// A null root from the temp database therefore leaves ImportedRootNode null.
			if( tmpNode == null || dstParent == null ) { return null; }//should never get there
			//--1.Import node
			BaseNode dstNode = null;
			OBDETO.Data.Nodes.FileNode file;
			OBDETO.Data.Nodes.FolderNode fldr;
			OBDETO.Data.Nodes.RecloserNode recl;
			// Each supported type is cloned, and the clone, not the temp node, is what gets added
			// to the destination database.
			if( tmpNode is OBDETO.Data.Nodes.FileNode )
			{
				file = ( tmpNode as OBDETO.Data.Nodes.FileNode ).Clone();
				dstNode = file;
			}
			else if( tmpNode is OBDETO.Data.Nodes.FolderNode )
			{
				fldr = ( tmpNode as OBDETO.Data.Nodes.FolderNode ).Clone();
				dstNode = fldr;
			}
			else if( tmpNode is OBDETO.Data.Nodes.RecloserNode )
			{
				recl = tmpNode as OBDETO.Data.Nodes.RecloserNode;
				var recl2 = recl.Clone();
				// A device id already held by any associated recloser in the destination database
				// is cleared, and a note with the old id is appended to the description. For
				// example, "Pole 5" with id 12 already in use becomes "Pole 5", a line break, then
				// the conflict note ending "Old device Id=12".
				if( recl2.IsDevAssociated )
				{
					//Note: Verify device Id uniqueness, erase if needed.
					var devIds = dstParent.Db.Nodes
						.Where( o => o is OBDETO.Data.Nodes.RecloserNode && ( o as OBDETO.Data.Nodes.RecloserNode ).IsDevAssociated )
						.Select( o => ( o as OBDETO.Data.Nodes.RecloserNode ).DeviceId ).Distinct().ToArray();
					if( devIds.Contains( recl2.DeviceId ) )
					{
						string descr = recl2.Description ?? "";
						if( !Helper.IsEmpty( descr ) ) { descr += "\r\n"; }
						descr += Helper.Fill( "DeviceId conflict detected. DeviceId erased. Old device Id={0}", recl2.DeviceId );
						recl2.Description = descr;
						recl2.DeviceId = null;
					}
				}
				dstNode = recl2;
			}
			else if( tmpNode is OBDETO.Data.Nodes.FeederNode )
			{
				dstNode = ( tmpNode as OBDETO.Data.Nodes.FeederNode ).Clone();
			}
			else if( tmpNode is OBDETO.Data.Nodes.DatabaseNode )
			{
				throw new Exception( "tmpNode is DatabaseNode" );//should never get there
			}
			// The node is added before the directory move and the recursion, so it is already in
			// the database when it becomes the parent of its children.
			dstParent.FDb.AddExistingNode( dstNode, dstParent );
			//--2.Move node directory in FSys
			string dir1;
			// Nodes with no directory on disk skip the move; the parent of the destination
			// directory is created first because Directory.Move needs it to exist.
			if( Directory.Exists( tmpNode.NodeDir ) )
			{
				dir1 = Path.GetDirectoryName( dstNode.NodeDir );
				if( !Directory.Exists( dir1 ) ) { Directory.CreateDirectory( dir1 ); }
				Directory.Move( tmpNode.NodeDir, dstNode.NodeDir );
			}
			//--3.Process children nodes
			BaseNode[] tmpChilds = tmpNode.GetChilds( false );
			if( tmpChilds != null && tmpChilds.Length > 0 )
			{
				// Depth-first recursion: each child goes under the new copy of its parent, so the
				// tree shape is kept.
				foreach( var tmpChild in tmpChilds )
				{
					var dstChild = ImportNode( tmpChild, dstNode );
				}
			}
			return dstNode;
		}
		//---------------------------------------------------------------------
		/// <summary>
		/// Import node into current (this) database
		/// </summary>
		/// <param name="wrk"></param>
		private void FinalizeImport( BackgroundWorker wrk )
		{
			if( DstNode == null ) { return; }
			string tempDbDir = Config.TempDBDir;
			// Without a temp database there is nothing to import, and the delete step below is
			// skipped as well.
			if( !FeederDatabase.Exists( tempDbDir ) ) { return; }

			// On cancellation the import and save are skipped, but the temp directory is still
			// removed when DeleteTempDB is set.
			if( wrk == null || !wrk.CancellationPending )
			{
				var tmpDb = FeederDatabase.Load( tempDbDir );
				var root = tmpDb.GetFirstNonDatabaseNode();
				ImportedRootNode = ImportNode( root, DstNode );
				// One save after the whole subtree has been added.
				DstNode.FDb.Save();
			}
			if( DeleteTempDB && Directory.Exists( tempDbDir ) )
			{
				try { Helper.DeleteDirectory( tempDbDir, false ); }
				catch( Exception ) { }
			}
		}
		//-------------------------------------------------------------------------
		void Dispatch( PipeStream outPipe, PipeStream inPipe, BackgroundWorker wrk )
		{
			try
			{
				//1.Send cfg process start to client
				using( var writer = new StreamWriter( outPipe ) )
				{
					// Disposing this writer at the end of the block also closes outPipe, which
					// ends the outgoing direction for the client.
					writer.AutoFlush = true;
					Send( writer, CMD_SYNC );
					SendCfg( outPipe, writer );
				}

				//2.Wait and process results from client
				using( var reader = new StreamReader( inPipe ) )
				{
					// After CMD_READY, each line is either a progress report or an error, which
					// ends the import with the client's message as an exception; any other line is
					// ignored. The loop ends when the client closes its pipe.
					WaitCmd( reader, CMD_READY );
					string line;
					while( ( line = reader.ReadLine() ) != null )
					{
						if( PipeIPC.IsProgressString( line ) )
						{
							ReportProgress( line, wrk );
						}
						else if( PipeIPC.IsErrorString( line ) )
						{
							string msg = PipeIPC.ParseErrorString( line );
							throw new Exception( msg );
						}
						// Cancellation is checked only after a line arrives, so it takes effect
						// the next time the client writes something.
						if( wrk != null && wrk.CancellationPending )
						{
							inPipe.Close();
							return;
						}
					}
				}
			}
			catch( IOException ) { throw; }
		}
		//-------------------------------------------------------------------------
		public void Run( BackgroundWorker wrk = null )
		{
			// The helper gets the names of the two pipes as its command-line arguments, out first
			// then in.
			Process proc = new Process();
			proc.StartInfo.FileName = PathService.LegacyImporterExePath;
			proc.StartInfo.CreateNoWindow = true;
			string outPipeHandle = NewPipeName();
			string inPipeHandle = NewPipeName();
			using( var outPipe = new NamedPipeServerStream( outPipeHandle, PipeDirection.Out ) )
			using( var inPipe = new NamedPipeServerStream( inPipeHandle, PipeDirection.In ) )
			{
				proc.StartInfo.Arguments = Helper.Fill( "{0} {1}", outPipeHandle, inPipeHandle );
				proc.StartInfo.UseShellExecute = false;
				// The process is started before WaitForConnection, because the pipe connections
				// come from it.
				proc.Start();

				// The child connects both pipes; the read loop sees end of stream when it exits.
				WaitForConnection( outPipe, proc );
				WaitForConnection( inPipe, proc );
				this.Dispatch( outPipe, inPipe, wrk );
			}
			// Waiting for exit after the pipes are disposed means the helper has ended before
			// FinalizeImport loads the temp database.
			proc.WaitForExit();
			proc.Close();
			FinalizeImport( wrk );
			return;
		}
		//-------------------------------------------------------------------------
		/// <summary>
		/// Used for debugging locally only
		/// </summary>
		/// <param name="wrk"></param>
		public void RunLoopback( BackgroundWorker wrk = null )
		{
			string outPipeHandle = NewPipeName();
			string inPipeHandle = NewPipeName();
			using( var outPipe = new NamedPipeServerStream( outPipeHandle, PipeDirection.Out ) )
			using( var inPipe = new NamedPipeServerStream( inPipeHandle, PipeDirection.In ) )
			{
				// The in-process client gets the same two pipe names the helper process would get.
				var t = new Thread( () =>
				{
					LegacyImportIPCClient client = new LegacyImportIPCClient();
					client.Run( outPipeHandle, inPipeHandle );
					return;
				} );
				t.Start();

				WaitForConnection( outPipe, null );
				WaitForConnection( inPipe, null );
				this.Dispatch( outPipe, inPipe, wrk );
			}
			// FinalizeImport follows as soon as Dispatch returns, since there is no process to
			// wait for.
			FinalizeImport( wrk );
			return;
		}
		//-------------------------------------------------------------------------
	}
}
