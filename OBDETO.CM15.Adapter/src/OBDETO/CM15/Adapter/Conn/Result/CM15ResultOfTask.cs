/*
 * Holds the command, status, optional DS/DP and raw data object of a finished task, on top of the
 * connection details from the base class, and adds them to the text form.
 */
using System.Text;
using OBDETO.CM15.Adapter.Protocol;
using OBDETO.CM15.Structs;

namespace OBDETO.CM15.Adapter.Conn.Result
{
    /// <summary>
    /// Результат задания
    /// </summary>
    public class CM15ResultOfTask : CM15ResultBase
    {
        /// <summary>
        /// Команда демодуля
        /// </summary>
        internal readonly eCmd Command;

        /// <summary>
        /// Статус выполнения запроса
        /// </summary>
        public readonly eCM15status Status;

        /// <summary>
        /// DS/DP
        /// </summary>
        internal readonly DSDP? DSDP;

        internal CM15ResultOfTask(eCmd cmd, Connection conn, int requestId, eCM15status status, object data, DSDP? dsdp)
            : base(conn, requestId)
        {
            this.Command = cmd;

            this.Status = status;
            this.Data = data;
            this.DSDP = dsdp;
        }

        // Получить данные. Тип данных зависит от команды/запроса
        protected object Data { get; private set; }

        // Получить данные
        protected object GetInternalData()
        {
            return this.Data;
        }

        public string CommandName
        {
            get { return this.Command.ToString(); }
        }

        public override string ToString()
        {
            var sb = new StringBuilder(base.ToString());
            sb.AppendLine("Command=" + this.Command);
            sb.AppendLine("Status=" + this.Status);
            if (this.DSDP.HasValue)
            {
                // Printed as DS:DP followed by a separate line break, since AppendFormat adds
                // none.
                sb.AppendFormat("DSDP={0}:{1}", this.DSDP.Value.DS, this.DSDP.Value.DP);
                sb.AppendLine();
            }
            if (this.Data != null)
                sb.AppendLine("Data=" + this.Data);
            return sb.ToString();
        }
    }
}
