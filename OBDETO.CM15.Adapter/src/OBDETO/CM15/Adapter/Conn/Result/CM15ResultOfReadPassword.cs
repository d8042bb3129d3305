/*
 * Read-data result that also exposes the password, which is passed to the base result as its data
 * and kept separately in Password.
 */
using System.Text;

namespace OBDETO.CM15.Adapter.Conn.Result
{
    public class CM15ResultOfReadPassword : CM15ResultOfReadData
	{
		internal CM15ResultOfReadPassword(

            eCmd cmd,
			Conn.Connection conn,
            int requestId,
            Protocol.eCM15status status,
			string password,
			Structs.DSDP? dsdp
			) : base(cmd, conn, requestId, status, password, dsdp)
		{
			this.Password = password;
		}
		public string Password { get; private set; }

		public override string ToString()
		{
			var sb = new StringBuilder(base.ToString());

			// Appended directly after the base text, with no separator.
			sb.AppendFormat("Password='{0}'",this.Password);
			return sb.ToString();
		}
	}
}
