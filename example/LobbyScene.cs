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
        Button("HardResetButton", gm.gameObject, "HardReset_Button").transform.SetParent(gm.Option.transform, false);
        gm.Gacha_List = Window("Gacha_List");
        gm.Store = Window("Store");
        gm.GameModeSelect = Window("GameModeSelect");
        gm.ChallengeMode = Window("ChallengeMode");
        gm.NoADS = Make<Lobby_UI_ADBuy_Check>("NoADS").gameObject;
        gm.ShopNoADS = Make<Lobby_UI_ADBuy_Check>("ShopNoADS", gm.Store.transform).gameObject;
        gm.RestorePurchases_Warning = Window("RestorePurchases_Warning");
        Make<Lobby_Stage_Manger>("Stage_Manager");

        // Hearts and play buttons (each button sends its mode's handler to the checker).
        var hearts = Make<Lobby_UI_PlayLimit_Checker>("PlayLimit");
        hearts.GM = gm;
        hearts.Play_HeartTimeCount_Label = Make<UILabel>("Play_HeartTimeCount", hearts.transform);
        hearts.Play_Heart_Label = Make<UILabel>("Play_Heart", hearts.transform);
        hearts.Play_HeartTimeCountFull = Make<UILabel>("Play_HeartTimeCountFull", hearts.transform);
        hearts.Play_HeartTimeCountFull.gameObject.SetActive(false);
        hearts.PlayButton_Col = Button("PlayButton", hearts.gameObject, "PlayGame_Heart").gameObject.AddComponent<BoxCollider>();
        hearts.TagButton_Col = Button("TagButton", hearts.gameObject, "PlayTag_Heart").gameObject.AddComponent<BoxCollider>();
        hearts.BossButton_Col = Button("BossButton", hearts.gameObject, "PlayBoss_Heart").gameObject.AddComponent<BoxCollider>();
        hearts.RivalButton_Col = Button("RivalButton", hearts.gameObject, "PlayRival_Heart").gameObject.AddComponent<BoxCollider>();
        hearts.BigBossButton_Col = Button("BigBossButton", hearts.gameObject, "PlayBigBoss_Heart").gameObject.AddComponent<BoxCollider>();
        hearts.HeartMessage = Popup("HeartMessage", 0f);
        hearts.HeartSet = Popup("HeartSet", 1f);
        hearts.HeartBuy = Popup("HeartBuy", 0f);
        hearts.HeartBuyText = Make<UILabel>("HeartBuyText", hearts.HeartBuy.transform);
        hearts.CoinX = Popup("CoinX", 0f);

        // Game mode: the tag-mode button (shown from 8 units on) pops its label when it appears.
        var mode = Make<Lobby_UI_GameMode>("GameMode");
        mode.gameObject.AddComponent<AudioSource>();
        mode.GameMode_Lock = Make("GameMode_Lock", mode.transform);
        mode.GameMode_Button = Make("GameMode_Button", mode.transform);
        mode.TagModeButton = Button("TagModeButton", mode.gameObject, "ChangeMode").gameObject;
        mode.GameMode_Lable = Make<UILabel>("Text", mode.TagModeButton.transform);
        mode.Text = mode.GameMode_Lable.gameObject;
        mode.TagModeButton.SetActive(false);
        mode.TagModeButton.AddComponent<UI_Lobby_GameModeTextScale>().Text = mode.Text;

        // Daily gift: the panel with one icon per day (index 1..7 are the days).
        var gift = Make<DayGift>("DayGift");
        gift.GM = gm;
        gift.giveToGoldUI = Window("DayGift_UI");
        gift.Block = Window("Block");
        gift.DayGet = new GameObject[8];
        for (int i = 0; i < gift.DayGet.Length; i++) gift.DayGet[i] = Window("DayGet" + i, gift.giveToGoldUI.transform);

        // Upgrades: a bar, a base bar and two labels for each of power, speed and life.
        var lv = Make<LvUp>("LvUp");
        lv.GM = gm;
        lv.PriceBase = 100;
        lv.PriceBase2 = 50;
        lv.lvPopWindow = Window("LvUp_Window");
        lv.lvPowUI = Make<UISprite>("lvPow", lv.transform);
        lv.lvSpdUI = Make<UISprite>("lvSpd", lv.transform);
        lv.lvLifeUI = Make<UISprite>("lvLife", lv.transform);
        lv.BasePowUI = Make<UISprite>("BasePow", lv.transform);
        lv.BaseSpdUI = Make<UISprite>("BaseSpd", lv.transform);
        lv.BaseLifeUI = Make<UISprite>("BaseLife", lv.transform);
        lv.powLv = Make<UILabel>("powLv", lv.transform);
        lv.speedLv = Make<UILabel>("speedLv", lv.transform);
        lv.lifeLv = Make<UILabel>("lifeLv", lv.transform);
        lv.powLvNeedGold = Make<UILabel>("powLvNeedGold", lv.transform);
        lv.speedLvNeedGold = Make<UILabel>("speedLvNeedGold", lv.transform);
        lv.lifeLvNeedGold = Make<UILabel>("lifeLvNeedGold", lv.transform);

        // Shop ad timers: a countdown label and an ad button (hidden at scale 0) each.
        var ads = Make<Lobby_UI_ShopAds_TimeChecker>("ShopAds_TimeChecker");
        ads.ShopAds_HeartLabel = Make<UILabel>("ShopAds_HeartLabel", ads.transform);
        ads.ShopAds_CoinLabel = Make<UILabel>("ShopAds_CoinLabel", ads.transform);
        ads.ShopAds_HeartTime_Button = Window("ShopAds_HeartTime_Button", ads.transform);
        ads.ShopAds_CoinTime_Button = Window("ShopAds_CoinTime_Button", ads.transform);
        ads.ShopAds_HeartTime_Button.transform.localScale = Vector3.zero;
        ads.ShopAds_CoinTime_Button.transform.localScale = Vector3.zero;

        // Language: two toggles of one group that tell SetLanguage.
        var language = Make<SetLanguage>("Language");
        foreach (var name in new[] { "Toggle_English", "Toggle_Chinese" })
        {
            var toggle = Make<UIToggle>(name, language.transform);
            toggle.group = 1;
            toggle.startsActive = name.Contains(Localization.language);
            toggle.eventReceiver = language.gameObject;
            toggle.functionName = "ToggleLanguage";
        }

        // Back key: the quit menu and the lobby elements it hides while it is up.
        var close = Make<GameCloseMenu>("GameCloseMenu");
        close.GM = gm;
        close.TimeScale = 1;
        close.GameCloseMenuButton = Window("GameCloseMenuButton");
        close.FreeGoldEff = Window("FreeGoldEff");
        close.LobbyScene_LobbyButton = Make("LobbyScene_LobbyButton");
        close.LobbyScene_GachalistButton = Make("LobbyScene_GachalistButton");

        // Help picture and sound toggle.
        var help = Make<Lobby_UI_Tutorial>("Lobby_UI_Tutorial");
        help.Tutorial_IMG = Window("Tutorial_IMG");
        help.SoundOff_IMG = Window("SoundOff_IMG");
    }

    /// <summary>A closed window of the lobby.</summary>
    static GameObject Window(string name, Transform parent = null)
    {
        var go = Make(name, parent);
        go.SetActive(false);
        return go;
    }

    /// <summary>A popup that TweenManager scales in and out, starting at the given scale.</summary>
    static GameObject Popup(string name, float scale)
    {
        var go = Make(name);
        go.transform.localScale = Vector3.one * scale;
        return go;
    }

    /// <summary>A button that sends functionName to target when clicked.</summary>
    static UIButtonMessage Button(string name, GameObject target, string functionName)
    {
        var button = Make<UIButtonMessage>(name, target.transform);
        button.target = target;
        button.functionName = functionName;
        return button;
    }
}
