/*
 * Builds a summary of one connection session from a connlog.xml file. It loads the records and
 * takes the start time, session id, connection type, device id, connection config and firmware
 * version from them. It then gives each record a display message and works out the duration. The
 * firmware version comes from different records depending on the device series, and since records
 * are scanned in order, the last record that supplies it wins.
 */
using System;
using System.Linq;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.Data;
using OBDETO.Data.ConnectionLog;
using OBDETO.RC5;
using OBDETO.RC5.Enums;
using CNotifySrv = OBDETO.RC5.Enums.CNotifySrv;
using MellaVan.Data;
using System.Xml.Serialization;

namespace OBDETO.UI.SessLog
{
	/// <summary>
	/// Данные о последней сессии
	/// </summary>
	[Serializable]
	public class ConnSessionInfo
	{
		public ConnSessionInfo()
		{
		}

		#region Props

		public int SessionId { get; set; }

		/// <summary>
		/// vId ПУ
		/// </summary>
		public string RecloserId { get; set; }

		/// <summary>
		/// vId Фидера
		/// </summary>
		public string FeederId { get; set; }

		public eCMConnectionTypes ConnType { get; set; }

		/// <summary>
		/// Время начала сессии
		/// </summary>
		public DateTime Time { get; set; }

		/// <summary>
		/// Продолжительность
		/// </summary>
		public TimeSpan Duration { get; set; }

		public string FirmwareVerStr { get; set; }
		public Version FirmwareVer { get; set; }
		public string DeviceId { get; set; }

		public eDevSeries DevSeries { get; set; }
		public CMConnectionCfg Cfg { get; set; }
		public ConnLogRec[] Records { get; set; }

		public static ConnSessionInfo Load(string path, eDevSeries series, Metabase meta, eLangs lang, bool devMode)
		{
			// The path must be non-empty and end with connlog.xml; either failure throws
			// ArgumentException naming the path parameter.
			if (Helper.IsEmpty(path))
				throw new ArgumentException("Empty", "path");

            if (!Helper.EndsWithI(path, "connlog.xml"))
				throw new ArgumentException(Helper.Fill("Must be *.{0} file", "connlog.xml"), "path");

			ConnSessionInfo res = new ConnSessionInfo();

			res.DevSeries = series;
			res.Records = ConnLogRec.LoadLog(path).ToArray();

			// With no records, the result keeps a default Time, a zero Duration and no session
			// data, only DevSeries and the empty Records array.
			if (res.Records.Any())
			{
				//первая запись должна быть времени тикон и ПУ
				res.Time = res.Records[0].Time;

                //1 - CONNECTED to...
                //2 - DISCONNECTED
                //3 - <Ошибка
                //4 - <CM Task
                //5 - <FTP

                //FW ver from RecType 1
                foreach (ConnLogRec rec in res.Records)
                {
                    // For T205 the version travels in the serialized notify of a Connected record;
                    // any deserialization or parse failure is swallowed and the version is left as
                    // it was.
                    if (series == eDevSeries.T205 && rec.RecType == eConnLogRecTypes.Connected && !Helper.IsEmpty(rec.SerializedDetails))
                    {
                        try
                        {
                            var ntf = Helper.DeserializeFromString<RC5SrvNotify>(rec.SerializedDetails);
                            var tmpPar = ntf.GetParam(CNotifySrv.paramTypes.paramMPMVersion);
                            if (tmpPar != null && !Helper.IsEmpty(tmpPar.Val))
                            {
                                res.FirmwareVerStr = tmpPar.Val;
                                res.FirmwareVer = RecloserHelper.GetFwVer(tmpPar.Val, eDevSeries.T205);
                            }
                        }
                        catch
                        {
                        }
                    }
                    if (series == eDevSeries.T255 && (int)rec.RecType == 5)
                    {
                        // For T255, only FTP records whose ErrorHid holds the StateResult code are
                        // read. Their details are split into lines, and a line starting with
                        // FwVer= supplies the version, the last such line winning.
                        if (rec.ErrorHid == ((int)eET255FtpConnectionErrors.StateResult).ToString() 
                            && !Helper.IsEmpty(rec.Details))
                        {
                            //ливаем версию
                            try
                            {
                                var r = Helper.Split(rec.Details, Environment.NewLine);
                                foreach (var x in r)
                                {
                                    if (x.StartsWith("FwVer="))
                                    {
                                        res.FirmwareVerStr = Helper.RemovePrefix(x, "FwVer=");
                                        res.FirmwareVer = RecloserHelper.GetFwVer(res.FirmwareVerStr, eDevSeries.T255);
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    if (rec is ConnLogCMTaskRec)
                    {
                        var taskRec = (ConnLogCMTaskRec)rec;
                        // Fields are taken from a connect task only while SessionId is still 0 or
                        // below, so once a task sets a positive id, later connect tasks are
                        // ignored. Its time replaces the first record's time as the session start.
                        if (taskRec.TaskType == eCMTaskTypes.Connect && res.SessionId <= 0)
                        {
                            //Это таск конекта к ПУ
                            res.Time = rec.Time;
                            res.SessionId = taskRec.SessionId;
                            res.ConnType = taskRec.ConnType;
                            res.DeviceId = taskRec.DeviceId;
                            res.FirmwareVerStr = taskRec.FirmwareVer;
                            res.FirmwareVer = RecloserHelper.GetFwVer(taskRec.FirmwareVer, series);
                            res.Cfg = CMConnectionCfg.CreateFromParams(taskRec.Params);
                        }
                    }

					// A message that cannot be built leaves the record's Message unchanged without
					// stopping the loop.
					try
					{
						rec.Message = ConnLogHelper.GetMessage(series, rec, meta, lang, devMode);
					}
					catch { }
                }

				// Duration runs from the chosen start to the last record, e.g. a connect task at
				// 10:00:05 and a last record at 10:12:05 give 12 minutes.
				res.Duration = res.Records.Last().Time.Subtract(res.Time);
			}


			return res;
		}

		#endregion Props
	}
}
