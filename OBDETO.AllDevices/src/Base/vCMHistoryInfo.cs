/*
 * Wraps a stored history record so it can be shown like a recloser's settings. The constructor
 * keeps the record and copies its firmware version, and Data exposes the record's settings. When
 * those settings are of the history kind, the caption is the record's date, shortened relative to
 * the current time shifted by the recloser's time-zone offset, plus a marker when the record was
 * an upload.
 */
using System;
using OBDETO.CM15.Adapter.Conn;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using CYDENOR.Common;
using MellaVan.Data;
using OBDETO.Localization;

namespace OBDETO.AllDevices.Base
{
    internal class vCMHistoryInfo : vCMInfo
    {
        public vCMHistoryInfo(int id, RecloserNode recloser, HistoryItem hist)
            : base(id, recloser, null, null, null)
        {
			HistItem = hist;
			if (hist != null)
				FwVersion = hist.FwVersion;
        }

        public HistoryItem HistItem { get; private set; }

        public override ICMSettings Data { get { return HistItem == null ? null : HistItem.CMData; } }

        public override string GetCMCaption(eWellknownObjects wko, eLangs lang, bool asHtml, eStngsEditMode editMode)
        {
			// Data is null when HistItem is null; such an info gets the base caption.
			if (Data != null && Data.Kind == eCMSettingsKinds.History)
			{
				// A UTC date is moved to the recloser's local time, so the comparisons below use
				// the shown date and not the stored one.
				var date = HistItem.Date;
				var offset = Recloser.GetTimeZoneUtcOffset();
				if (date.Kind == DateTimeKind.Utc)
					date = Helper.ToLocalTime(date, offset);

				var dateStr = "";
				var nowLocal = offset.HasValue ? DateTime.Now.Add(offset.Value) : DateTime.Now;
				// The format is picked by how close the date is to now: the same day shows
				// "14:05:09", the same year shows "3 Mar 14:05:09", and another year shows "3 Mar
				// 2021 14:05:09".
				if (nowLocal.Year == date.Year)
				{
					if (nowLocal.Month == date.Month)
					{
						if (nowLocal.Day == date.Day)
							dateStr = date.ToString("HH:mm:ss");
						else
							dateStr = date.ToString("d MMM HH:mm:ss");
					}
					else
						dateStr = date.ToString("d MMM HH:mm:ss");
				}
				else
				{
					dateStr = date.ToString("d MMM yyyy HH:mm:ss");
				}

				// The HTML form wraps the date in a gray color tag, and the plain form uses the
				// bare text.
				var r = asHtml ? Helper.Fill("<color=gray>{0}</color>", dateStr) : dateStr;
				if (this.HistItem.Direction == eDirection.Upload)
					r += Helper.Fill( asHtml ? " (<color=blue>{0}</color>)" : " ({0})", T.write.Get(lang));

				return r;
			}
			else
				return base.GetCMCaption(wko, lang, asHtml, editMode);
        }
    }
}
