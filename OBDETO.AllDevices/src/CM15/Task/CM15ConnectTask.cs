/*
 * Connects to a CM15 device and describes the session that follows. The constructor stores the
 * connection settings and session options. GetParams adds the settings' parameters under the "Cfg"
 * prefix. Send splits the configured address, opens the connector and then sends the connect
 * request. CreateSession builds the session object from the same stored values.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using OBDETO.CM15.Structs;
using OBDETO.Data;
using OBDETO.AllDevices.Properties;
using CYDENOR.Common;
using OBDETO.CM15.Adapter.Conn;

namespace OBDETO.AllDevices.CM15.Task
{
    public sealed class CM15ConnectTask : CM15Task, IConnectTask
    {
        public CM15ConnectTask(string recloser_vId,
			string feeder_vId,
			string logPath,
			string deviceId,
			CMConnectionCfg cfg,
			int sessId,
			bool saveRawResponce,
			bool autoReadSettingsAfterWrite = true)
            : base(eCMTaskTypes.Connect, recloser_vId, deviceId, cfg.ConnectionType, "Connect", null)
        {
            Feeder_vId = feeder_vId;
            Cfg = cfg;
            SessionId = sessId;
            LogPath = logPath;
            SaveRawResponce = saveRawResponce;
			AutoReadSettingsAfterWrite = autoReadSettingsAfterWrite;
        }

        public string Feeder_vId { get; private set; }

        public CMConnectionCfg Cfg { get; private set; }

        public int SessionId { get; private set; }
        
        public string LogPath { get; private set; }

        public bool SaveRawResponce { get; private set; }

		public bool AutoReadSettingsAfterWrite { get; private set; }

        public override List<CMTaskParam> GetParams()
        {
            var res = base.GetParams();

            if (Cfg != null)
                res.AddRange(Cfg.GetParams("Cfg"));
                
            return res;
        }

        public override CM15Request Send(BackgroundWorker worker, CM15Connector connector)
        {
            // IPAddress must have the form "host:port", so "host:4000" gives ip "host" and port
            // 4000. With no colon, col[1] throws IndexOutOfRangeException, and a non-numeric port
            // makes UInt16.Parse throw FormatException.
            var col = Cfg.IPAddress.Split(':');
            var ip = col[0].Trim();
            var port = UInt16.Parse(col[1].Trim());
            var pass = Cfg.UsePassword ? Cfg.Password : null;
            // When no timeout is configured, TimeSpan.MinValue is passed in place of a real
            // duration.
            var timeout = Cfg.TimeoutSec.HasValue ? TimeSpan.FromSeconds(Cfg.TimeoutSec.Value) : TimeSpan.MinValue;
            // The connector must be connected before the connect request can be sent on it.
            connector.Connect(ip, port, pass, timeout);
            return connector.SendConnectTask(DeviceId, eCM15RecloserType.ctr_001, Recloser_vId, Feeder_vId);
        }

		public CMSession CreateSession()
        {
			return new CM15Session(SessionId, Recloser_vId, LogPath, DeviceId, ConnType, Cfg, SaveRawResponce, AutoReadSettingsAfterWrite);
        }
    }
}
