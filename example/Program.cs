// The start: registers the scenes, starts the NTP responder, loads the Logo scene and runs frames
// for the given number of seconds, doing the timed input given on the command line.
//
//   dotnet run --project example -- [seconds] [--prefs FILE] [--language LANGUAGE] [--at TIME ACTION]...
//
// --language sets Application.systemLanguage (a SystemLanguage name, English by default).
//
// ACTION is one of:
//   send:OBJECT:METHOD[:ARG]   send a message to the active object of that name (a button's OnClick,
//                              OnMouseDown, or a script method); ARG, if given, is passed as an int
//                              when it is a whole number, otherwise as a string
//   key:KEYCODE:down|up        press or release a key (Escape is the back key)
//   touch:X:Y | touch:up       put one finger down at screen point X,Y (or move it there), lift it
//   mouse:DX | mouse:up        hold the left mouse button, the mouse moving DX a frame ("Mouse X"); release
//   drag:OBJECT:DX[:DY]        OnDrag with that Vector2 delta to the active object of that name
//   pause | resume             OnApplicationPause(true/false) to every script
//   quit                       Application.Quit (OnApplicationQuit to every script, the run ends)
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
            else if (args[i] == "--language") Application.systemLanguage = (SystemLanguage)Enum.Parse(typeof(SystemLanguage), args[++i]);
            else if (args[i] == "--at") { actions.Add(new KeyValuePair<float, string>(Number(args[i + 1]), args[i + 2])); i += 2; }
            else seconds = Number(args[i]);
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
            case "touch":
                Input.SetTouches(Finger(p));
                break;
            case "mouse":
                Input.SetMouseButton(0, p[1] != "up");
                Input.SetAxis("Mouse X", p[1] == "up" ? 0 : Number(p[1]));
                break;
            case "drag":
                var dragged = GameObject.Find(p[1]);
                if (dragged == null) Debug.LogWarning("[input] no active object named " + p[1]);
                else dragged.SendMessage("OnDrag", new Vector2(Number(p[2]), p.Length > 3 ? Number(p[3]) : 0), SendMessageOptions.DontRequireReceiver);
                break;
            case "pause": Engine.MessageAll("OnApplicationPause", true, true); break;
            case "resume": Engine.MessageAll("OnApplicationPause", false, true); break;
            case "quit": Application.Quit(); break;
            default: Debug.LogWarning("[input] unknown action " + action); break;
        }
    }

    /// <summary>The finger after touch:X:Y (down, or moved from where it was) or touch:up (lifted);
    /// none when it is lifted already.</summary>
    static Touch[] Finger(string[] p)
    {
        var down = Input.touchCount > 0;
        var was = down ? Input.GetTouch(0) : new Touch();
        if (p[1] == "up") return down ? new[] { new Touch { position = was.position, phase = TouchPhase.Ended } } : new Touch[0];
        var at = new Vector2(Number(p[1]), Number(p[2]));
        return new[] { new Touch { position = at, deltaPosition = down ? at - was.position : new Vector2(), phase = down ? TouchPhase.Moved : TouchPhase.Began } };
    }

    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    /// <summary>A whole number is passed as an int (e.g. the shop's Buy_Coin(int)), anything else as a string.</summary>
    static object Argument(string text) => int.TryParse(text, out var n) ? (object)n : text;
}
