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

    // Each part of a scene is built by its own file (example/<Scene>Scene*.cs); later parts can
    // find what earlier ones made with GameObject.Find.
    static void BuildTutorial() => TutorialScene();
    static partial void TutorialScene();

    static void BuildLobby()
    {
        LobbyCore();
        LobbyUnitsAndQuests();
        LobbyShop();
        LobbyChallenges();
        LobbyDecorations();
    }
    static partial void LobbyCore();
    static partial void LobbyUnitsAndQuests();
    static partial void LobbyShop();
    static partial void LobbyChallenges();
    static partial void LobbyDecorations();

    static void BuildPlay()
    {
        PlayCore();
        PlayWeapons();
        PlayEnemies();
        PlayBosses();
        PlayUnits();
        PlayDecorations();
    }
    static partial void PlayCore();
    static partial void PlayWeapons();
    static partial void PlayEnemies();
    static partial void PlayBosses();
    static partial void PlayUnits();
    static partial void PlayDecorations();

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
