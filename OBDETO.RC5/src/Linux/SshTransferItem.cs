/*
 * Describes one SSH file transfer between a local path and a remote path, tagged with its
 * direction; the two sealed subclasses only fix the direction to Upload or Download.
 */
using System;

namespace OBDETO.RC5.Linux {
	internal class SshTransferItem {
		public enum Direction { Upload, Download }

		public SshTransferItem(string localPath, string remotePath, Direction direction) {
			// Each instance gets a new GUID string, so two items with the same paths and direction
			// still have distinct Ids.
			Id = System.Guid.NewGuid().ToString();
			LocalPath = localPath;
			RemotePath = remotePath;
			Type = direction;
		}

		public string Id { get; private set; }
		public string LocalPath { get; private set; }
		public string RemotePath { get; private set; }
		public Direction Type { get; private set; }
	}

	internal sealed class SshUpload : SshTransferItem {
		public SshUpload(string localPath, string remotePath)
			: base(localPath, remotePath, Direction.Upload) { }
	}

	internal sealed class SshDownload : SshTransferItem {
		public SshDownload(string localPath, string remotePath)
			: base(localPath, remotePath, Direction.Download) { }
	}
}
