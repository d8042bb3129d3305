using System;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using CYDENOR.Common;
using MellaVan.Data;
using OBDETO.Data;

namespace OBDETO.Legacy
{
	/// <summary>
	/// The helper side of the legacy import: receives the config from LegacyImportIPCServer, runs
	/// the full import of the legacy XML into the temporary database of the config, and streams
	/// progress and the error, if any, back to the server.
	/// </summary>
	public class LegacyImportIPCClient : PipeIPC
	{
		//-------------------------------------------------------
		private static readonly object lockMeta = new object();
		private static Metabase Meta;
		//-------------------------------------------------------
		protected override void Log( string msg )
		{
			Trace.WriteLine( msg );
		}
		//-------------------------------------------------------
		/// <summary>
		/// The metabase is loaded from PathService.MetabasePath once per process, and the structure
		/// trees are built from it unless the process built them already (RunLoopback in the program).
		/// </summary>
		private static Metabase GetMeta( eLangs lang )
		{
			lock( lockMeta )
			{
				if( Meta == null )
				{
					var meta = Metabase.LoadFromFileStorage( PathService.MetabasePath, lang, null, null );
					if( !StructTreeCache.HasPreloaded( eSysStructs.AnalogInputsSettings, eDevSeries.CM15 )
						&& !StructTreeCache.HasPreloaded( eSysStructs.DeviceSettings, eDevSeries.RC5 ) )
					{
						StructTreeCache.Init( meta, lang, null, null );
					}
					Meta = meta;
				}
				return Meta;
			}
		}
		//-------------------------------------------------------
		/// <param name="outPipeHandle">the server's out pipe, read here</param>
		/// <param name="inPipeHandle">the server's in pipe, written here</param>
		public void Run( string outPipeHandle, string inPipeHandle )
		{
			try
			{
				using( var inPipe = ConnectPipe( outPipeHandle, PipeDirection.In ) )
				using( var outPipe = ConnectPipe( inPipeHandle, PipeDirection.Out ) )
				using( var reader = new StreamReader( inPipe ) )
				using( var writer = new StreamWriter( outPipe ) )
				{
					writer.AutoFlush = true;
					//1.Config: everything after the sync command up to the end of the server's pipe
					WaitCmd( reader, CMD_SYNC );
					var cfg = Helper.DeserializeFromString<LegacyImportCfg>( reader.ReadToEnd() );
					Send( writer, CMD_READY );
					//2.Import; a failed write (the server closed the pipe on cancel) stops it as well
					try
					{
						var importer = LegacyXmlImporter.FullImporter( cfg, GetMeta( cfg.Lang ) );
						importer.ProgressChanged += ( s, e ) => Send( writer, FormatProgressString( e.ProgressPercentage, e.UserState as string ) );
						importer.Process();
					}
					catch( Exception ex )
					{
						Send( writer, FormatErrorString( ex.Message ) );
					}
				}
			}
			// After a cancel the server has closed its pipe: writing to it, or closing it, fails,
			// and there is no one left to tell.
			catch( IOException ) { }
		}
		//-------------------------------------------------------
	}
}
