// Stand-in for the device side of one CM15 live-link session: the handshake (Version, Noop,
// Login, Device section) and then the strict ping-pong in which every client message gets exactly
// one reply: the next answer fragment, a Query for a missing request fragment, or Noop.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using OBDETO.CM15.Structs;

namespace CM15Controller
{
    internal sealed class Session
    {
        const int SECTION_SLOTS = 32;
        const int SLOT_SIZE = 22; // char serial[16], u8 mode, u8 state, u32 type

        readonly TlsConnection _conn;
        readonly Controller _ctrl;
        readonly int _protocol;

        /// <summary>Fragments of requests still coming in, by request id.</summary>
        readonly Dictionary<ushort, List<byte[]>> _incoming = new Dictionary<ushort, List<byte[]>>();
        /// <summary>Answer fragments (whole Response message payloads) waiting to go out.</summary>
        readonly Queue<byte[]> _outgoing = new Queue<byte[]>();

        public Session(TlsConnection conn, Controller ctrl, int protocol)
        {
            _conn = conn;
            _ctrl = ctrl;
            _protocol = protocol;
        }

        public void Run()
        {
            Cmd cmd;
            byte[] data;

            // 1. Version: the device speaks first.
            if (!Send(Cmd.Version, BitConverter.GetBytes((ushort)_protocol)))
                return;
            if ((data = Receive(out cmd)) == null || cmd != Cmd.Version)
                return;

            // 2. Login: the first one carries no password; a refused login is answered with Noop,
            // after which the client sends its password (it gives up after two).
            if (!Send(Cmd.Noop, null))
                return;
            while (true)
            {
                if ((data = Receive(out cmd)) == null || cmd != Cmd.Login)
                    return;
                if (_ctrl.CheckLogin(data, _protocol))
                    break;
                Console.WriteLine("login refused (no or wrong password)");
                if (!Send(Cmd.Noop, null))
                    return;
            }

            // 3. The device section: this controller alone, in slot 0.
            if (!Send(Cmd.Device, Section()))
                return;
            Console.WriteLine("session open: " + _ctrl.Serial);

            // 4. Requests and answers.
            while ((data = Receive(out cmd)) != null && cmd != Cmd.Quit)
            {
                byte[] reply = null;
                if (cmd == Cmd.Query)
                    reply = TakeFragment(new InFragment(data));
                if (reply != null)
                {
                    if (!Send(Cmd.Query, reply))
                        return;
                }
                else if (_outgoing.Count > 0)
                {
                    if (!Send(Cmd.Response, _outgoing.Dequeue()))
                        return;
                }
                else if (!Send(Cmd.Noop, null))
                    return;
            }
            Console.WriteLine("session closed");
        }

        /// <summary>
        /// Adds a request fragment; when the request is whole its answer is queued. Returns a
        /// resend query (fragment header naming the fragment wanted) when one was skipped.
        /// </summary>
        byte[] TakeFragment(InFragment frag)
        {
            if (frag.Count == 0)
                return null; // the "clear" fragment after the handshake

            List<byte[]> parts;
            if (frag.Number == 0 || !_incoming.TryGetValue(frag.RequestId, out parts))
                _incoming[frag.RequestId] = parts = new List<byte[]>();
            if (frag.Number != parts.Count)
                return Wire.FragmentHeader(Wire.FRAGMENT_HEADER, 0, 0, frag.RequestId, frag.DevLogicalNo, (ushort)parts.Count);
            parts.Add(frag.Data);
            if (parts.Count < frag.Count)
                return null;

            _incoming.Remove(frag.RequestId);
            var packet = new InPacket(parts.SelectMany(o => o).ToArray());
            Do answerDo;
            var body = _ctrl.Handle(packet.DS, packet.DP, packet.Do, packet.Body, out answerDo);
            foreach (var f in Wire.Fragments(frag.RequestId, frag.DevLogicalNo, Wire.Packet(packet.DS, packet.DP, answerDo, body)))
                _outgoing.Enqueue(f);
            return null;
        }

        byte[] Section()
        {
            var buf = new byte[3 + SECTION_SLOTS * SLOT_SIZE];
            buf[2] = 1; // reserved
            var serial = Encoding.ASCII.GetBytes(_ctrl.Serial);
            Array.Copy(serial, 0, buf, 3, Math.Min(16, serial.Length));
            buf[3 + 16] = 1; // mode
            buf[3 + 17] = 1; // state
            BitConverter.GetBytes((uint)_ctrl.Type).CopyTo(buf, 3 + 18);
            return buf;
        }

        bool Send(Cmd cmd, byte[] data)
        {
            return _conn.Write(Wire.Message(cmd, data));
        }

        byte[] Receive(out Cmd cmd)
        {
            try
            {
                return Wire.ReadMessage(_conn, out cmd);
            }
            catch (InvalidDataException exc)
            {
                Console.WriteLine("bad message: " + exc.Message);
                cmd = Cmd.Quit;
                return null;
            }
        }
    }
}
