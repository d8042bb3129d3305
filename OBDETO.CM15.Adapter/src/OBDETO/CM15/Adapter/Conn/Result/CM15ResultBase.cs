using System;
using System.Text;
using OBDETO.CM15.Structs;

namespace OBDETO.CM15.Adapter.Conn.Result
{
    /// <summary>
    /// Базовый тип результата выполнения задания
    /// </summary>
    public class CM15ResultBase : ICloneable
    {
        /// <summary>
        /// Время получения результата
        /// </summary>
        public readonly DateTime Time;

        /// <summary>
        /// ID запроса, которому соответствует результат, или Null, если запрос является служебным
        /// </summary>
        public readonly int? RequestId;

        /// <summary>
        /// ID соединения, по которому прибыл результат
        /// </summary>
        public readonly UInt32 ConnectionId;

        /// <summary>
        /// Номер фидера
        /// </summary>
        public readonly string FeederId;
        /// <summary>
        /// Номер рекладера/ТП
        /// </summary>
        public readonly string RecloserId;
        /// <summary>
        /// Тип контроллера
        /// </summary>
        public readonly eCM15RecloserType RecloserType;
        /// <summary>
        /// Уникальный номер устройства (УНУ), счетчика, комму-
        /// тационного аппарата и т.д.
        /// </summary>
        public readonly string DeviceId;
        /// <summary>
        /// Номер устройства на шине
        /// </summary>
        public readonly byte? DevLogicalNo;

        /// <summary>
        /// With a null connection, the connection fields keep their defaults: ConnectionId 0, null
        /// strings, default RecloserType, and null DevLogicalNo.
        /// </summary>
        internal CM15ResultBase(Connection conn, int? requestId)
        {
            // Local time when this object is created, not when the device sent the reply.
            this.Time = DateTime.Now;
            this.RequestId = requestId;

            if (conn != null)
            {
                this.ConnectionId = conn.Id;
                this.FeederId = conn.FeederId;
                this.RecloserId = conn.RecloserId;
                this.RecloserType = conn.RecloserType;
                this.DeviceId = conn.DeviceId;
                this.DevLogicalNo = conn.DevLogicalNo;
            }
        }

        /// <summary>
        /// Значение поля "UniqueNumberOfDevice" в числовом формате
        /// </summary>
        public UInt32? iDeviceId
        {
            get
            {
                UInt32 uniqueNumber;
                // Null when DeviceId is empty, not a number, or outside UInt32. For example, "123"
                // gives 123, and "-1" or "4294967296" give null.
                if (!string.IsNullOrEmpty(this.DeviceId) &&
                    UInt32.TryParse(this.DeviceId, out uniqueNumber))
                {
                    return uniqueNumber;
                }
                return null;
            }
        }

        /// <summary>
        /// Shallow copy, so referenced objects such as data arrays are shared with the clone.
        /// </summary>
        public virtual object Clone()
        {
            return this.MemberwiseClone();
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            // A ConnectionId of 0 means no connection and is left out.
            if (this.ConnectionId > 0)
                sb.AppendLine("ConnectionId=" + this.ConnectionId);
            if (this.RequestId.HasValue)
                sb.AppendLine("RequestId=" + this.RequestId);
            sb.AppendLine("RecloserType=" + RecloserType);
            sb.AppendLine("DeviceId=" + DeviceId);
            if (this.DevLogicalNo.HasValue)
                sb.AppendLine("DevLogicalNo=" + this.DevLogicalNo.Value);
            return sb.ToString();
        }
    }
}
