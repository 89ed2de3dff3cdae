/*
 * Plays the Tutorial scene on the engine's clock. The first start goes from Logo into the
 * tutorial, and once the support button sets Tutorial_Game, later starts go to the Lobby. Other
 * tests cover the support unit and its refilling gauge, the tutorial enemy's turn, its two-hit
 * death and its two-minute speed-up, and the steering hint that follows a touch. Most tests load
 * Logo, then Tutorial, then run whole seconds of frames before reading any state.
 */
using UnityEngine;
using Xunit;

public class TutorialTests : GameTest
{
    /// <summary>
    /// GM and Gauge are looked up again on every read, so they always find the objects of whichever
    /// scene is loaded at that moment.
    /// </summary>
    static Play_Manager GM => Find<Play_Manager>("GameManager");
    static Play_Tutorial_SupportUnit Gauge => Find<Play_Tutorial_SupportUnit>("SupportUnit");

    static void StartTutorial()
    {
        Engine.LoadScene(Scenes.Logo);
        Engine.LoadScene(Scenes.Tutorial);
    }

    [Fact]
    public void TheFirstStartGoesThroughTheTutorialAndLaterStartsToTheLobby()
    {
        Engine.LoadScene(Scenes.Logo);
        // With no Tutorial_Game key, the splash goes to the Tutorial, and the check comes after
        // 1.05 s.
        Engine.Run(1.05f);
        Assert.Equal(Scenes.Tutorial, Engine.ActiveScene);
        var cover = Find<UISprite>("Loading_Screen");
        // Play starts between 1.4 s and 1.9 s, and by then the loading cover has faded to alpha 0.
        Engine.Run(1.4f);
        Assert.False(GM.GamePlay);
        Engine.Run(0.5f);
        Assert.True(GM.GamePlay);
        Assert.Equal(0f, cover.alpha);

        // The first support call marks the tutorial as done and, about 2 s later, moves on to the
        // Lobby.
        GameObject.Find("SupportUnit_Button").SendMessage("OnClick");
        Assert.Equal(1, PlayerPrefs.GetInt("Tutorial_Game"));
        Engine.Run(2.05f);
        Assert.Equal(Scenes.Lobby, Engine.ActiveScene);

        // Now that the key is set, a second start goes straight to the Lobby within the same 1.05
        // s.
        Engine.LoadScene(Scenes.Logo);
        Engine.Run(1.05f);
        Assert.Equal(Scenes.Lobby, Engine.ActiveScene);
        Assert.Empty(Errors);
    }

    [Fact]
    public void TheSupportButtonSendsAUnitAndTheGaugeRefillsWhenItIsGone()
    {
        StartTutorial();
        // After 1.6 s the gauge is full: the button plays Ready and the ready effect exists.
        Engine.Run(1.6f);
        var button = Find<Animation>("SupportUnit_Button");
        var unit = Gauge.SupportUnit_Arry[0];
        Assert.Equal("Ready", button.playing);
        Assert.NotNull(GameObject.Find("SupportUnit_Eff"));

        button.SendMessage("OnClick");
        Assert.True(unit.activeSelf);
        // The unit appears 5 less on x than the player, and its arrival sound is the last one
        // played.
        Assert.Equal(PC_Ctrl_Tutorial.PC_Transfrom.position.x - 5f, unit.transform.position.x);
        Assert.Equal("SurppotUnit_Coming", Sound_Manager.instance.Sound_Source.lastPlayed.name);
        Assert.Equal("Stop", button.playing);
        Assert.Null(GameObject.Find("SupportUnit_Eff"));
        Engine.Run(0.5f);
        // Sending the unit empties the gauge, and 0.5 s later it is still at 0 while the unit is
        // out.
        Assert.Equal(0f, Gauge.BombUI.fillAmount);

        // Switching the unit off puts it back at the origin and starts the refill. After 0.5 s the
        // fill is 0.5 / StartTime; with a StartTime of 5, for example, it would be 0.1.
        unit.SetActive(false);
        Assert.Equal(Vector3.zero, unit.transform.position);
        Engine.Run(0.5f);
        Assert.Equal(0.5f / Gauge.StartTime, Gauge.BombUI.fillAmount, 2);
        Assert.Empty(Errors);
    }

