/*
 * Drives the Play scene through Engine to check bosses and mode opponents. Each test loads the
 * scene in a game mode and runs simulated seconds of fixed frames. It then touches opponents with
 * fake player bullets or a fake ground collider, through Hit and Engine.Message. Finally it checks
 * Play_Manager's gauge, score and play flags, the gold pool's coins, missiles, mines and saved
 * prefs. GM and Modes call Find on every use, so they always read the managers of whichever scene
 * is loaded at that moment.
 */
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

public class BossTests : GameTest
{
    static Play_Manager GM => Find<Play_Manager>("GameManager");
    static GameMode_Manager Modes => Find<GameMode_Manager>("GameMode_Manager");

    /// <summary>The Play scene in the given mode (as the lobby's buttons set it), past the tutorial.</summary>
    static void LoadPlay(int mode)
    {
        // Written before either scene load, so both scenes see the tutorial value already saved.
        ObscuredPrefs.SetInt("tutorial", 13);
        Engine.LoadScene(Scenes.Logo);
        // Set after the Logo load and before the Play load, so the Play scene starts with this
        // mode already chosen.
        Data_Singleton.instance.GameMode = mode;
        Engine.LoadScene(Scenes.Play);
    }

    /// <summary>A player bullet of the given power touches the target.</summary>
    static void Hit(GameObject target, float power)
    {
        // A fresh object on every call, never removed afterwards; it carries the Bullet tag and
        // the power value on Bullet_Power.
        var bullet = new GameObject("Bullet") { tag = "Bullet" };
        bullet.AddComponent<Bullet_Power>().Power = power;
        // The trigger message is delivered at once, so a test can assert right after Hit without
        // running a frame.
        Engine.Message(target, "OnTriggerEnter", bullet.AddComponent<SphereCollider>(), true);
    }

    [Fact]
    public void ABossLosesLifeAndAtZeroEmptiesTheBossGaugeScoresAndDropsItsGold()
    {
        LoadPlay(2);
        // 1.6 s of frames lets the mode 2 boss appear before it is looked up.
        Engine.Run(1.6f);
        var boss = Find<EnemyBoss_AI>("Boss");
        // A partly filled gauge is set up so that its reset on the boss's fall can be seen.
        GM.BossGaugeCount = 5;
        GM.BossGaugeNow = 0.5f;
        GM.BossOn = true;

        Hit(boss.gameObject, 5);
        // Life starts at 20: 20 - 5 = 15, and the boss stays up with BossOn still set.
        Assert.Equal(15, boss.Life);
        Assert.True(GM.BossOn);
        // Taken before the killing hit, because the dropped gold is checked around the spot where
        // the boss fell.
        var at = boss.transform.position;
        Hit(boss.gameObject, 15);
        Assert.False(boss.gameObject.activeSelf);
        // The second hit takes the last 15 of life; the boss is then deactivated and its Life
        // reads 20 again.
        Assert.Equal(20, boss.Life);
        Assert.Equal((0, 0f, false), (GM.BossGaugeCount, GM.BossGaugeNow, GM.BossOn));
        Assert.Equal(100, (int)GM.Score);
        var gold = Find<GoldObjectPool>("GoldManager").pooledObjects.Where(c => c.activeSelf);
        // Exactly 10 of the active coins must lie within 2 units of the boss's last position.
        Assert.Equal(10, gold.Count(c => Vector3.Distance(c.transform.position, at) < 2));
        Assert.Empty(Errors);
    }

    [Fact]
    public void ABossThatReachesTheGroundEmptiesTheBossGaugeAndDropsNoGold()
    {
        LoadPlay(2);
        Engine.Run(1.6f);
        var boss = Find<EnemyBoss_AI>("Boss");
        var coins = Find<GoldObjectPool>("GoldManager").pooledObjects;
        // Coins already active before the ground hit, so the count afterwards shows that none were
        // added.
        var gold = coins.Count(c => c.activeSelf);
        GM.BossOn = true;

        var ground = new GameObject("Ground") { tag = "Ground" };
        // A Ground-tagged collider sent to the boss's trigger stands for the boss landing.
        Engine.Message(boss.gameObject, "OnTriggerEnter", ground.AddComponent<BoxCollider>(), true);
        Assert.False(boss.gameObject.activeSelf);
        Assert.False(GM.BossOn);
        Assert.Equal(gold, coins.Count(c => c.activeSelf));
    }

    [Fact]
    public void TheBossesMinesAndSideMissileFlyAndExpire()
    {
        LoadPlay(2);
        Engine.Run(1.6f);
        var boss = Find<EnemyBoss_AI>("Boss");
        // Taken from SideMissile while the boss still holds it; a second later it must have no
        // parent and fly on its own.
        var missile = Find<EnemyBoss_Bullet_SideMissile>("SideMissile").Missile;
        PC_Ctrl.pc_ctrl.transform.position = new Vector3(50, 0, 0); // out of the shots' way
        Engine.Run(1f);
        Assert.Null(missile.transform.parent);
        var from = missile.transform.position;
        Engine.Run(0.5f);
        // About 4 units in 0.5 s, so roughly 8 units a second.
        Assert.InRange(Vector3.Distance(from, missile.transform.position), 3.9f, 4.1f);

        Engine.Run(0.6f); // the first mine is laid 2 s after the boss came
        // The first pooled object of MineSpawn is taken to be the mine just laid.
        var mine = Find<Enemy0_ObjectPool>("MineSpawn").pooledObjects[0];
        from = mine.transform.position;
        Engine.Run(0.5f);
        // About 2 units in 0.5 s, roughly 4 a second; after another second the mine holds still,
        // and within 3.5 s more it is put away.
        Assert.InRange(Vector3.Distance(from, mine.transform.position), 1.9f, 2.1f);
        Engine.Run(1f);
        from = mine.transform.position;
        Engine.Run(1f);
        Assert.Equal(from, mine.transform.position);
        Engine.Run(3.5f);
        Assert.False(mine.activeSelf);

        // 20 is the boss's full life seen in the first test, so this hit downs it; the missile
        // must then go inactive within 0.1 s.
        Hit(boss.gameObject, 20);
        Engine.Run(0.1f);
        Assert.False(missile.activeSelf);
    }

