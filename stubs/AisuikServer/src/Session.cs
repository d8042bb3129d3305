// Stand-in for SQL Server (the AISUiK database server of 004 Psi): one client connection, spoken in
// TDS 7.4 as MS-TDS describes it: PRELOGIN (no encryption), LOGIN7, SQL batch, RPC and attention
// messages; every answer is one tabular-result message.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace AisuikServer
{
    class Session
    {
        const int PRELOGIN = 0x12, LOGIN7 = 0x10, SQLBATCH = 0x01, RPC = 0x03, ATTENTION = 0x06, REPLY = 0x04;

        readonly TcpClient client;
        readonly NetworkStream net;
        readonly Database db;
        readonly int id;
        int packetSize = 4096;

        public Session(TcpClient client, Database db, int id)
        {
            this.client = client; this.db = db; this.id = id;
            net = client.GetStream();
        }

        void Log(string fmt, params object[] args) { Program.Log("#" + id + " " + string.Format(fmt, args)); }

        public void Run()
        {
            try
            {
                using (client)
                {
                    int type, status;
                    byte[] msg;
                    while ((msg = ReadMessage(out type, out status)) != null)
                    {
                        var w = new TdsWriter();
                        // RESETCONNECTION / RESETCONNECTIONSKIPTRAN: a pooled connection is reused;
                        // SQL Server acknowledges with ENVCHANGE 18.
                        if ((status & 0x18) != 0) w.EnvChangeBytes(18, new byte[0], new byte[0]);
                        switch (type)
                        {
                            case PRELOGIN: Send(PreLoginReply()); continue;
                            case LOGIN7: if (!Login(msg, w)) { Send(w.ToArray()); return; } break;
                            case SQLBATCH: case RPC:
                                try { if (type == SQLBATCH) Batch(msg, w); else Rpc(msg, w); }
                                catch (Exception ex) when (!(ex is IOException || ex is SocketException))
                                {
                                    // e.g. a data file that does not parse: the client gets it as an SQL error
                                    Log("error: {0}", ex);
                                    w = new TdsWriter();
                                    w.Error(50000, 1, 16, "AISUiK stand-in: " + ex.Message, "", 0);
                                    w.Done(type == RPC ? 0xFE : 0xFD, TdsWriter.DONE_ERROR, 0, 0);
                                }
                                break;
                            case ATTENTION: w.Done(0xFD, TdsWriter.DONE_ATTN, 0, 0); break;
                            default:
                                w.Error(40000, 1, 16, "Message type 0x" + type.ToString("X2") + " is not handled by the AISUiK stand-in.", "", 0);
                                w.Done(0xFD, TdsWriter.DONE_ERROR, 0, 0);
                                break;
                        }
                        Send(w.ToArray());
                    }
                }
            }
            catch (Exception ex) when (ex is IOException || ex is SocketException || ex is ObjectDisposedException)
            {
                // the client went away
            }
            finally { Log("closed"); }
        }

        /// <summary>Reads packets (8-byte header: type, status, BE length, SPID, id, window) until EOM.</summary>
        byte[] ReadMessage(out int type, out int status)
        {
            type = status = 0;
            var body = new MemoryStream();
            var h = new byte[8];
            bool first = true;
            while (true)
            {
                if (!ReadFull(h, 8)) return null;
                int len = h[2] << 8 | h[3];
                var p = new byte[len - 8];
                if (!ReadFull(p, p.Length)) return null;
                body.Write(p, 0, p.Length);
                if (first) { type = h[0]; status = h[1]; first = false; }
                if ((h[1] & 0x01) != 0) return body.ToArray();
            }
        }

        bool ReadFull(byte[] buf, int n)
        {
            for (int got = 0; got < n;)
            {
                int r = net.Read(buf, got, n - got);
                if (r <= 0) return false;
                got += r;
            }
            return true;
        }

        /// <summary>Sends one tabular-result message split into packets of the negotiated size.</summary>
        void Send(byte[] data)
        {
            int max = packetSize - 8, off = 0, packetId = 1;
            do
            {
                int n = Math.Min(max, data.Length - off);
                var p = new byte[n + 8];
                p[0] = REPLY;
                p[1] = (byte)(off + n >= data.Length ? 0x01 : 0x00);
                p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8);
                p[4] = 0; p[5] = (byte)id;
                p[6] = (byte)packetId++;
                Array.Copy(data, off, p, 8, n);
                net.Write(p, 0, p.Length);
                off += n;
            } while (off < data.Length);
            net.Flush();
        }

        /// <summary>PRELOGIN answer: VERSION, ENCRYPTION = ENCRYPT_NOT_SUP, INSTOPT, THREADID, MARS off.</summary>
        static byte[] PreLoginReply()
        {
            var opts = new List<KeyValuePair<int, byte[]>>
            {
                new KeyValuePair<int, byte[]>(0x00, new byte[] { 11, 0, 0x0C, 0x38, 0, 0 }),
                new KeyValuePair<int, byte[]>(0x01, new byte[] { 0x02 }),
                new KeyValuePair<int, byte[]>(0x02, new byte[] { 0x00 }),
                new KeyValuePair<int, byte[]>(0x03, new byte[0]),
                new KeyValuePair<int, byte[]>(0x04, new byte[] { 0x00 }),
            };
            var ms = new MemoryStream();
            int offset = opts.Count * 5 + 1;
            foreach (var o in opts)
            {
                ms.WriteByte((byte)o.Key);
                ms.WriteByte((byte)(offset >> 8)); ms.WriteByte((byte)offset);
                ms.WriteByte((byte)(o.Value.Length >> 8)); ms.WriteByte((byte)o.Value.Length);
                offset += o.Value.Length;
            }
            ms.WriteByte(0xFF);
            foreach (var o in opts) ms.Write(o.Value, 0, o.Value.Length);
            return ms.ToArray();
        }

        /// <summary>LOGIN7: any SQL login is accepted; the database must be AISUiK (or none given).</summary>
        bool Login(byte[] msg, TdsWriter w)
        {
            int requested = BitConverter.ToInt32(msg, 8);
            string user = LoginString(msg, 40), database = LoginString(msg, 68);
            Log("login user '{0}', database '{1}', packet size {2}", user, database, requested);
            if (database.Length > 0 && !database.Equals(Program.DatabaseName, StringComparison.OrdinalIgnoreCase))
            {
                w.Error(4060, 1, 11, string.Format("Cannot open database \"{0}\" requested by the login. The login failed.", database), "", 1);
                w.Error(18456, 1, 14, string.Format("Login failed for user '{0}'.", user), "", 1);
                w.Done(0xFD, TdsWriter.DONE_ERROR, 0, 0);
                return false;
            }
            w.EnvChange(1, Program.DatabaseName, "master");
            w.EnvChangeBytes(7, TdsWriter.Collation, new byte[0]);
            w.LoginAck("Microsoft SQL Server");
            if (requested >= 512 && requested <= 32767)
            {
                w.EnvChange(4, requested.ToString(), packetSize.ToString());
                packetSize = requested;
            }
            w.Done(0xFD, 0, 0, 0);
            return true;
        }

        /// <summary>A LOGIN7 OffsetLength field: USHORT offset and USHORT character count.</summary>
        static string LoginString(byte[] msg, int at)
        {
            int ib = msg[at] | msg[at + 1] << 8, cch = msg[at + 2] | msg[at + 3] << 8;
            return Encoding.Unicode.GetString(msg, ib, cch * 2);
        }

        void Batch(byte[] msg, TdsWriter w)
        {
            var r = new TdsReader(msg);
            r.SkipAllHeaders();
            string sql = Encoding.Unicode.GetString(msg, r.Pos, msg.Length - r.Pos);
            Log("SQL: {0}", sql.Trim());
            db.ExecuteSql(sql, w);
        }

        void Rpc(byte[] msg, TdsWriter w)
        {
            string name = null;
            try
            {
                var r = new TdsReader(msg);
                r.SkipAllHeaders();
                int nameLen = r.UShort();
                name = nameLen == 0xFFFF ? "ProcID " + r.UShort() : r.Unicode(nameLen);
                r.UShort(); // OptionFlags
                var ps = new List<RpcParam>();
                // Parameters run to the end, or to a batch separator (0x80 / 0xFF) before a next RPC,
                // which SqlCommand does not send.
                while (!r.AtEnd && msg[r.Pos] != 0x80 && msg[r.Pos] != 0xFF)
                {
                    var p = new RpcParam { Ordinal = ps.Count };
                    p.Name = r.Unicode(r.Byte());
                    int flags = r.Byte();
                    p.Output = (flags & 0x01) != 0;
                    p.Default = (flags & 0x02) != 0;
                    p.Value = r.TypedValue();
                    ps.Add(p);
                }
                Log("RPC {0} {1}", name, Describe(ps));
                db.ExecuteProc(name, ps, w);
            }
            catch (NotSupportedException ex)
            {
                w.Error(8009, 1, 16, ex.Message, "", 0);
                w.Done(0xFE, TdsWriter.DONE_ERROR, TdsWriter.CMD_EXECUTE, 0);
            }
        }

        static string Describe(List<RpcParam> ps)
        {
            var sb = new StringBuilder();
            foreach (var p in ps)
            {
                if (sb.Length > 0) sb.Append(", ");
                sb.Append(p.Name).Append('=');
                sb.Append(p.Value == null ? (p.Default ? "DEFAULT" : "NULL") : p.Value is string ? "'" + p.Value + "'" : Convert.ToString(p.Value, System.Globalization.CultureInfo.InvariantCulture));
                if (p.Output) sb.Append(" OUTPUT");
            }
            return sb.ToString();
        }
    }
}
