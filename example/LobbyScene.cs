// The Lobby scene's core: Game_Manager on "GameManager" with its windows, and the lobby scripts of
// hearts, play buttons, game mode, daily gift, upgrades, shop ad timers, language, back key and sound.
using UnityEngine;

public static partial class Scenes
{
    static partial void LobbyCore()
    {
        var gm = Make<Game_Manager>("GameManager", null, "GameManager");
        gm.Sound_Source = gm.gameObject.AddComponent<AudioSource>();
        gm.gameObject.AddComponent<TweenManager>();
        gm.GoldT = Make<UILabel>("GoldT");
        gm.Option = Window("Option");
        gm.Gacha_List = Window("Gacha_List");
        gm.Store = Window("Store");
        gm.GameModeSelect = Window("GameModeSelect");
        gm.ChallengeMode = Window("ChallengeMode");
        gm.NoADS = Make("NoADS");
        gm.ShopNoADS = Make("ShopNoADS", gm.Store.transform);
        gm.RestorePurchases_Warning = Window("RestorePurchases_Warning");
    }

    /// <summary>A closed window of the lobby.</summary>
    static GameObject Window(string name, Transform parent = null)
    {
        var go = Make(name, parent);
        go.SetActive(false);
        return go;
    }
}
