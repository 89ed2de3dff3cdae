// The scenes of the game, built in code with the real classes: only the objects that the scripts
// look up, with blank art. Scene builders run when a scene loads (see Engine.LoadScene).
using UnityEngine;

public static partial class Scenes
{
    public const string Logo = "0_Scene/Logo";
    public const string Tutorial = "0_Scene/0_Tutorial";
    public const string Lobby = "0_Scene/1_Lobby";
    public const string Play = "0_Scene/2_Play";

    /// <summary>Where Server_Time asks for the time (the example's NTP responder).</summary>
    public static string NtpServer = "127.0.0.1";

    public static void Register()
    {
        Engine.RegisterScene(Logo, BuildLogo);
        Engine.RegisterScene(Tutorial, BuildTutorial);
        Engine.RegisterScene(Lobby, BuildLobby);
        Engine.RegisterScene(Play, BuildPlay);
    }

    static void BuildTutorial() { }
    static void BuildLobby() { }
    static void BuildPlay() { }

    /// <summary>An object with the given name (and tag), under a parent if one is given.</summary>
    public static GameObject Make(string name, Transform parent = null, string tag = null)
    {
        var go = new GameObject(name);
        if (tag != null) go.tag = tag;
        if (parent != null) go.transform.SetParent(parent, false);
        return go;
    }

    /// <summary>A component on a new object.</summary>
    public static T Make<T>(string name, Transform parent = null, string tag = null) where T : Component =>
        Make(name, parent, tag).AddComponent<T>();
}
