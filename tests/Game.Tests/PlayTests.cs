/*
 * Plays rounds of the Play scene through StartRound, which sets the tutorial step and game mode
 * and disables every enemy spawner. Tests then move the craft directly, hold keys, or bring named
 * objects onto it with Touch. Afterwards they read the round's manager, the craft and the saved
 * prefs. Game over comes either from hits or from calling GameOver, and the results it writes to
 * the prefs are then checked.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

public class PlayTests : GameTest
{
    /// <summary>Loads the Play scene after the Logo scene (its persistent objects) and runs past the
    /// loading cover so the round has started. Past the tutorial unless a test saved "tutorial".
    /// The enemy spawners stay off, so that no enemy comes in the way.</summary>
    public static void StartRound(int mode = 0)
    {
        if (!PlayerPrefs.HasKey("tutorial")) ObscuredPrefs.SetInt("tutorial", 13);
        Engine.LoadScene(Scenes.Logo);
        // The mode has to be set between the two loads: after Logo has made the singleton and
        // before Play is loaded.
        Data_Singleton.instance.GameMode = mode;
        Engine.LoadScene(Scenes.Play);
        // Iterating a Transform yields its direct children, so each spawner under Enemy_Spawn is
        // disabled.
        foreach (Transform spawner in GameObject.Find("Enemy_Spawn").transform) spawner.gameObject.SetActive(false);
        Engine.Run(1.6f);
    }

    /// <summary>
    /// These look up the current objects on every use; PC is the craft's static instance.
    /// </summary>
    static Play_Manager GM => Find<Play_Manager>("GameManager");
    static PC_Ctrl PC => PC_Ctrl.pc_ctrl;
    static string Music => Find<AudioSource>("BGM").clip.name;

    [Theory]
    [InlineData(0, 13, "Stage3", "Chess_DeadLineSet0", "BGM_Chess")]
    [InlineData(1, 13, "Stage3", "TagMode_DeadLineSet3", "BGM_Chess")]
    [InlineData(2, 13, "Stage10", "BossMode_DeadLineSet0", "BGM_FastTaker")]
    [InlineData(0, 2, "Stage1", "Tutorial_DeadLineSet2", "BGM_SurfRock")]
    public void TheRoundBuildsItsModesStage(int mode, int tutorial, string stage, string boundary, string music)
    {
        ObscuredPrefs.SetInt("StageNum", 3);
        ObscuredPrefs.SetInt("tutorial", tutorial);
        // Stage 3 gives Stage3 in modes 0 and 1, while boss mode uses Stage10. A tutorial step
        // below 13 loads Stage1 and the tutorial boundary instead, and advances the saved step by
        // one, so 2 becomes 3.
        StartRound(mode);

        Assert.True(GM.GamePlay);
        Assert.NotNull(GameObject.Find(stage + "(Clone)"));
        Assert.NotNull(GameObject.Find(boundary + "(Clone)"));
        Assert.Equal(music, Music);
        Assert.Equal(tutorial < 13 ? tutorial + 1 : tutorial, ObscuredPrefs.GetInt("tutorial"));
        // The spawner root must be parented to the craft.
        Assert.Same(PC.transform, GameObject.Find("Enemy_Spawn").transform.parent);
        Assert.Empty(Errors);
    }

    [Fact]
    public void TheBonusStageCountsDownToGameOver()
    {
        // BonusStage 5 loads the bonus stage and is reset to 0. The count shows 28 after one
        // second; 28 s later the craft and the count are hidden and BonusStage is 1.
        ObscuredPrefs.SetInt("BonusStage", 5);
        StartRound();
        var time = GameObject.Find("StageDeadLine_Manager").GetComponent<StageDeadLine_Manager>().BonusStageTime;
        Assert.NotNull(GameObject.Find("BonusStage(Clone)"));
        Assert.Equal("BGM_BonusStage", Music);
        Assert.Equal(0, ObscuredPrefs.GetInt("BonusStage"));

        Engine.Run(1f);
        Assert.Equal("28", time.text);
        Engine.Run(28f);
        Assert.False(PC.gameObject.activeSelf);
        Assert.False(time.gameObject.activeSelf);
        Assert.Equal(1, ObscuredPrefs.GetInt("BonusStage"));
    }

    [Fact]
    public void TheCraftDrivesAndTurnsWithTheKeys()
    {
        StartRound();
        var start = PC.transform.position;
        Engine.Run(0.2f);
        Assert.Equal(start.z + 1f, PC.transform.position.z, 2); // _MoveSpeed 5

        // Holding left for a second brings the heading to 270.
        Input.SetKey(KeyCode.LeftArrow, true);
        Engine.Run(1f);
        Assert.Equal(270f, PC.transform.eulerAngles.y, 0);
    }

    [Fact]
    public void ItBouncesBackOffABoundaryAndStopsAfterTheStun()
    {
        StartRound();
        // Placed at the centre facing +x, the craft drives until it touches a boundary, which
        // plays the bound sound. 0.1 s later LineTouch is 2 and the craft moves back along -x
        // faster than 3. After 0.8 s more it is at rest with LineTouch 0.
        PC.transform.position = Vector3.zero;
        PC.transform.rotation = Quaternion.Euler(0, 90, 0);
        while (PC.LineTouch == 0) Engine.Frame();
        Assert.Equal("Bound_Sound", Sound_Manager.instance.Sound_Source.lastPlayed.name);

        Engine.Run(0.1f);
        Assert.Equal(2, PC.LineTouch);
        Assert.True(PC_Ctrl.PC_RB.velocity.x < -3f);
        Engine.Run(0.8f);
        Assert.Equal(0, PC.LineTouch);
        Assert.Equal(Vector3.zero, PC_Ctrl.PC_RB.velocity);
    }

    [Theory]
    [InlineData(30, 40)]
    [InlineData(45, 50)]
    public void ABulletItemAddsBulletsUpToTheMax(int before, int after)
    {
        StartRound();
        // Per the data rows, an item adds 10 bullets capped at 50: 30 gives 40, and 45 gives 50.
        GM.Bullet = before;
        Touch("Item_Bullet");
        Assert.Equal(after, GM.Bullet);
        Assert.Equal(after + "/50", GM.BulletLabel.text);
    }

    [Fact]
    public void CoinsAndHitsEndInGameOverThatSavesTheResults()
    {
        ObscuredPrefs.SetInt("Gold", 100);
        PlayerPrefs.SetInt("QuestCoinProgress", 4);
        StartRound();
        // Gold reads 101 straight after the start, so the craft picks up one coin on the way in;
        // passing over that spot again adds nothing.
        Assert.Equal(101, GM.Gold);
        Assert.Equal("101", GM.GoldT.text);
        foreach (var at in new[] { new Vector3(0, 0, -20), new Vector3(0, 0, 3), PC.transform.position }) // over the taken coin's spot
        {
            PC.transform.position = at;
            Engine.Frame();
        }
        Assert.Equal(101, GM.Gold);
        Engine.Run(1f);

        // A trigger tagged Enemy is brought onto the craft three times. The first leaves life 2
        // with a 0.2 fill, and the third ends the round.
        var enemy = new GameObject("Enemy") { tag = "Enemy" };
        enemy.AddComponent<BoxCollider>().isTrigger = true;
        Touch("Enemy");
        Assert.Equal(2, PC.Life);
        Assert.Equal(0.2f, PC.LifeUI.fillAmount, 3);
        Touch("Enemy");
        Touch("Enemy");
        Assert.False(PC.gameObject.activeSelf);
        Assert.False(GM.GamePlay);
        // Game over saves 101 gold, coin progress of 4 plus 1, and one unit each of item and time
        // progress.
        Assert.Equal(101, ObscuredPrefs.GetInt("Gold"));
        Assert.Equal(5, PlayerPrefs.GetInt("QuestCoinProgress"));
        Assert.Equal(1, PlayerPrefs.GetInt("QuestItemProgress"));
        Assert.Equal(1, PlayerPrefs.GetInt("QuestTimeProgress"));
    }

    /// <summary>Each life level adds 0.1 to the craft's life, once, however often it is enabled.</summary>
    [Fact]
    public void TheLifeUpgradeIsAddedOnceWhenTheCraftIsEnabledAgain()
    {
        // At 0.1 per level, 50 levels add 5, so a base life of 8 means 3 before the upgrade.
        // Enabling the craft again must not add the 5 a second time.
        ObscuredPrefs.SetFloat("lvLife", 50);
        StartRound();
        PC.GameOver();
        PC.gameObject.SetActive(true);
        Assert.Equal(8f, PC.BaseLife);
        Assert.Equal(8f, PC.Life);
    }

    [Fact]
    public void ASteeringPadTurnsTheCraftAndSetsItsSpeed()
    {
        StartRound();
        // On the pad the craft turns to 180, its speed drops to 3, and MoveObjOff is set.
        PC.transform.position = GameObject.Find("Moving_Obj").transform.position; // the stage's pad
        Engine.Run(0.3f);
        Assert.Equal(180f, PC.transform.eulerAngles.y, 0);
        Assert.Equal(3f, PC._MoveSpeed);
        Assert.True(PC.MoveObjOff);
    }

    [Fact]
    public void TheLobbysPlayButtonStartsARoundAndTheLobbyButtonGoesBackWithItsGold()
    {
        PlayerPrefs.SetInt("Tutorial_Game", 1);
        ObscuredPrefs.SetInt("Play_Heart", 3);
        ObscuredPrefs.SetInt("tutorial", 13);
        // Logo is expected to lead on to the lobby within 1.1 s, as the play button is found
        // there.
        Engine.LoadScene(Scenes.Logo);
        Engine.Run(1.1f);
        var hearts = Lobby_TimeCheck.instance.Play_Heart;
        GameObject.Find("PlayButton").SendMessage("OnClick");
        Engine.Run(1.6f);
        Assert.Equal(Scenes.Play, Engine.ActiveScene);
        Assert.True(GM.GamePlay);
        // Starting the round spends one heart.
        Assert.Equal(hearts - 1, Lobby_TimeCheck.instance.Play_Heart);

        PC.GameOver();
        // After game over, Escape brings up the lobby button. The lobby then shows the one coin
        // taken in the round as its gold.
        Input.SetKey(KeyCode.Escape, true);
        Engine.Frame();
        GameObject.Find("LobbyButton").SendMessage("OnClick");
        Engine.Frame();
        Assert.Equal(Scenes.Lobby, Engine.ActiveScene);
        Assert.Equal(1, Find<Game_Manager>("GameManager").Gold);
        Assert.Empty(Errors);
    }

    [Fact]
    public void TheGunsShotsShowOnTheAmmoLabelAndMoveTheBulletQuest()
    {
        PlayerPrefs.SetInt("QuestOn", 2);
        PlayerPrefs.SetInt("QuestBullet", 3);
        StartRound();
        // Three seconds of fire must show on the ammo label. With a bullet target of 3 saved, the
        // lobby board shows 3/3 after game over.
        Engine.Run(3f);
        Assert.Equal(GM.Bullet + "/50", GM.BulletLabel.text);
        PC.GameOver();
        Engine.LoadScene(Scenes.Lobby);
        var quest = Find<Lobby_UI_Quest>("Quest");
        quest.QuestBoard();
        Assert.Equal("3/3", quest.QuestBulletPrgUI.text);
    }

    [Fact]
    public void AWonRoundsLaterDeathSavesNothingMore()
    {
        StartRound();
        // After ChallengeClear, BonusStage is 1, and a later GameOver leaves the saved time
        // progress unchanged.
        GM.ChallengeClear();
        var time = PlayerPrefs.GetInt("QuestTimeProgress");
        Engine.Run(2f);
        PC.GameOver();
        Assert.Equal(1, ObscuredPrefs.GetInt("BonusStage"));
        Assert.Equal(time, PlayerPrefs.GetInt("QuestTimeProgress"));
    }

    /// <summary>Puts the object of that name on the craft for one physics step.</summary>
    static void Touch(string name)
    {
        var item = GameObject.Find(name).transform;
        var away = item.position;
        item.position = PC.transform.position;
        Engine.Frame();
        // Putting the object back and stepping once more ends the contact, so another Touch counts
        // as a new one.
        item.position = away;
        Engine.Frame();
    }
}
