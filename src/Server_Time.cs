/*
 * Asks an NTP server for the current time once at startup and logs it. GetNetworkTime sends one
 * 48-byte UDP request to port 123 of the first resolved address, reads the reply into the same
 * buffer, and converts its timestamp to a DateTime.
 */
using System;
using System.Net;
using System.Net.Sockets;
using UnityEngine;

public class Server_Time : MonoBehaviour
{
    // The NTP server to ask.
    public string NtpServer = "pool.ntp.org";

    public void GetNetworkTime()
    {
        byte[] ntpData = new byte[48];
        ntpData[0] = 0x1B;
        IPAddress[] addresses = Dns.GetHostEntry(NtpServer).AddressList;
        IPEndPoint ipEndPoint = new IPEndPoint(addresses[0], 123);
        Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
        try
        {
            // A lost reply ends the wait after 3 s (a SocketException) instead of freezing the frame.
            socket.ReceiveTimeout = 3000;
            socket.Connect(ipEndPoint);
            socket.Send(ntpData);
            socket.Receive(ntpData);
        }
        finally
        {
            socket.Close();
        }
        // Bytes 40–43 hold whole seconds since 1900 and bytes 44–47 a big-endian fraction of 2^32,
        // so a fraction of 0x80000000 adds 500 ms.
        ulong intPart = (ulong)ntpData[40] << 24 | (ulong)ntpData[41] << 16 | (ulong)ntpData[42] << 8 | (ulong)ntpData[43];
        ulong fractPart = (ulong)ntpData[44] << 24 | (ulong)ntpData[45] << 16 | (ulong)ntpData[46] << 8 | (ulong)ntpData[47];
        ulong milliseconds = (intPart * 1000) + ((fractPart * 1000) / 0x100000000L);
        DateTime networkDatetime = (new DateTime(1900, 1, 1)).AddMilliseconds((long)milliseconds);
        Debug.Log(networkDatetime);
    }
    // Use this for initialization
    void Start()
    {
        GetNetworkTime();
    }


}