    [Fact]
    public void TheEnemyTurnsOnItsPhaseAndDiesOnTheSecondHit()
    {
        StartTutorial();
        GameObject.Find("Bullet1_Fire").SetActive(false); // only the test's own hits
        var enemy = Find<Play_Tutorial_Enemy>("Tutorial_Enemy");
        Engine.Run(1f);
        // One second in, the enemy sits at z 18 facing 180°; by 3 s it has turned to 225°.
        Assert.Equal(18f, enemy.transform.position.z, 1);
        Assert.Equal(180f, enemy.transform.eulerAngles.y, 1);
        Engine.Run(2f);
        Assert.Equal(225f, enemy.transform.eulerAngles.y, 0);

        // Each Shoot lands one hit of power 1. The first leaves Life at 1. The second switches the
        // enemy off, and that resets Life to 2 and its position to the origin.
        Shoot(enemy);
        Assert.Equal(1f, enemy.Life);
        Assert.True(enemy.gameObject.activeSelf);
        Shoot(enemy);
        Assert.False(enemy.gameObject.activeSelf);
        Assert.Equal(2f, enemy.Life);
        Assert.Equal(Vector3.zero, enemy.transform.position);
        Assert.StartsWith("DestroySoundSet1_", Sound_Manager.instance.Sound_Source.lastPlayed.name);
        Assert.Empty(Errors);
    }

    [Fact]
    public void TheEnemySpeedsUpAfterTwoMinutesOnceAgainWhenItComesBack()
    {
        StartTutorial();
        GameObject.Find("Bullet1_Fire").SetActive(false);
        var enemy = Find<Play_Tutorial_Enemy>("Tutorial_Enemy");
        // After one frame the enemy is switched off and on again. The speed-up at two minutes must
        // still happen, raising ForwardMoveSpeed to 2.3.
        Engine.Frame();
        enemy.gameObject.SetActive(false);
        enemy.gameObject.SetActive(true);
        Engine.Run(120.1f);
        Assert.Equal(2.3f, enemy.ForwardMoveSpeed, 3);
    }

    static void Shoot(Play_Tutorial_Enemy enemy)
    {
        // The bullet from Scenes.Make gets Power 1, sits on the enemy and carries a trigger
        // collider, so the next frame's physics reports the hit. It is destroyed straight after so
        // that it cannot hit a second time.
        var bullet = Scenes.Make<Bullet_Power>("Bullet", null, "Bullet");
        bullet.Power = 1;
        bullet.transform.position = enemy.transform.position;
        bullet.gameObject.AddComponent<SphereCollider>().isTrigger = true;
        Engine.Frame();
        Object.Destroy(bullet.gameObject);
    }

    [Theory]
    [InlineData(100f, "TutorialLeft", "TutorialRight")]
    [InlineData(1200f, "TutorialRight", "TutorialLeft")]
    public void TheSteeringHintFollowsTheTouchSide(float x, string shown, string hidden)
    {
        // An x of 100 counts as the left side of the screen and 1200 as the right. The hint and
        // its text for that side show while the touch lasts, and the other side's hint stays off.
        StartTutorial();
        Engine.Run(1.6f);
        var hints = GameObject.Find("Tutorial_UI").transform;
        Input.SetTouches(new Touch { position = new Vector2(x, 100) });
        Engine.Frame();
        Assert.True(hints.Find(shown).gameObject.activeSelf);
        Assert.True(hints.Find(shown + "Text").gameObject.activeSelf);
        Assert.False(hints.Find(hidden).gameObject.activeSelf);

        // With no touches, the hint that was shown goes off again.
        Input.SetTouches();
        Engine.Frame();
        Assert.False(hints.Find(shown).gameObject.activeSelf);
    }
}
