// The start: registers the scenes, starts the NTP responder, loads the Logo scene and runs frames
// for the given number of seconds, doing the timed input given on the command line.
//
//   dotnet run --project example -- [seconds] [--prefs FILE] [--at TIME ACTION]...
//
// ACTION is one of:
//   send:OBJECT:METHOD[:ARG]   send a message to the active object of that name (a button's OnClick,
//                              OnMouseDown, or a script method); ARG, if given, is passed as an int
//                              when it is a whole number, otherwise as a string
//   key:KEYCODE:down|up        press or release a key (Escape is the back key)
//   pause | resume | quit      OnApplicationPause(true/false) or OnApplicationQuit to every script
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        float seconds = 5f;
        var prefs = Path.Combine(Directory.GetCurrentDirectory(), "playerprefs.txt");
        var actions = new List<KeyValuePair<float, string>>();
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--prefs") prefs = args[++i];
            else if (args[i] == "--at") { actions.Add(new KeyValuePair<float, string>(float.Parse(args[i + 1], CultureInfo.InvariantCulture), args[i + 2])); i += 2; }
            else seconds = float.Parse(args[i], CultureInfo.InvariantCulture);
        }
        actions.Sort((a, b) => a.Key.CompareTo(b.Key));

        PlayerPrefs.SetPath(prefs);
        using (new Ntp.NtpResponder())
        {
            Scenes.Register();
            Engine.LoadScene(Scenes.Logo);
            int next = 0;
            while (Time.unscaledTime < seconds && !Application.QuitCalled)
            {
                while (next < actions.Count && actions[next].Key <= Time.unscaledTime + 1e-4f) Do(actions[next++].Value);
                Engine.Frame();
            }
        }
        return 0;
    }

    static void Do(string action)
    {
        Debug.Log("[input] " + action);
        var p = action.Split(':');
        switch (p[0])
        {
            case "send":
                var go = GameObject.Find(p[1]);
                if (go == null) Debug.LogWarning("[input] no active object named " + p[1]);
                else go.SendMessage(p[2], p.Length > 3 ? Argument(p[3]) : null, SendMessageOptions.DontRequireReceiver);
                break;
            case "key":
                Input.SetKey((KeyCode)Enum.Parse(typeof(KeyCode), p[1]), p[2] == "down");
                break;
            case "pause": Engine.MessageAll("OnApplicationPause", true, true); break;
            case "resume": Engine.MessageAll("OnApplicationPause", false, true); break;
            case "quit": Engine.MessageAll("OnApplicationQuit"); Application.Quit(); break;
            default: Debug.LogWarning("[input] unknown action " + action); break;
        }
    }

    /// <summary>A whole number is passed as an int (e.g. the shop's Buy_Coin(int)), anything else as a string.</summary>
    static object Argument(string text) => int.TryParse(text, out var n) ? (object)n : text;
}
