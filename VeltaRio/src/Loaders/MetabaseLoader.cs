using System;
using System.ComponentModel;
using CYDENOR.Common;
using OBDETO.AllDevices.Loaders;
using OBDETO.Localization;
using MellaVan.Data;
using OBDETO.Data;
using MellaVan.Data.Transl;
using System.IO;

namespace VeltaRio.Loaders
{
	internal sealed class MetabaseLoader : LoaderBase
	{
		private readonly eLangs Lang;

		public MetabaseLoader(eLangs lang)
		{
			this.Lang = lang;
		}

		public Metabase Result { get; private set; }

		/// <summary>
		/// Loads the metabase for Lang into Result, then merges any saved translation changes into
		/// it and, via MergeUserInterface, for T.
		/// </summary>
		public override void Load(BackgroundWorker worker)
		{
			try
			{
				Result = PathService.LoadMetabase(null, lang: Lang, loadCache: true, wrk: worker);
				// The changes file is optional; without it Result stays as loaded.
				if (File.Exists(PathService.TranslChangesPath))
				{
					TranslChanges changes = TranslChanges.Load(PathService.TranslChangesPath);
					if (changes != null)
					{
						changes.Merge(Result, Lang);
						changes.MergeUserInterface(typeof(T), Lang);
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure, including one during merging, is rethrown wrapped, with the
				// original kept as the inner exception.
				throw new Exception(T.S167.Get(), ex);
			}
		}
	}
}
