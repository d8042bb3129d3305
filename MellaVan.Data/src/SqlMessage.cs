/*
 * Copies the fields of a SqlClient error into an immutable record, tagged with the caller's id and
 * the local time it was captured.
 */
using System.Data.SqlClient;

namespace MellaVan.Data
{
    internal class SqlMessage
    {
        public SqlMessage(SqlError err, string callerId)
        {
            CallerId = callerId;
            Date = System.DateTime.Now;

            Class = err.Class;
            Line = err.LineNumber;
            Message = err.Message;
            Number = err.Number;
            Procedure = err.Procedure;
            Server = err.Server;
            Source = err.Source;
            State = err.State;
        }

        public string CallerId { get; private set; }
        public System.DateTime Date { get; private set; }

        public byte Class { get; private set; }
        public int Line { get; private set; }
        public string Message { get; private set; }
        public int Number { get; private set; }
        public string Procedure { get; private set; }
        public string Server { get; private set; }
        public string Source { get; private set; }
        public byte State { get; private set; }

        public bool IsError
        {
            // Class is the SQL Server severity; only 14 and above count as errors here, so a class
            // 10 informational message gives false.
            get { return Class >= 14; }
        }
    }
}
