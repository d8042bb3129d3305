using System.Collections.Generic;

namespace Microsoft.Shell
{
	/// <summary>
	/// Basic interface that indicates that the class should be a single instance.
	/// </summary>
	public interface ISingleInstanceApp
	{
		/// <summary>
		/// Signals the format of the command line args.
		/// </summary>
		bool SignalExternalCommandLineArgs(IList<string> args);
	}
}
