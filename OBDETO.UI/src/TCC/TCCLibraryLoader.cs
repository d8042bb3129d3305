/*
 * Gathers TCC libraries from storage and, when device info is given, from the device. Then, when
 * there is a feeder tree, it maps each library key to the reclosers whose device settings use it.
 * Load runs these steps in order and publishes Result only at the end; LibKey_x_CMvIds stays null
 * without a feeder tree.
 */
using System.Collections.Generic;
using System.ComponentModel;
using OBDETO.AllDevices.Base;
using OBDETO.Data.TCC;
using OBDETO.Data;
using CYDENOR.Common;
using OBDETO.Data.Nodes;
using OBDETO.AllDevices;

namespace OBDETO.UI.TCC
{
	internal class TCCLibraryLoader
    {
        private readonly vCMInfo CMInfo;
		private readonly FeederTree FTree;

		public TCCLibraryLoader(vCMInfo cmInfo, FeederTree ftree)
        {
			this.CMInfo = cmInfo;
			this.FTree = ftree;
        }

		/// <summary>
		/// Список библиотек
		/// </summary>
		public List<TCCLibrary> Result
		{
			get;
			private set;
		}

		/// <summary>
		/// Key - LibraryUniqueKey
		/// Value - List(CMvId)
		/// </summary>
		public Dictionary<string, List<string>> LibKey_x_CMvIds
		{
			get;
			private set;
		}

		private void CalcReferences(IEnumerable<TCCLibrary> libsInStorage)
		{
			Dictionary<string, TCCLibrary> libsByUniqueKey = new Dictionary<string, TCCLibrary>();
			foreach (var lib in libsInStorage)
			{
				try
				{
					// Duplicate keys throw from Add and are swallowed, so the first library with a
					// given key is kept.
					libsByUniqueKey.Add(lib.UniqueKey, lib);
				}
				catch { }
			}

			LibKey_x_CMvIds = new Dictionary<string, List<string>>();

			RecloserNode[] reclosers = FTree.GetReclosers();
			foreach (var r in reclosers)
			{
				var settings = RecloserHelper.LoadSettings(r, eCMSettingsKinds.Device);
				if (settings != null)
				{
					TCCLibrary[] libs = settings.GetTCCLibs();
					if (libs != null && libs.Length > 0)
					{
						foreach (var lib in libs)
						{
							var key = lib.UniqueKey;
							// Only keys present in the passed list count; a recloser that lists
							// one key twice is recorded twice.
							if (libsByUniqueKey.ContainsKey(key))
							{
								//в хранилище есть
								List<string> references;
								if (!LibKey_x_CMvIds.TryGetValue(key, out references))
								{
									references = new List<string>();
									LibKey_x_CMvIds.Add(key, references);
								}
								references.Add(r.vId);
							}
						}
					}
				}
			}
		}

		public void Load(BackgroundWorker wrk = null)
		{
			List<TCCLibrary> result = new List<TCCLibrary>();
			var libsInStorage = TCCLibraryManager.GetLibraries();
			result.AddRange(libsInStorage);
			Helper.SetProgress(wrk, 60);

			if (CMInfo != null)
			{
				//добавим библиотеки из ПУ, если их нет в списке
				var libs = CMInfo.Data.GetTCCLibs();
				if (libs != null && libs.Length > 0)
				{
					foreach (var lib in libs)
					{
						// Device libraries whose key is already in storage are skipped; new ones
						// lose their description and are marked as stored on the device.
						if (result.Exists(o => o.UniqueKey == lib.UniqueKey))
							continue; //такая библиотека уже есть
						lib.Description = null;
						lib.StorageType = eTCCStorages.Device;
						result.Add(lib);
					}
				}
			}

			if (FTree != null)
			{
				// References are counted over the merged list, so device-only libraries are mapped
				// too.
				CalcReferences(result);
			}

			Helper.SetProgress(wrk, 100);
			this.Result = result;
		}
    }
}
