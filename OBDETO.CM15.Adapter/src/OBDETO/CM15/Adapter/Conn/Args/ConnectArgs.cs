/*
 * Bundles the parameters of a connect request, namely device id, recloser type, recloser id and
 * feeder id, into a RequestArgs tagged with eCmd.Connect. ToString formats all four for display.
 */
using System;
using OBDETO.CM15.Structs;

namespace OBDETO.CM15.Adapter.Conn.Args {
    class ConnectArgs : RequestArgs {
        public readonly string DeviceId;
        public readonly eCM15RecloserType RecloserType;
        public readonly string RecloserId;
        public readonly string FeederId;

        /// <summary>
        /// Passes 0 as the connection id, while the other requests in this folder take theirs from
        /// the caller.
        /// </summary>
        public ConnectArgs(
            string deviceId
            , eCM15RecloserType recloserType
            , string recloserId
            , string feederId) : base(eCmd.Connect, 0) {
            DeviceId = deviceId;
            RecloserType = recloserType;
            RecloserId = recloserId;
            FeederId = feederId;
        }

        public override string ToString() {
            return String.Format("Connect. DeviceId={0}, RecloserType={1}, RecloserId={2}, FeederId={3}"
                , DeviceId, RecloserType, RecloserId, FeederId);
        }
    }
}
