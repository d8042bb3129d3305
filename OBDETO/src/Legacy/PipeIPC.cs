using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Pipes;
using CYDENOR.Common;

namespace OBDETO.Legacy
{
	/// <summary>
	/// Line protocol shared by the import server (the program) and the import client (the helper
	/// process LegacyImporter.exe, or a thread for RunLoopback). The server sends CMD_SYNC and the
	/// XML config, then closes its out pipe; the client answers CMD_READY, then progress lines
	/// ("PROGRESS:&lt;percent&gt;:&lt;text&gt;") and at most one error line ("ERROR:&lt;text&gt;"),
	/// and closes its out pipe when done.
	/// <para/>
	/// The pipes are named pipes: their names are what the server hands to the client on the
	/// command line (on Mono, anonymous pipe handles do not reach a child process).
	/// </summary>
	public abstract class PipeIPC
	{
		//-------------------------------------------------------
		public const string CMD_SYNC = "SYNC";
		public const string CMD_READY = "READY";
		private const string PREFIX_PROGRESS = "PROGRESS:";
		private const string PREFIX_ERROR = "ERROR:";
		//-------------------------------------------------------
		protected abstract void Log( string msg );
		//-------------------------------------------------------
		protected void Send( StreamWriter writer, string line )
		{
			Log( Helper.Fill( "> {0}", line ) );
			writer.WriteLine( line );
		}
		//-------------------------------------------------------
		/// <summary>
		/// Reads lines until the given command; other lines before it are dropped. The end of the
		/// stream before the command means the other side has gone.
		/// </summary>
		protected void WaitCmd( StreamReader reader, string cmd )
		{
			string line;
			while( ( line = reader.ReadLine() ) != null )
			{
				Log( Helper.Fill( "< {0}", line ) );
				if( line == cmd ) { return; }
			}
			throw new IOException( Helper.Fill( "Pipe closed while waiting for {0}", cmd ) );
		}
		//-------------------------------------------------------
		#region Pipes
		/// <summary>
		/// A new pipe name, unique for each pipe of each run.
		/// </summary>
		protected static string NewPipeName()
		{
			return "OBDETO.LegacyImport." + Guid.NewGuid().ToString( "N" );
		}
		//-------------------------------------------------------
		/// <summary>
		/// Waits until the client connects the pipe; throws when the client process exits first.
		/// </summary>
		protected static void WaitForConnection( NamedPipeServerStream pipe, Process client )
		{
			IAsyncResult ar = pipe.BeginWaitForConnection( null, null );
			while( !ar.AsyncWaitHandle.WaitOne( 200 ) )
			{
				if( client != null && client.HasExited )
				{
					throw new IOException( Helper.Fill( "{0} exited with code {1} before it connected", client.StartInfo.FileName, client.ExitCode ) );
				}
			}
			pipe.EndWaitForConnection( ar );
		}
		//-------------------------------------------------------
		protected static NamedPipeClientStream ConnectPipe( string name, PipeDirection direction )
		{
			var pipe = new NamedPipeClientStream( ".", name, direction );
			pipe.Connect( 30000 );
			return pipe;
		}
		#endregion
		//-------------------------------------------------------
		#region Lines
		// Texts are kept on one line: backslash, CR and LF are escaped.
		private static string Escape( string text )
		{
			return ( text ?? "" ).Replace( "\\", "\\\\" ).Replace( "\r", "\\r" ).Replace( "\n", "\\n" );
		}
		//-------------------------------------------------------
		private static string Unescape( string text )
		{
			var sb = new System.Text.StringBuilder( text.Length );
			for( int i = 0; i < text.Length; i++ )
			{
				char c = text[i];
				if( c == '\\' && i + 1 < text.Length )
				{
					char n = text[++i];
					sb.Append( n == 'r' ? '\r' : n == 'n' ? '\n' : n );
				}
				else { sb.Append( c ); }
			}
			return sb.ToString();
		}
		//-------------------------------------------------------
		public static string FormatProgressString( int percent, string msg )
		{
			return PREFIX_PROGRESS + percent.ToString( CultureInfo.InvariantCulture ) + ":" + Escape( msg );
		}
		//-------------------------------------------------------
		public static bool IsProgressString( string line )
		{
			return line != null && line.StartsWith( PREFIX_PROGRESS, StringComparison.Ordinal );
		}
		//-------------------------------------------------------
		/// <summary>
		/// False when the line is not a progress line or its percent is not a number; an empty
		/// text gives a null message.
		/// </summary>
		public static bool ParseProgressString( string line, out int percent, out string msg )
		{
			percent = 0;
			msg = null;
			if( !IsProgressString( line ) ) { return false; }
			string rest = line.Substring( PREFIX_PROGRESS.Length );
			int pos = rest.IndexOf( ':' );
			if( pos < 0 || !int.TryParse( rest.Substring( 0, pos ), NumberStyles.Integer, CultureInfo.InvariantCulture, out percent ) ) { return false; }
			msg = Unescape( rest.Substring( pos + 1 ) );
			if( msg.Length == 0 ) { msg = null; }
			return true;
		}
		//-------------------------------------------------------
		public static string FormatErrorString( string msg )
		{
			return PREFIX_ERROR + Escape( msg );
		}
		//-------------------------------------------------------
		public static bool IsErrorString( string line )
		{
			return line != null && line.StartsWith( PREFIX_ERROR, StringComparison.Ordinal );
		}
		//-------------------------------------------------------
		public static string ParseErrorString( string line )
		{
			return Unescape( line.Substring( PREFIX_ERROR.Length ) );
		}
		#endregion
		//-------------------------------------------------------
	}
}
