/*
 * Runs challenge rounds in the Play scene with each kind of mission unit, and also calls the
 * support unit into a normal round. StartMission fills Data_Singleton the way a stage entry does,
 * switches off every enemy spawner and runs 1.6 s, so the only enemies are the trigger objects
 * that Touch places on a unit for one physics step. AssertRoundEnded reads the result from the
 * play manager, from ChallengeStage_Clear and from the saved gold.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;
using CT = Data_Singleton.Challenge_Type;

public class UnitTests : GameTest
{
    static Play_Manager GM => Find<Play_Manager>("GameManager");

    /// <summary>A challenge round of that type, handed on as a stage entry does: unit life 2, enemy
    /// power 1, 10 s to hold, a gold gift of 100.</summary>
    static void StartMission(CT type)
    {
        ObscuredPrefs.SetInt("tutorial", 13);
        Engine.LoadScene(Scenes.Logo);
        var data = Data_Singleton.instance;
        data.GameMode = 3;
        data.CT = type;
        data.EnemyPower = 1;
        data.ChallengeClear_BonusTypeGold = true;
        data.ChallengeClear_BonusGold = 100;
        // Prefabs, lives and hold times are set for all three unit kinds, so this one setup serves
        // every CT value.
        data.DefenseUnit = Scenes.DefenseUnitPrefab();
        data.protectUnit = Scenes.ProtectUnitPrefab();
        data.cannonUnit = Scenes.CannonUnitPrefab();
        data.DefenseUnitLife = data.protectUnitLife = data.cannonUnitLife = 2;
        data.protectSecond = data.cannonProtectTime = 10;
        Engine.LoadScene(Scenes.Play);
        // Spawners are switched off so that only the objects placed by Touch can hurt a unit.
        foreach (Transform spawner in GameObject.Find("Enemy_Spawn").transform) spawner.gameObject.SetActive(false);
        Engine.Run(1.6f);
    }

    /// <summary>An object of that tag on the unit for one physics step.</summary>
    static void Touch(GameObject unit, string tag)
    {
        // The object is both named and tagged with the tag. Its trigger collider overlaps the unit
        // for one frame; then it is destroyed, and a second frame runs once it is gone.
        var other = new GameObject(tag) { tag = tag };
        other.AddComponent<BoxCollider>().isTrigger = true;
        other.transform.position = unit.transform.position;
        Engine.Frame();
        Object.Destroy(other);
        Engine.Frame();
    }

    static void AssertRoundEnded(bool won)
    {
        Assert.False(GM.GamePlay);
        // ChallengeStage_Clear is 2 for a win and 1 for a loss, and only a win pays the 100 gold
        // gift into the saved total.
        Assert.Equal(won ? 2 : 1, Data_Singleton.instance.ChallengeStage_Clear);
        Assert.Equal(won, ObscuredPrefs.GetInt("Gold") >= 100);
    }

    [Theory]
    [InlineData(CT.defence, "DefenseUnit", false)] // walks its points to the last: won
    [InlineData(CT.defence, "DefenseUnit", true)]
    [InlineData(CT.protect, "ProtectUnit", false)] // held for 10 s: won
    [InlineData(CT.protect, "ProtectUnit", true)]
    [InlineData(CT.cannon, "CannonUnit", false)]
    [InlineData(CT.cannon, "CannonUnit", true)]
    public void AMissionUnitWinsTheRoundOrLosesItWhenEnemiesWearItDown(CT type, string name, bool worn)
    {
        StartMission(type);
        var unit = GameObject.Find(name + "(Clone)");
        Engine.Run(1f);
        // The HP bar sits on the unit's place in the view: the UI camera has 72 units to the main camera's 1.
        var view = unit.transform.position - Camera.main.transform.position;
        var bar = GM.MissionTarget_OBJ.transform.localPosition;
        Assert.Equal(view.x * 72, bar.x, 10f);
        Assert.Equal(view.y * 72, bar.y, 10f);
        Assert.Same(unit, GM.BossDirection.Target);
        if (type == CT.cannon)
        {
            // In a cannon round the player is moved onto the Cannon object.
            Assert.Equal(GameObject.Find("Cannon").transform.position, PC_Ctrl.PC_Transfrom.position);
        }
        if (worn)
        {
            // With life 2 and enemy power 1, one touch halves the bar to 0.5 and the second
            // destroys the unit and hides the direction marker. The round still goes on, because
            // it only ends when the hold time runs out.
            Touch(unit, "Enemy");
            Assert.Equal(0.5f, GM.MissionTarget_LifeUI.fillAmount);
            Touch(unit, "Enemy");
            Assert.False(unit.activeSelf);
            Assert.False(GM.BossDirection.gameObject.activeSelf);
            Assert.True(GM.GamePlay);
        }
        // 9 s more, after the 1 s already run here, passes the 10 s hold time set in StartMission
        // and ends the round, won or lost.
        Engine.Run(9f);
        AssertRoundEnded(!worn);
        Assert.Empty(Errors);
    }

    [Fact]
    public void TheDefenceUnitHeadsOnToItsNextPointOnReachingPoint1()
    {
        StartMission(CT.defence);
        var unit = Find<DefenseUnit_AI>("DefenseUnit(Clone)");
        var point1 = unit.Move_Point[1].GetComponent<Collider>();
        // Frames run until the unit's collider meets point 1's, at most 500 of them; one more
        // frame lets the unit react and take point 2 as its target.
        for (int i = 0; i < 500 && !unit.GetComponent<Collider>().bounds.Intersects(point1.bounds); i++) Engine.Frame();
        Engine.Frame();
        Assert.Same(unit.Move_Point[2], unit.Target);
    }

    [Theory]
    [InlineData(false, 7)]
    [InlineData(true, 2)]
    public void ASupportUnitArrivesBesideThePlayerAndFiresItsVolleyWhileItIsOut(bool leaves, int shots)
    {
        // A normal round from PlayTests. The button calls in the support unit at 5 less on x than
        // the player, at height 0, and sets the gauge's SupportUnitOn.
        PlayTests.StartRound();
        var gauge = Find<Play_Tutorial_SupportUnit>("SupportUnit");
        GameObject.Find("SupportUnit_Button").SendMessage("OnClick");
        var unit = Find<Reinforcements>("Reinforcement");
        var pc = PC_Ctrl.PC_Transfrom.position;
        Assert.Equal(new Vector3(pc.x - 5, 0, pc.z), unit.transform.position);
        Assert.True(gauge.SupportUnitOn);
        // An enemy touch takes one life off, leaving 2 of the 3 that the unit is reset to when it
        // leaves.
        Touch(unit.gameObject, "Enemy");
        Assert.Equal(2, unit.Life);

        Engine.Run(3f);
        if (leaves)
        {
            // Touching Ground sends the unit away: it is switched off, its life goes back to 3, it
            // returns to the origin and the gauge clears SupportUnitOn.
            Touch(unit.gameObject, "Ground");
            Assert.False(unit.gameObject.activeSelf);
            Assert.Equal(3, unit.Life);
            Assert.Equal(Vector3.zero, unit.transform.position);
            Assert.False(gauge.SupportUnitOn);
        }
        // Over the 13.1 s, a unit that stayed out has fired 7 of its volley shots, and one that
        // left at 3 s has fired only 2.
        Engine.Run(10.1f);
        var ammo = unit.GetComponentInChildren<Play_SupportAmmo>(true).SupportAmmo_Arry;
        for (int i = 0; i < ammo.Length; i++)
        {
            Assert.Equal(i < shots, ammo[i].activeSelf);
        }
        Assert.Empty(Errors);
    }
}
