/*
 * Holds the parameters of an RC5 connect request: the connection config, the session id, the log
 * path and the session flags. Send passes the device id and the config to the WCF client's Connect
 * and returns its reply string. CreateSession later builds an RC5Session from the same values.
 */
using System.Collections.Generic;
using System.ComponentModel;
using OBDETO.Data;
using OBDETO.AllDevices.RC5WcfSvc;
using OBDETO.AllDevices.Base;

namespace OBDETO.AllDevices.RC5.Task
{
    public sealed class RC5ConnectTask : RC5Task, IConnectTask
    {
        /// <summary>
        /// cfg is dereferenced for the base call, so it must not be null here, even though
        /// GetParams checks it.
        /// </summary>
        public RC5ConnectTask(string recloser_vId, string logPath, uint deviceId, CMConnectionCfg cfg, int sessId, bool saveRawResponce, bool autoReadSettingsAfterWrite = true, bool ignoreRecloserTypeMismatch = false)
            : base(eCMTaskTypes.Connect, recloser_vId, deviceId, cfg.ConnectionType, "Connect", null)
        {
            this.Cfg = cfg;
            this.SessionId = sessId;
            this.LogPath = logPath;
            this.SaveRawResponce = saveRawResponce;
            this.AutoReadSettingsAfterWrite = autoReadSettingsAfterWrite;
            this.IgnoreRecloserTypeMismatch = ignoreRecloserTypeMismatch;
        }

        public CMConnectionCfg Cfg { get; private set; }
        public int SessionId { get; private set; }
        public string LogPath { get; private set; }
        public bool SaveRawResponce { get; private set; }
        public bool AutoReadSettingsAfterWrite { get; private set; }
        public bool IgnoreRecloserTypeMismatch { get; private set; }

        public override List<CMTaskParam> GetParams()
        {
            var p = base.GetParams();
            // The config's parameters are appended under the "Cfg" prefix, after the base task
            // parameters.
            if (this.Cfg != null) p.AddRange(this.Cfg.GetParams("Cfg"));
            return p;
        }


        public override string Send(BackgroundWorker worker, RC5DataServiceClient wcfClient)
        {
            return wcfClient.Connect(this.DeviceId, this.Cfg);
        }

        public CMSession CreateSession()
        {
            // Each stored constructor value is passed on to the session unchanged.
            return new RC5Session(this.SessionId
                , this.Recloser_vId, this.LogPath, this.DeviceId, this.ConnType
                , this.Cfg, this.SaveRawResponce, this.AutoReadSettingsAfterWrite, this.IgnoreRecloserTypeMismatch);
        }

    }


}
