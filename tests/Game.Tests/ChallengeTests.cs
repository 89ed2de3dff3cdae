/*
 * Checks the lobby's challenge list and the rounds it starts. OpenChallenges saves a cleared-stage
 * count, loads the Logo and then the Lobby scene, opens the list through Game_Manager and runs a
 * second of frames before returning Challenge_Manager. Tests then read the entries' labels and
 * icons through Part, press the strip's buttons by sending OnClick, or start a round with
 * ChallengeButton and drive it to a win. Each win is checked against the saved
 * ChallengeStage_Clear. The entry in play follows that saved count: with 2 cleared, entry 2 is
 * current, and a win raises the count by one.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

public class ChallengeTests : GameTest
{
    /// <summary>The lobby with the challenge list opened, after a second of frames.</summary>
    static Challenge_Manager OpenChallenges(int stageClear)
    {
        // Saved before the lobby loads, so the list is built from this count.
        ObscuredPrefs.SetInt("ChallengeStage_Clear", stageClear);
        Engine.LoadScene(Scenes.Logo);
        Engine.LoadScene(Scenes.Lobby);
        Find<Game_Manager>("GameManager").ChallengeModeOn();
        Engine.Run(1f);
        return Find<Challenge_Manager>("Challenge_Manager");
    }

    /// <summary>
    /// Entries are named Challenge_Stage followed by a number that starts at 1; the part is found
    /// by child name under the entry.
    /// </summary>
    static GameObject Part(int entry, string name) => GameObject.Find("Challenge_Stage" + entry).transform.Find(name).gameObject;

    [Fact]
    public void CurrentEntryCopiesItsSettingsAndShowsItsMissionNameAndEarlierOnesTheirGift()
    {
        // Set before the lobby opens, so the labels below come out in Chinese.
        Localization.language = "Chinese";
        OpenChallenges(2);
        var data = Data_Singleton.instance;
        // With 2 stages cleared, entry 2 is current and its settings are copied into
        // Data_Singleton: a survival goal with a score of 32.
        Assert.Equal(2, data.ChallengeStageNow);
        Assert.Equal(Data_Singleton.Challenge_Type.survival, data.CT);
        Assert.Equal(32f, data.ChallengeClear_Score);
        Assert.Equal("生存", Part(2, "Stage_GoalUI").GetComponent<UILabel>().text);
        // Entry 1 is already cleared, so it shows its gift icon instead of its goal.
        Assert.True(Part(1, "GiftIcon").activeSelf);
        Assert.False(Part(1, "Stage_GoalUI").activeSelf);
        // This passes only when Challange_Root has 204 children, since 204 - 102 = 102.
        Assert.Equal(102, GameObject.Find("Challange_Root").transform.childCount - 102); // the strip's slots
        Assert.Empty(Errors);
    }

    [Fact]
    public void AfterTheLastStageTheLastEntryTellsOfAnUpdate()
    {
        // 103 cleared is past entry 102, the last one, so that entry shows the closing texts.
        OpenChallenges(103);
        Assert.Equal("Update coming soon", Part(102, "Stage_GoalUI").GetComponent<UILabel>().text);
        Assert.Equal("All challenges cleared", Part(102, "RecommandedLv").GetComponent<UILabel>().text);
    }

    [Fact]
    public void LeftAndRightMoveTheStripWithinItsBounds()
    {
        var strip = OpenChallenges(1);
        var dummy = strip.Challange_PosDummy.transform;
        dummy.parent.position = new Vector3(0, 100, 0); // the window, off the origin as a UI root is
        // At the first position, Left leaves the dummy at x 0.
        GameObject.Find("Challenge_Left").SendMessage("OnClick");
        Assert.Equal(0f, dummy.localPosition.x);
        // Right moves the dummy one slot, 280 to the left in the window's local space, with y
        // unchanged despite the window's offset.
        GameObject.Find("Challenge_Right").SendMessage("OnClick");
        Assert.Equal((-280f, 0f), (dummy.localPosition.x, dummy.localPosition.y));
        Engine.Run(1f);
        // After a second, the root's world x has followed the dummy to -280, checked to zero
        // decimal places.
        Assert.Equal(-280f, strip.Challange_Root.transform.position.x, 0);
        // Far past the last slot, Right leaves the dummy where it is.
        dummy.localPosition = new Vector3(-28000, 0, 0);
        GameObject.Find("Challenge_Right").SendMessage("OnClick");
        Assert.Equal(-28000f, dummy.localPosition.x);
    }

    /// <summary>The goal entry's stage prefabs are placed by the play scene's stage builder, goal and all.</summary>
    [Fact]
    public void TheGoalEntryPlaysARoundThatTheCraftWinsAtTheGoal()
    {
        ObscuredPrefs.SetInt("Play_Heart", 1);
        // With 8 cleared, entry 8, the goal entry, is in play.
        OpenChallenges(8);
        GameObject.Find("ChallengeButton").SendMessage("OnClick");
        // One frame after the press, the play scene's objects exist and the spawners can be
        // switched off.
        Engine.Frame();
        // Every spawner under Enemy_Spawn is deactivated, so the round runs with no spawned
        // enemies.
        foreach (Transform spawner in GameObject.Find("Enemy_Spawn").transform) spawner.gameObject.SetActive(false);
        // The deadline clone is expected at this spot: after 2 s it sits at (0, 0, 50).
        GameObject.Find("DeadLine_Pos").transform.position = new Vector3(0, 0, 50);
        Engine.Run(2f);
        Assert.Equal(new Vector3(8, 0, 8), GameObject.Find("Goal").transform.position); // on the stage, at Stage_Pos
        Assert.Equal(new Vector3(0, 0, 50), GameObject.Find("ChallengeDeadLine(Clone)").transform.position);
        // Putting the craft on the goal wins within one frame, raising the saved count from 8 to
        // 9.
        PC_Ctrl.PC_Transfrom.position = GameObject.Find("Goal").transform.position;
        Engine.Frame();
        Assert.Equal(9, ObscuredPrefs.GetInt("ChallengeStage_Clear"));
        Assert.Empty(Errors);
    }

    [Fact]
    public void TheEnemyKillEntryIsWonAtItsCountOfKills()
    {
        ObscuredPrefs.SetInt("Play_Heart", 1);
        OpenChallenges(1);
        GameObject.Find("ChallengeButton").SendMessage("OnClick");
        Engine.Run(2f);
        var gm = Find<Play_Manager>("GameManager");
        // At 9 kills the round goes on; the tenth kill ends it and saves 2, so entry 1 is won at
        // 10 kills.
        gm.EnemyKillExp = 9;
        Engine.Frame();
        Assert.True(gm.GamePlay);
        gm.EnemyKillExp++;
        Engine.Frame();
        Assert.False(gm.GamePlay);
        Assert.Equal(2, ObscuredPrefs.GetInt("ChallengeStage_Clear"));
    }
}
