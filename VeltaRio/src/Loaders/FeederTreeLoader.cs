using System;
using System.ComponentModel;
using System.Linq;
using CYDENOR.Common;
using OBDETO.AllDevices.Loaders;
using OBDETO.Data;
using OBDETO.Localization;
using VeltaRio.Properties;

namespace VeltaRio.Loaders
{
	/// <summary>
	/// Loads the database tree from the database directories saved in the settings, in their saved
	/// order; a directory whose database is gone still shows as a not-found database.
	/// </summary>
	internal sealed class FeederTreeLoader : LoaderBase
	{
		public FeederTree Result { get; private set; }

		public override void Load(BackgroundWorker worker)
		{
			ReportProgress(worker, T.Loading.Get(), T.Databases.Get());

			var dirs = Settings.Default.DbDirs == null
				? new string[0]
				: Settings.Default.DbDirs.Cast<string>().ToArray();

			Result = FeederTree.Load(dirs, worker);
		}
	}
}
