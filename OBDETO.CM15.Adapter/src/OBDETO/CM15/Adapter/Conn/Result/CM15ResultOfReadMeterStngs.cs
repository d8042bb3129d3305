/*
 * Exposes the three meter-settings blocks of a read-settings result, looking each one up under its
 * fixed DS/DP.
 */
using OBDETO.CM15.Adapter.Protocol;
using OBDETO.CM15.Structs;

namespace OBDETO.CM15.Adapter.Conn.Result
{
    // Для запроса RM.READ_METER_STNGS
    public sealed class CM15ResultOfReadMeterStngs : CM15ResultOfReadData
    {
        internal CM15ResultOfReadMeterStngs(eCmd cmd, Connection conn, int requestId, eCM15status status, object data)
            : base(cmd, conn, requestId, status, data, null) { }
        // Общие настройки
        public byte[] General { get { return base.GetData(Structs.DSDP.Read_Meter_Stngs); } }

        // Настройки пассивных тарифов
        public byte[] PassiveTariffSchedule { get { return base.GetData(Structs.DSDP.Read_PassiveTariffSchedule_Stngs); } }

        // Настройки активных тарифов
        public byte[] ActiveTariffSchedule { get { return base.GetData(Structs.DSDP.Read_ActiveTariffSchedule_Stngs); } }

    }
}
