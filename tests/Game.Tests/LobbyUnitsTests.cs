/*
 * Checks the lobby features built on units and quests: the quest board's random pick and its star
 * payout and countdown, the unit list's lock marks, grouping and drag scrolling, button message
 * targets, and the flight of pooled gold coins. Tests load Logo then Lobby, call components'
 * public methods or feed mouse input, and read saved prefs and object states after advancing time.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System.Linq;
using UnityEngine;
using Xunit;

public class LobbyUnitsTests : GameTest
{
    /// <summary>
    /// Quest kinds. Each pref holds a kind's target, zero when the kind is not picked, and the kind
    /// plus "Progress" holds the amount done.
    /// </summary>
    static readonly string[] Kinds = { "QuestTime", "QuestCoin", "QuestEnemy", "QuestItem", "QuestBoss", "QuestBullet" };

    static void Lobby()
    {
        Engine.LoadScene(Scenes.Logo);
        Engine.LoadScene(Scenes.Lobby);
    }

    [Fact]
    public void QuestRoundRollsPaysAfterThreeStarsAndRollsAgainWhenTheCountdownEnds()
    {
        ObscuredPrefs.SetString("GiftGetDate", System.DateTime.Now.ToString("yyyyMMdd")); // no day gift
        Lobby();
        Engine.Frame();
        var quest = Find<Lobby_UI_Quest>("Quest");
        quest.QuestBoard();
        // A board picks exactly three kinds, each with a target from 1 to 9, and each progress
        // label shows progress over target.
        var picked = Kinds.Where(k => PlayerPrefs.GetInt(k) > 0).ToList();
        Assert.Equal(3, picked.Count);
        Assert.All(picked, k => Assert.InRange(PlayerPrefs.GetInt(k), 1, 9));
        Assert.Equal("0/" + PlayerPrefs.GetInt(picked[0]), Find<UILabel>(picked[0] + "Prg").text);
        Engine.Run(3.1f);
        Assert.False(quest.QuestStar1.activeSelf); // no play, no star

        quest.QuestBoardOff();
        // Setting each progress to its target completes the quests. Reopening the board then
        // lights one star per second, the first at 1.05 s.
        foreach (var k in picked) PlayerPrefs.SetInt(k + "Progress", PlayerPrefs.GetInt(k));
        quest.QuestBoard();
        var stars = new[] { quest.QuestStar1, quest.QuestStar2, quest.QuestStar3 };
        for (int s = 1; s <= 3; s++)
        {
            Engine.Run(s == 1 ? 1.05f : 1f);
            Assert.Equal(s, stars.Count(star => star.activeSelf));
            if (s == 1) quest.QuestBoard(); // opened again within the 3 s: paid once
        }
        // After the third star the round pays 300 gold once, sets QuestOn to 1 and starts the
        // countdown.
        Engine.Run(1.1f);
        var timer = Lobby_TimeCheck.instance;
        Assert.Equal(1, PlayerPrefs.GetInt("QuestOn"));
        Assert.True(timer.Quest_CountDownStart);
        Assert.Equal(300, ObscuredPrefs.GetInt("Gold"));
        Assert.Equal("300", Find<Game_Manager>("GameManager").GoldT.text);

        quest.QuestBoardOff();
        quest.QuestBoard();
        Assert.True(quest.NewQuest.activeSelf);
        // Cutting the countdown to one second ends it and sets QuestOn to 0. The next board picks
        // three kinds again, with QuestOn 2 and QuestComplete back at 0.
        timer.Quest_Time = 1;
        Engine.Run(1.1f);
        Assert.Equal(0, PlayerPrefs.GetInt("QuestOn"));
        quest.QuestBoardOff();
        quest.QuestBoard();
        Assert.Equal(2, PlayerPrefs.GetInt("QuestOn"));
        Assert.False(quest.NewQuest.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("QuestComplete"));
        Assert.Equal(3, Kinds.Count(k => PlayerPrefs.GetInt(k) > 0));
    }

    [Fact]
    public void UnitListShowsUnlockedUnitsMarksTheGroupAndScrollsWithinItsBounds()
    {
        PlayerPrefs.SetInt("Chr_5", 1);
        Lobby();
        var gm = Find<Game_Manager>("GameManager");
        gm.Gacha_List_On();
        Engine.Frame();
        // Only unit 5 is saved as owned: its slot shows the unlocked material, unit 6 shows
        // locked, and the first slot reports CheckNum 1.
        Assert.Equal("Gacha_Unlocked", Find<Renderer>("Gacha_5").material.name);
        Assert.Equal("Gacha_Locked", Find<Renderer>("Gacha_6").material.name);
        Assert.Equal(1, Find<Lobby_UI_Gacha_Size>("Gacha_Slot1").CheckNum);

        Assert.Equal(1, gm.Selected_GachaNum);
        Assert.Equal(GameObject.Find("Group1").transform.position.x, GameObject.Find("Now_GachaGroup").transform.position.x);

        var scroll = GameObject.Find("Gacha_List_Scroll").transform;
        // Dragging right at the left end keeps the scroll at 0. Dragging left moves it about 5 in
        // one second.
        Input.SetMouseButton(0, true);
        Input.SetAxis("Mouse X", 1);
        Engine.Run(0.2f);
        Assert.Equal(0f, scroll.position.x);
        Input.SetAxis("Mouse X", -1);
        Engine.Run(1f);
        Assert.InRange(scroll.position.x, 4.9f, 5.1f);

        // Unit 30 (x 58) scrolled into the centre becomes the chosen unit, in group 2.
        Engine.Run(10.6f);
        // After release, the list is given 3 s to settle before the centred unit counts as chosen.
        Input.SetMouseButton(0, false);
        Engine.Run(3f);
        Assert.Equal(30, gm.Selected_GachaNum);
        Assert.Equal(GameObject.Find("Group2").transform.position.x, GameObject.Find("Now_GachaGroup").transform.position.x);

        Input.SetKey(KeyCode.Escape, true); // the back key closes the list
        Engine.Frame();
        Assert.False(gm.Gacha_List_On_Check || gm.Gacha_List.activeSelf);
    }

    [Fact]
    public void MessageButtonsReachTheirTargets()
    {
        Lobby();
        Find<Game_Manager>("GameManager").Gacha_List_On();
        Engine.Frame();
        // The Gacha_Buy button's message target must be the object tagged Shop.
        Assert.Same(GameObject.FindWithTag("Shop"), Find<UIButtonMessage>("Gacha_Buy").target);

        GameObject.Find("Quest_Button").SendMessage("OnMouseDown");
        Assert.True(Find<Lobby_UI_Quest>("Quest").QuestWindow.activeSelf);
    }

    [Fact]
    public void GoldPlusFliesPooledCoinsToThePurseAndHidesThem()
    {
        Lobby();
        Engine.Frame();
        var coins = Find<GoldObjectPool>("GoldPlus").pooledObjects;
        // Nine coins fly out within 1.2 s, reach the purse target 0.25 s later, and are all hidden
        // 1.2 s after that.
        Engine.Run(1.2f);
        Assert.Equal(9, coins.Count(c => c.activeSelf));
        Engine.Run(0.25f);
        Assert.InRange(Vector3.Distance(coins[0].transform.position, GameObject.Find("UIGoldPlusTarget").transform.position), 0f, 0.1f);
        Engine.Run(1.2f);
        Assert.DoesNotContain(coins, c => c.activeSelf);
    }
}
