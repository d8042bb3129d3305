using OBDETO.CM15.Adapter.Protocol;
using OBDETO.CM15.Structs;

namespace OBDETO.CM15.Adapter.Conn.Result
{
    // Для запроса чтения настроек связи: общие настройки и таблицы точек трёх протоколов
    public sealed class CM15ResultOfReadCommsStngs : CM15ResultOfReadData
    {
        internal CM15ResultOfReadCommsStngs(eCmd cmd, Connection conn, int requestId, eCM15status status, object data)
            : base(cmd, conn, requestId, status, data, null) { }

        public byte[] General { get { return base.GetData(Structs.DSDP.Read_Comms_Stngs); } }

        public byte[] Points_Modbus { get { return base.GetData(Structs.DSDP.Modbus_Points); } }

        public byte[] Points_DNP3 { get { return base.GetData(Structs.DSDP.DNP3_Points); } }

        public byte[] Points_IEC { get { return base.GetData(Structs.DSDP.IEC_Points); } }
    }
}
