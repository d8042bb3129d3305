/*
 * Routes connection-log message building to the helper for a device series. Each series has one
 * helper instance, created once and shared by every call. Each public method picks the helper and
 * forwards its arguments unchanged.
 */
using CYDENOR.Common;
using OBDETO.Data.ConnectionLog;
using MellaVan.Data;
using MellaVan.Data.DAL;
using OBDETO.Localization;
using System.Collections.Generic;

namespace OBDETO.AllDevices
{
    public static class ConnLogHelper
    {
		private static readonly RC5.RC5ConnLogHelper _rc5 = new OBDETO.AllDevices.RC5.RC5ConnLogHelper();
		private static readonly CM15.CM15ConnLogHelper _cm15 = new OBDETO.AllDevices.CM15.CM15ConnLogHelper();

		/// <summary>
		/// Only rc5 and cm15 are mapped. Any other series, such as cm18, throws
		/// UnsupportedDevSeriesException.
		/// </summary>
		private static ConnLogHelperBase GetInstance(eDevSeries series)
		{
			switch (series)
			{
				case eDevSeries.rc5: return _rc5;
				case eDevSeries.cm15: return _cm15;
				default: throw new Data.UnsupportedDevSeriesException(series);
			}
		}

		/// <summary>
		/// This overload and the second GetErrorMessage overload call the same helper method as
		/// their out-parameter versions and discard the error reason.
		/// </summary>
		public static string GetMessage(eDevSeries series, ConnLogRec rec, Metabase meta, eLangs lang, bool withDetails = false)
		{
			Data.eConnErrReason errReason;
			return GetInstance(series).GetMessage(rec, out errReason, meta, lang, withDetails);
		}

        public static string GetMessage(eDevSeries series, ConnLogRec rec, out Data.eConnErrReason errReason, Metabase meta, eLangs lang, bool withDetails)
        {
            return GetInstance(series).GetMessage(rec, out errReason, meta, lang, withDetails);
        }

		public static string GetErrorMessage(eDevSeries series, string errorHid, Data.eCMConnectionTypes connType, out Data.eConnErrReason errReason, Metabase meta, eLangs lang, string serDetails = null)
		{
			return GetInstance(series).GetErrorMessage(errorHid, connType, out errReason, meta, lang, serDetails);
		}

		public static string GetErrorMessage(eDevSeries series, string errorHid, Data.eCMConnectionTypes connType, Metabase meta, eLangs lang, string serDetails = null)
		{
			Data.eConnErrReason reason;
			return GetInstance(series).GetErrorMessage(errorHid, connType, out reason, meta, lang, serDetails);
		}

		public static void SetConnLogMessage(eDevSeries series, IEnumerable<ConnLogRec> records, Metabase meta, eLangs lang, bool withDetails)
        {
			GetInstance(series).SetConnLogMessage(records, meta, lang, withDetails);
        }
	}
}
