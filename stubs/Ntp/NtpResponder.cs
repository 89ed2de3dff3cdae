// Stand-in for an NTP time server (the game asks one for the current time): answers each 48-byte
// request on a UDP address of this machine with the current UTC time in the transmit timestamp
// (bytes 40-47: seconds since 1900, then the fraction of a second, big-endian).
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Ntp
{
    public sealed class NtpResponder : IDisposable
    {
        readonly UdpClient socket;
        readonly Thread thread;

        public NtpResponder(string address = "127.0.0.1", int port = 123)
        {
            socket = new UdpClient(new IPEndPoint(IPAddress.Parse(address), port));
            thread = new Thread(Serve) { IsBackground = true, Name = "NTP responder" };
            thread.Start();
        }

        void Serve()
        {
            try
            {
                while (true)
                {
                    var from = new IPEndPoint(IPAddress.Any, 0);
                    var request = socket.Receive(ref from);
                    if (request.Length < 48) continue;
                    socket.Send(Answer(DateTime.UtcNow), 48, from);
                }
            }
            catch (Exception) { }   // closed: the responder ends
        }

        /// <summary>A server reply (mode 4, version 3) carrying the given UTC time.</summary>
        public static byte[] Answer(DateTime utc)
        {
            var reply = new byte[48];
            reply[0] = 0x1C;
            var since1900 = utc - new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            var seconds = (ulong)since1900.TotalSeconds;
            var fraction = (ulong)((since1900.TotalSeconds - seconds) * 0x100000000L);
            for (int i = 0; i < 4; i++)
            {
                reply[40 + i] = (byte)(seconds >> (24 - 8 * i));
                reply[44 + i] = (byte)(fraction >> (24 - 8 * i));
            }
            return reply;
        }

        public void Dispose() => socket.Close();
    }
}
