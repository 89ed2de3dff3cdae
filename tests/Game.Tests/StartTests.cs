/*
 * Checks the start-up path. The Logo splash shows its health notice under a Chinese system
 * language and changes to the Lobby at about 2 s. The network clock reads the time from an NTP
 * server, and a frame still ends when that server never answers.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
    [Fact]
    public void SplashShowsTheHealthNoticeInChineseAndLoadsTheLobbyAfterIt()
    {
        // Tutorial_Game set to 1 sends the splash on to the Lobby rather than into the Tutorial.
        PlayerPrefs.SetInt("Tutorial_Game", 1);
        Application.systemLanguage = SystemLanguage.ChineseSimplified;
        Engine.LoadScene(Scenes.Logo);
        var health = GameObject.Find("Logo").transform.Find("Health_Text").gameObject;

        // Runs of 1.95 s and then 0.1 s put the scene change between them, at about 2 s.
        Engine.Run(1.95f);
        Assert.Equal(Scenes.Logo, Engine.ActiveScene);
        Assert.True(health.activeSelf);
        Engine.Run(0.1f);
        Assert.Equal(Scenes.Lobby, Engine.ActiveScene);
    }

    [Fact]
    public void NetworkTimeComesFromTheNtpServerAndASilentOneDoesNotHoldTheFrame()
    {
        var time = new GameObject("Server_Time").AddComponent<Server_Time>();
        time.NtpServer = "127.0.0.1";
        time.GetNetworkTime();
        // The last log line, after its "Log: " prefix, is the fetched time; it must lie within 5 s
        // of UtcNow, so it is read as UTC.
        var logged = DateTime.Parse(Log.Last().Substring("Log: ".Length), CultureInfo.CurrentCulture);
        Assert.InRange((logged - DateTime.UtcNow).TotalSeconds, -5, 5);

        // ntp is released before a socket that only receives is bound to loopback port 123, the
        // standard NTP port the request goes to.
        ntp.Dispose();
        using var silent = new UdpClient(new IPEndPoint(IPAddress.Loopback, 123)); // takes the request, never answers
        // The frame must finish within 10 s, and the silent server must appear as a logged
        // SocketException rather than as a hang.
        Assert.True(Task.Run(() => Engine.Frame()).Wait(10000)); // Start asks it
        Assert.Contains(Errors, e => e.StartsWith("Exception: SocketException"));
    }
}
