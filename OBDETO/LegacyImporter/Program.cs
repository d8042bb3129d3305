using System;
using System.Reflection;
using OBDETO.Data;

namespace OBDETO.Legacy
{
	/// <summary>
	/// LegacyImporter.exe &lt;out pipe&gt; &lt;in pipe&gt;: started by LegacyImportIPCServer.Run with
	/// the names of its two pipes; runs the import client on them.
	/// </summary>
	static class Program
	{
		static int Main( string[] args )
		{
			if( args.Length < 2 )
			{
				Console.Error.WriteLine( "Usage: LegacyImporter.exe <out pipe> <in pipe>" );
				return 1;
			}
			// Metabase.zip is looked up next to this exe.
			PathService.Init( Assembly.GetExecutingAssembly().Location );
			new LegacyImportIPCClient().Run( args[0], args[1] );
			return 0;
		}
	}
}
