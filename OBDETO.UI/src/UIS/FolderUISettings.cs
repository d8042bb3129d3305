/*
 * Serializable UI settings for a folder node. Load deserializes them from a file and stamps
 * version 2 whatever was stored, and SaveToFile writes them back.
 */
using System;

namespace OBDETO.UI.UIS
{
	[Serializable]
	public class FolderUISettings : BaseNodeUISettings
	{
		const int VER = 2;

		public FolderUISettings() : base(VER)	{}

		public static FolderUISettings Load(string path)
		{
			FolderUISettings res = CYDENOR.Common.Helper.DeserializeFromFile<FolderUISettings>(path);
			res.Version = VER;
			return res;
		}

		protected override void SaveToFile(string path)
		{
			CYDENOR.Common.Helper.Serialize(this, path);
		}
	}
}
