/*
 * Holds one immutable set of values: a session id, a time, a well-known object kind, a download
 * path and a download id, all set once in the constructor and only read afterwards.
 */
using System;
using CYDENOR.Common;
using MellaVan.Data;

namespace OBDETO.Legacy
{
	class StngsLastInfo
	{
		//-------------------------------------------------------
		public readonly int SessId;
		public readonly DateTime Time;
		public readonly eWellknownObjects Wko;
		public readonly string DownloadPath;
		public readonly int DownloadId;//for information only, not used
		//-------------------------------------------------------
		public StngsLastInfo( int sessId, DateTime time, eWellknownObjects wko, string downloadPath, int downloadId )
		{
			this.SessId = sessId;
			this.Time = time;
			this.Wko = wko;
			this.DownloadPath = downloadPath;
			this.DownloadId = downloadId;
		}
		//-------------------------------------------------------
	}
}
