// Shared set-up: a fresh engine with the example's scenes, PlayerPrefs in a new file, and the log
// lines kept for the test to read, and the NTP responder that the Logo scene's Server_Time asks. The engine is one per process, so tests run one at a time.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
    protected readonly List<string> Log = new List<string>();
    readonly string prefsFile = Path.GetTempFileName();
    protected readonly Ntp.NtpResponder ntp = StartResponder();

    protected GameTest()
    {
        Engine.Reset();
        PlayerPrefs.SetPath(prefsFile);
        PlayerPrefs.DeleteAll();
        Application.logMessageReceived += Record;
        Scenes.Register();
    }

    /// <summary>Port 123 is free again as soon as another test run's responder closes.</summary>
    static Ntp.NtpResponder StartResponder()
    {
        for (var waited = 0; ; waited += 50)
        {
            try { return new Ntp.NtpResponder(); }
            catch (System.Net.Sockets.SocketException) when (waited < 120000) { System.Threading.Thread.Sleep(50); }
        }
    }

    void Record(string text, string stack, LogType type) => Log.Add(type + ": " + text);

    public void Dispose()
    {
        Application.logMessageReceived -= Record;
        Engine.Reset();
        ntp.Dispose();
        File.Delete(prefsFile);
    }

    /// <summary>Errors and exceptions that scripts logged.</summary>
    protected IEnumerable<string> Errors => Log.Where(l => l.StartsWith("Error") || l.StartsWith("Exception"));

    protected static T Find<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();
}
