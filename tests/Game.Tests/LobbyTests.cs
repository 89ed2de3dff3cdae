/*
 * Exercises the Lobby scene's bookkeeping: hearts and their refill countdown, purchases and
 * upgrades paid in gold, the daily gift, the shop ad timers, mode choice, toggles, and the back
 * key. Each test seeds ObscuredPrefs or PlayerPrefs, loads Logo then Lobby, and triggers buttons
 * by name through SendMessage. It then checks both the live objects and the values saved back to
 * the prefs. Time rules are checked by advancing the engine clock, and pausing is simulated by
 * broadcasting OnApplicationPause.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

public class LobbyTests : GameTest
{
    /// <summary>The Logo scene's persistent objects, then the lobby and its first frame.</summary>
    static void Lobby()
    {
        Engine.LoadScene(Scenes.Logo);
        Engine.LoadScene(Scenes.Lobby);
        Engine.Frame();
    }

    /// <summary>
    /// Calls a method by name on the named object, as a UI button would. GameObject.Find returns
    /// null for an unknown name, so a wrong name ends in an exception.
    /// </summary>
    static void Send(string name, string method) => GameObject.Find(name).SendMessage(method);

    /// <summary>
    /// Looked up on every use, so it follows whichever Game_Manager the current scene holds.
    /// </summary>
    static Game_Manager GM => Find<Game_Manager>("GameManager");

    [Fact]
    public void HeartsAreCreditedOfflineRefilledByTheCountdownAndSavedOnPause()
    {
        PlayerPrefs.SetString("SaveLastTime", DateTime.Now.AddSeconds(-400).ToString());
        ObscuredPrefs.SetInt("Play_Heart", 4);
        Lobby();
        var timer = Lobby_TimeCheck.instance;
        Assert.Equal(5, timer.Play_Heart); // 4 + 400 / 180, capped at 5

        // With one second left on the countdown, 1.1 s of play adds a heart and restarts the count
        // at 180.
        timer.Play_Heart = 3;
        timer.Play_HeartTimeCount = 1;
        Engine.Run(1.1f);
        Assert.Equal(4, timer.Play_Heart);
        Assert.Equal(180, timer.Play_HeartTimeCount);
        Assert.Equal(0, timer.Quest_Time); // no quest countdown runs, so the away time is not taken

        // The pause broadcast must write the live heart count back to the prefs.
        Engine.MessageAll("OnApplicationPause", true, true);
        Assert.Equal(4, ObscuredPrefs.GetInt("Play_Heart"));
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void QuitSavesTheHeartsOrWipesThePrefsAfterTheHardResetButton(bool hardReset)
    {
        // Gold is seeded so that there is a pref for the wipe to remove.
        ObscuredPrefs.SetInt("Gold", 10);
        Lobby();
        Lobby_TimeCheck.instance.Play_Heart = 2;
        GM.Option_ButtonOn();
        // The static HardReset flag is cleared in finally, so it cannot carry into later tests
        // even if a send throws.
        try
        {
            if (hardReset) Send("HardResetButton", "OnClick");
            Send("GameCloseMenu", "GameClose"); // the quit menu's quit
        }
        finally { Game_Manager.HardReset = false; }
        // Without the reset, quitting saves the two hearts and keeps the prefs. With it, hearts
        // read 0 and neither Gold nor ShopAds_HeartTime remains.
        Assert.Equal(hardReset ? 0 : 2, ObscuredPrefs.GetInt("Play_Heart"));
        Assert.Equal(!hardReset, PlayerPrefs.HasKey("Gold") || PlayerPrefs.HasKey("ShopAds_HeartTime"));
    }

    [Fact]
    public void PlayButtonPlaysTheChosenModeWhichOtherModesLeaveAlone()
    {
        ObscuredPrefs.SetInt("Play_Heart", 5);
        ObscuredPrefs.SetInt("Gacha_Amount", 8);
        Lobby();
        // Tag mode is chosen, then the boss button starts a round in mode 2. Back in the lobby,
        // the play button uses the chosen mode, 1, so boss mode did not replace the choice.
        Send("TagModeButton", "OnClick");
        Send("BossButton", "OnClick");
        Engine.Frame();
        Assert.Equal(2, (int)Find<Play_Manager>("GameManager").GameMode);
        Engine.LoadScene(Scenes.Lobby);
        Engine.Frame();
        Send("PlayButton", "OnClick");
        Engine.Frame();
        Assert.Equal(1, (int)Find<Play_Manager>("GameManager").GameMode);
    }

    // That the play button spends a heart and starts the round is tested in PlayTests.
    [Fact]
    public void TooFewHeartsShowTheMessageThenTheStore()
    {
        ObscuredPrefs.SetInt("Play_Heart", 1);
        Lobby();
        // With only one heart, the heart message is at full scale by 0.2 s. The store opens about
        // two seconds later, and the scene stays the lobby.
        Send("TagButton", "OnClick");
        Engine.Run(0.2f);
        Assert.Equal(Vector3.one, GameObject.Find("HeartMessage").transform.localScale);
        Assert.False(GM.StoreON);
        Engine.Run(2f);
        Assert.True(GM.StoreON && GM.Store.activeSelf);
        Assert.Equal(Scenes.Lobby, Engine.ActiveScene);
    }

    [Fact]
    public void HeartPackTakesGoldAndRefusesWhenGoldIsShort()
    {
        ObscuredPrefs.SetInt("Gold", 200);
        Lobby();
        var hearts = Lobby_TimeCheck.instance.Play_Heart;
        // The first pack adds nine hearts for 150 gold, taking 200 down to 50, and updates the
        // label. The second pack costs more than the 50 left, so nothing changes.
        Send("PlayLimit", "HeartBuy1");
        Send("PlayLimit", "HeartBuyOK");
        Assert.Equal(hearts + 9, Lobby_TimeCheck.instance.Play_Heart);
        Assert.Equal(50, ObscuredPrefs.GetInt("Gold"));
        Assert.Equal("50", GM.GoldT.text);

        Send("PlayLimit", "HeartBuy2");
        Send("PlayLimit", "HeartBuyOK");
        Assert.Equal(hearts + 9, Lobby_TimeCheck.instance.Play_Heart);
        Assert.Equal(50, GM.Gold);
    }

    [Fact]
    public void HeartsShowOnceTheTimeCheckerTurnsUpAfterTheLobbyOpens()
    {
        ObscuredPrefs.SetInt("Play_Heart", 5);
        Engine.LoadScene(Scenes.Logo);
        var checker = GameObject.Find("TimeChecker");
        checker.SetActive(false); // not found by its tag when the lobby starts
        Engine.LoadScene(Scenes.Lobby);
        Engine.Frame();
        // The checker is shown again a frame after the lobby started. Within 1.1 s the label must
        // read 5 hearts, and no error may mention PlayLimit_Checker.
        checker.SetActive(true);
        Engine.Run(1.1f);
        Assert.Equal("5", Find<UILabel>("Play_Heart").text);
        Assert.DoesNotContain(Errors, e => e.Contains("PlayLimit_Checker"));
    }

    [Theory]
    [InlineData(7, false)]
    [InlineData(8, true)]
    public void TagModeButtonShowsFromEightUnitsAndFlipsTheMode(int units, bool shown)
    {
        Lobby();
        // Owning units 1 to n and buying once saves Chr_n. The tag mode button shows only when n
        // reaches 8.
        for (int n = 1; n <= units; n++) ObscuredPrefs.SetInt("Gacha_" + n, 1);
        GM.MoneyGachaBuy();
        Assert.Equal(1, PlayerPrefs.GetInt("Chr_" + units));
        Engine.LoadScene(Scenes.Lobby);
        Engine.Frame();
        var mode = Find<Lobby_UI_GameMode>("GameMode");
        Assert.Equal(shown, mode.TagModeButton.activeSelf);

        // ChangeMode flips the saved GameMode between 1 and 0.
        mode.ChangeMode();
        Assert.Equal(1, ObscuredPrefs.GetInt("GameMode"));
        mode.ChangeMode();
        Assert.Equal(0, ObscuredPrefs.GetInt("GameMode"));
    }

    [Fact]
    public void DayGiftPaysOncePerDay()
    {
        // Day 3 pays 200 gold about four seconds in and moves the day to 4. Loading the lobby
        // again pays nothing more.
        ObscuredPrefs.SetInt("WhatDay", 3);
        Lobby();
        Engine.Run(4.1f);
        Assert.Equal(200, ObscuredPrefs.GetInt("Gold"));
        Assert.Equal(4, ObscuredPrefs.GetInt("WhatDay"));

        Engine.LoadScene(Scenes.Lobby);
        Engine.Run(4.1f);
        Assert.Equal(200, ObscuredPrefs.GetInt("Gold"));
        Assert.Equal("200", GM.GoldT.text);
    }

    [Fact]
    public void UpgradeRaisesTheLevelForItsPrice()
    {
        ObscuredPrefs.SetInt("Gold", 120);
        Lobby();
        Send("LvUp", "PowerUp"); // level 0 costs 100
        Assert.Equal(1f, ObscuredPrefs.GetFloat("lvPow"));
        Assert.Equal(20, ObscuredPrefs.GetInt("Gold"));
        Send("LvUp", "PowerUp"); // level 1 costs 150
        // At 20 gold the level-1 price of 150 is refused, leaving the level and the gold as they
        // were.
        Assert.Equal(1f, ObscuredPrefs.GetFloat("lvPow"));
        Assert.Equal(20, GM.Gold);
    }

    [Fact]
    public void ShopAdButtonsShowWhenTheirTimersRunOut()
    {
        // With 100 s saved on the heart-ad timer, the label reads 01:39 after a second. The coin
        // ad has no saved timer and is ready at once, and noads hides the NoADS object.
        ObscuredPrefs.SetInt("ShopAds_HeartTime", 100);
        ObscuredPrefs.SetInt("noads", 1);
        Lobby();
        Engine.Run(1.1f);
        var ads = Find<Lobby_UI_ShopAds_TimeChecker>("ShopAds_TimeChecker");
        Assert.Equal("01:39", ads.ShopAds_HeartLabel.text);
        Assert.False(ads.ShopAds_HeartTime_Button.activeSelf);
        Assert.True(ads.ShopAds_CoinTime_Button.activeSelf);
        Assert.False(ads.ShopAds_CoinLabel.gameObject.activeSelf);
        Assert.False(GM.NoADS.activeSelf);
    }

    [Theory]
    [InlineData(Scenes.Lobby)]
    [InlineData(Scenes.Play)]
    public void TimeAwayComesOffTheShopAdTimersOnceInAnyScene(string scene)
    {
        ObscuredPrefs.SetInt("ShopAds_HeartTime", 500);
        Engine.LoadScene(Scenes.Logo);
        Engine.LoadScene(scene);
        Engine.Frame();
        // Pausing, then resuming with a save time 400 s back, takes 400 off the 500 s timer. The
        // result is the same in the lobby and in play.
        Engine.MessageAll("OnApplicationPause", true, true);
        PlayerPrefs.SetString("SaveLastTime", DateTime.Now.AddSeconds(-400).ToString());
        Engine.MessageAll("OnApplicationPause", false, true);
        Assert.Equal(100, Lobby_TimeCheck.instance.ShopAds_HeartTime);
    }

    [Fact]
    public void LanguageTogglesChooseTheLanguage()
    {
        Lobby();
        Send("Toggle_Chinese", "OnClick");
        Assert.Equal("Chinese", Localization.language);
        // A second click on English still leaves English, so the toggle selects rather than flips.
        Send("Toggle_English", "OnClick");
        Send("Toggle_English", "OnClick");
        Assert.Equal("English", Localization.language);
    }

    [Fact]
    public void BackKeyClosesTheOpenWindowFirstThenOpensTheQuitMenu()
    {
        Lobby();
        GM.Store_On();
        var quitMenu = Find<GameCloseMenu>("GameCloseMenu").GameCloseMenuButton;
        // With the store open, the first press closes the store, the second opens the quit menu,
        // and the third closes the quit menu. There is a 0.6 s wait after each press.
        for (int press = 0; press < 3; press++)
        {
            Input.SetKey(KeyCode.Escape, true);
            Engine.Frame();
            Input.SetKey(KeyCode.Escape, false);
            Engine.Run(0.6f);
            Assert.False(GM.StoreON);
            Assert.Equal(press == 1, quitMenu.activeSelf);
        }
    }

    [Fact]
    public void HeldBackKeyClosesOneWindowPerCooldown()
    {
        Lobby();
        GM.Store_On();
        GM.Gacha_List_On();
        // While the key is held, only the unit list closes within 0.1 s. The store stays open
        // until the cooldown lets a second close through by 0.6 s.
        Input.SetKey(KeyCode.Escape, true);
        Engine.Run(0.1f);
        Assert.False(GM.Gacha_List_On_Check);
        Assert.True(GM.StoreON);
        Engine.Run(0.5f);
        Assert.False(GM.StoreON);
    }

    [Fact]
    public void ClosingThePlaySceneLobbyButtonHidesIt()
    {
        Lobby();
        var close = Find<GameCloseMenu>("GameCloseMenu");
        // In the play-scene setup, Escape shows the lobby button and sets the time scale to 0.
        // LobbyButtonClose hides the button and puts the time scale back to 1.
        close.PlayScene = true;
        close.LobbyButton = new GameObject("LobbyButton");
        close.LobbyButton.SetActive(false);
        Input.SetKey(KeyCode.Escape, true);
        Engine.Frame();
        Input.SetKey(KeyCode.Escape, false);
        Assert.True(close.LobbyButton.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        close.SendMessage("LobbyButtonClose");
        Engine.Frame();
        Assert.False(close.LobbyButton.activeSelf);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void HelpPictureAndSoundToggle()
    {
        Lobby();
        Send("Lobby_UI_Tutorial", "Lobby_Tutorial");
        Assert.True(Find<Lobby_UI_Tutorial>("Lobby_UI_Tutorial").Tutorial_IMG.activeSelf);
        var volume = GM.GetComponent<AudioSource>();
        // SoundOn 1 goes with volume 0. Toggling again sets SoundOn 0 and volume 0.2.
        Send("Lobby_UI_Tutorial", "SoundOnOff");
        Assert.Equal(1, PlayerPrefs.GetInt("SoundOn"));
        Assert.Equal(0f, volume.volume);
        Send("Lobby_UI_Tutorial", "SoundOnOff");
        Assert.Equal(0, PlayerPrefs.GetInt("SoundOn"));
        Assert.Equal(0.2f, volume.volume);
    }
}