    [Theory]
    [InlineData(4)]
    [InlineData(5)]
    public void TheModesOpponentComesFlashesWhenHitAndTheNextComesWhenItFalls(int mode)
    {
        LoadPlay(mode);
        // Two 0.02 s frames are enough for the first opponent of modes 4 and 5 to spawn.
        Engine.Run(0.04f);
        // Instantiated copies are named after their prefab plus "(Clone)", so the first Rival or
        // BigBoss prefab gives the name to look for.
        var name = (mode == 4 ? Modes.Rival[0] : Modes.BigBoss[0]).name + "(Clone)";
        var first = GameObject.Find(name);
        // The opponent must spawn more than 15 units ahead of the player along z and be the target
        // of GM.BossDirection.
        Assert.True(first.transform.position.z > PC_Ctrl.pc_ctrl.transform.position.z + 15);
        Assert.Same(first, GM.BossDirection.Target);

        // The Modeling child's material is kept so its texture name can be read before and after
        // the flash.
        var look = first.transform.Find("Modeling").GetComponent<Renderer>().material;
        Hit(first, 1);
        // A hit swaps in the _Hit texture at once, and 0.2 s later the _Normal one is back.
        Assert.EndsWith("_Hit", look.mainTexture.name);
        Engine.Run(0.2f);
        Assert.EndsWith("_Normal", look.mainTexture.name);

        Hit(first, 100);
        // Looked up in the same frame as the kill: the next opponent, with the same prefab and
        // name, must already be out while the first is inactive.
        var next = GameObject.Find(name);
        Assert.False(first.activeSelf);
        Assert.NotNull(next);
        Assert.NotSame(first, next);
        Assert.Equal(1, GM.BossKillExp);
        Assert.Empty(Errors);
    }

    [Fact]
    public void TheRivalStepsOnceAFrameWhileHomingAndFliesStraightOnOnceHomingStops()
    {
        LoadPlay(4);
        Engine.Run(0.04f);
        var rival = GameObject.Find(Modes.Rival[0].name + "(Clone)").GetComponent<Rival_AI>();
        var from = rival.transform.position;
        // One frame's step: Time.deltaTime is fixedDeltaTime 0.02 times timeScale, so a single
        // 0.02 s Run moves the rival Speed × 0.02, checked within 1 %.
        var step = rival.Speed * Time.deltaTime;
        Engine.Run(0.02f);
        Assert.InRange(Vector3.Distance(from, rival.transform.position), step * 0.99f, step * 1.01f);

        PC_Ctrl.pc_ctrl.transform.position += new Vector3(20, 0, 0); // off to the side
        rival.DistantLimit = 1000; // within it: homing stops
        rival.Timer = 1;
        // One frame lets the changed settings take effect before the heading is noted; over the
        // next 0.5 s the heading must not change.
        Engine.Run(0.02f);
        var heading = rival.transform.rotation;
        Engine.Run(0.5f);
        Assert.Equal(heading, rival.transform.rotation);
    }

    [Theory]
    [InlineData(Data_Singleton.Challenge_Type.rival, 2)]
    [InlineData(Data_Singleton.Challenge_Type.bigboss, 1)]
    public void TheChallengesOpponentsComeAndBeatingTheLastWinsTheRoundWithItsReward(Data_Singleton.Challenge_Type type, int opponents)
    {
        // The challenge settings below are written after the Play load but before any frame runs.
        LoadPlay(3);
        var data = Data_Singleton.instance;
        data.CT = type;
        // Both rival slots hold the same prefab, so every opponent is found by one clone name.
        data.Rival[0] = data.Rival[1] = Modes.Rival[0];
        data.RivalLenth = 1;
        data.BigBoss = Modes.BigBoss[0];
        // Life 5 per opponent, so each Hit of 10 downs one.
        data.RivalLife = data.BigBossLife = 5;
        // Stage 4 is both the cleared count and the stage in play, so the win must save 5.
        data.ChallengeStage_Clear = data.ChallengeStageNow = 4;
        data.ChallengeClear_BonusTypeGold = true;
        data.ChallengeClear_BonusGold = 50;
        // 2.1 s of frames lets the first opponent arrive.
        Engine.Run(2.1f);

        var name = (type == Data_Singleton.Challenge_Type.rival ? data.Rival[0] : data.BigBoss).name + "(Clone)";
        for (int i = 0; i < opponents; i++)
        {
            Assert.True(GM.GamePlay);
            var gold = GM.Gold;
            Hit(GameObject.Find(name), 10);
            Engine.Run(0.1f);
            // No clone is found only after the last opponent falls; before that, the next one is
            // already out.
            Assert.Equal(i == opponents - 1, GameObject.Find(name) == null);
            // The 50-gold reward shows in the saved Gold pref, compared with GM.Gold as it stood
            // before the last hit.
            if (i == opponents - 1) Assert.Equal(gold + 50, ObscuredPrefs.GetInt("Gold"));
        }
        Assert.False(GM.GamePlay);
        Assert.Equal(5, ObscuredPrefs.GetInt("ChallengeStage_Clear"));
        Assert.Empty(Errors);
    }
}
