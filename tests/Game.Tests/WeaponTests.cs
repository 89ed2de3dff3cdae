// The player's weapons in the Play scene as the example builds it.
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

public class WeaponTests : GameTest
{
    /// <summary>
    /// Both fields are set by Play, so every test calls it, directly or through Turret, before
    /// using them. The lobby theory sets player itself.
    /// </summary>
    Play_Manager gm;
    Transform player;

    void Play()
    {
        // Logo loads before Play, as in the other test classes, and one frame lets Play's objects
        // start before they are found.
        ObscuredPrefs.SetInt("tutorial", 13);
        Engine.LoadScene(Scenes.Logo);
        Engine.LoadScene(Scenes.Play);
        Engine.Frame();
        gm = Find<Play_Manager>("GameManager");
        // The Now_Player tag finds the craft flying in this round.
        player = GameObject.FindWithTag("Now_Player").transform;
        // Only the test's targets: the craft holds still, facing open ground, and no enemies come.
        PC_Ctrl.pc_ctrl.enabled = false;
        // A turn of 90° about y faces the craft along world +x.
        player.rotation = Quaternion.Euler(0, 90, 0);
        foreach (Transform spawner in GameObject.Find("Enemy_Spawn").transform) spawner.gameObject.SetActive(false);
    }

    /// <summary>Gives the craft another weapon set of those under the player.</summary>
    GameObject Weapon(string name)
    {
        // The default launcher is switched off first, so only the chosen set fires and spends
        // ammo.
        player.Find("Bullet1_Fire").gameObject.SetActive(false);
        var kit = player.Find(name).gameObject;
        kit.SetActive(true);
        return kit;
    }

    static GameObject Enemy(Vector3 at)
    {
        // Each enemy gets a solid box collider and a Rigidbody, so the weapons' triggers report
        // contacts with it.
        var enemy = Scenes.Make("Enemy", null, "Enemy");
        enemy.AddComponent<BoxCollider>();
        enemy.AddComponent<Rigidbody>();
        enemy.transform.position = at;
        return enemy;
    }

    /// <summary>Runs frames until the pool has a bullet out; returns the bullets out.</summary>
    static GameObject[] Fired(Bullet3_ObjectPool_LockOn pool)
    {
        // Waits through at most 200 frames, counting a pool whose list is still null as having
        // nothing out.
        for (int i = 0; i < 200 && (pool.pooledObjects == null || !pool.pooledObjects.Any(b => b.activeSelf)); i++) Engine.Frame();
        return pool.pooledObjects.Where(b => b.activeSelf).ToArray();
    }

    [Fact]
    public void LauncherSpendsABulletPerCycleAtItsMuzzlesStopsAtZeroAndStartsAgain()
    {
        // lvPow 5 gives a launcher bullet a Power of 1.5, which is checked a frame after the shot.
        ObscuredPrefs.SetFloat("lvPow", 5);
        Play();
        var gun = GameObject.Find("Bullet1_Fire");
        var pool = gun.GetComponent<Bullet1_ObjectPool>();
        // With 2 bullets, one cycle spends 1 and puts out one shot from each muzzle, in
        // FirePosition1, FirePosition2 order.
        gm.Bullet = 2;

        var shots = Fired(pool);
        Assert.Equal(1, gm.Bullet);
        Assert.Equal(new[] { gun.transform.Find("FirePosition1").position, gun.transform.Find("FirePosition2").position },
            shots.Select(b => b.transform.position));
        Engine.Frame();
        Assert.Equal(1.5f, shots[0].GetComponent<Bullet_Power>().Power, 3);

        // At 0 ammo no shot is out after 4 s, and a refill of 1 starts the firing again and spends
        // that bullet.
        gm.Bullet = 0;
        Engine.Run(4f);
        Assert.DoesNotContain(pool.pooledObjects, b => b.activeSelf);

        gm.Bullet = 1;
        Assert.NotEmpty(Fired(pool));
        Assert.Equal(0, gm.Bullet);
    }

    /// <summary>The cycle that spends the last bullet still fires its shots.</summary>
    [Theory]
    [InlineData("Bullet1_Fire2")]
    [InlineData("Bullet1_Fire3")]
    [InlineData("Bullet1_Fire4")]
    [InlineData("Bullet1_Fire5")]
    public void LauncherFiresTheLastBulletsCycle(string set)
    {
        Play();
        var pool = Weapon(set).GetComponent<Bullet3_ObjectPool_LockOn>();
        // With only 1 bullet, the cycle that takes the ammo to 0 must still put shots out,
        // whichever set is flying.
        gm.Bullet = 1;

        Assert.NotEmpty(Fired(pool));
        Assert.Equal(0, gm.Bullet);
    }

    [Fact]
    public void SupportLauncherKeepsItsRateWhenThePlayersAmmoRunsOutAndComesBack()
    {
        Play();
        var gun = GameObject.Find("Bullet1_Fire");
        // With SupportUnit_Fire set, the launcher fires without spending ammo. After the ammo
        // drops to 0 and is refilled, 4 s yields 6 shots out while gm.Bullet stays at 5.
        gun.GetComponent<Bullet1_Fire>().SupportUnit_Fire = true;
        gm.Bullet = 0;
        Engine.Frame();
        gm.Bullet = 5;

        Engine.Run(4f);
        Assert.Equal(6, gun.GetComponent<Bullet1_ObjectPool>().pooledObjects.Count(b => b.activeSelf));
        Assert.Equal(5, gm.Bullet);
    }

    [Fact]
    public void TheCraftsGunHoldsFireWhileItBoostsAndStartsAgainAfter()
    {
        Play();
        var ammo = gm.Bullet;
        // Boosting holds fire: no bullet is spent in the first 2.8 s, and one is spent by 3 s.
        PC_Ctrl.pc_ctrl.BoosterMode_On();

        Engine.Run(2.8f);
        Assert.Equal(ammo, gm.Bullet);
        Engine.Run(0.2f);
        Assert.Equal(ammo - 1, gm.Bullet);
    }

    [Fact]
    public void BulletLosesLifeOnAnEnemyAndGoesBackToItsPoolAtZero()
    {
        Play();
        // The first launcher bullet fired, with enemies 2 and 4 units ahead on its path.
        var bullet = Fired(GameObject.Find("Bullet1_Fire").GetComponent<Bullet1_ObjectPool>())[0].GetComponent<Bullet1>();
        Enemy(bullet.transform.position + bullet.transform.forward * 2);
        Enemy(bullet.transform.position + bullet.transform.forward * 4);

        // By 0.3 s the near hit has taken Bullet_Life from 2 to 1. By 0.5 s the far hit has sent
        // the bullet back to its pool with its life reset to 2.
        Engine.Run(0.3f);
        Assert.True(bullet.gameObject.activeSelf);
        Assert.Equal(1, bullet.Bullet_Life);
        Engine.Run(0.2f);
        Assert.False(bullet.gameObject.activeSelf);
        Assert.Equal(2, bullet.Bullet_Life);

        // Fired again along the same path, its first hit counts.
        for (int i = 0; i < 100 && !bullet.gameObject.activeSelf; i++) Engine.Frame();
        // Once the bullet is fired again, 0.3 s takes it past the near enemy, and that hit counts
        // as a fresh first hit.
        Engine.Run(0.3f);
        Assert.Equal(1, bullet.Bullet_Life);
    }

    [Fact]
    public void GuidedMissileHomesOnItsTargetAndAReusedOneFliesAgain()
    {
        Play();
        var pool = Weapon("Bullet1_Fire2").GetComponent<Bullet1_ObjectPool2>();
        var missile = Fired(pool)[0].GetComponent<Bullet2_GuidedMissile>();
        // The enemy stands 100 units to the player's right. With Target and Homing set, the
        // missile turns to within 20° of it in 1 s and is back in its pool 1.2 s after that.
        var target = Enemy(player.position + player.right * 100).transform;
        missile.Target = target;
        missile.Homing = true;

        Engine.Run(1f);
        Assert.True(Vector3.Angle(missile.transform.forward, target.position - missile.transform.position) < 20);
        Engine.Run(1.2f);
        Assert.False(missile.gameObject.activeSelf);

        // When the pool fires the missile again, it must move away from its launch point rather
        // than sit still.
        for (int i = 0; i < 100 && !missile.gameObject.activeSelf; i++) Engine.Frame();
        var launched = missile.transform.position;
        Engine.Run(0.2f);
        Assert.True(missile.gameObject.activeSelf);
        Assert.NotEqual(launched, missile.transform.position);
    }

    /// <summary>Gives the craft the lock-on set; its turret, with an enemy in its range.</summary>
    Bullet3_LockOn Turret(out GameObject enemy)
    {
        // Play must run first, because Turret relies on gm and player. The enemy goes 3 along x
        // and 3 along z from the player, about 4.24 units away.
        Play();
        Weapon("Bullet3_LockOn_Make");
        enemy = Enemy(player.position + new Vector3(3, 0, 3));
        return Object.FindObjectOfType<Bullet3_LockOn>();
    }

    [Fact]
    public void LockOnTurretFiresAtATargetInRange()
    {
        var turret = Turret(out var enemy);
        var ammo = gm.Bullet;

        // Within 0.8 s the turret locks the enemy, aims within 5° of it and fires, spending one
        // bullet.
        Engine.Run(0.8f);
        Assert.Same(enemy.transform, turret.Target);
        Assert.True(Vector3.Angle(turret.transform.forward, enemy.transform.position - turret.transform.position) < 5);
        Assert.NotEmpty(Fired(turret.GetComponent<Bullet3_ObjectPool_LockOn>()));
        Assert.Equal(ammo - 1, gm.Bullet);
    }

    /// <summary>Switched off while locked (the turret, or the player that it follows), it fires again once back.</summary>
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void LockOnTurretFiresAgainWhenItOrThePlayerComesBack(bool playerGoes)
    {
        var turret = Turret(out _);
        Engine.Run(0.8f);
        Assert.True(turret.LockOn);

        // Either the player or the turret is switched off for 1 s. After it comes back, 1 s of
        // running must spend at least one bullet.
        var gone = playerGoes ? player.gameObject : turret.gameObject;
        gone.SetActive(false);
        Engine.Run(1f);
        gone.SetActive(true);
        var ammo = gm.Bullet;
        Engine.Run(1f);
        Assert.True(gm.Bullet < ammo);
    }

    [Fact]
    public void LockOnTurretLetsATargetOutOfRangeGoAndHoldsFireWithoutALock()
    {
        var turret = Turret(out var first);
        Engine.Run(0.8f);
        // Moved 30 units off along x, the target is dropped, and with no lock no ammo is spent
        // over the next 1.5 s.
        first.transform.position = player.position + new Vector3(30, 0, 0);
        Engine.Frame();
        var ammo = gm.Bullet;
        Engine.Run(1.5f);
        Assert.Equal(ammo, gm.Bullet);

        // An ammo drop to 0 followed by a refill must not start the firing without a lock either.
        gm.Bullet = 0;
        Engine.Frame();
        gm.Bullet = ammo;
        Engine.Run(1.5f);
        Assert.Equal(ammo, gm.Bullet);

        // A new enemy at (-3, 0, 3) from the player is locked within 0.8 s and costs one bullet.
        var next = Enemy(player.position + new Vector3(-3, 0, 3));
        Engine.Run(0.8f);
        Assert.Same(next.transform, turret.Target);
        Assert.Equal(ammo - 1, gm.Bullet);
    }

    [Fact]
    public void LaserStopsAtTheFirstEnemyItsRayHits()
    {
        Play();
        Weapon("Bullet4_Laser_Make");
        var laser = Object.FindObjectOfType<Bullet4_Laser>();
        // With enemies 6 and 9 units ahead, the beam's DamageSpot must sit on the nearer one,
        // within 0.001.
        var near = Enemy(player.position + player.forward * 6);
        Enemy(player.position + player.forward * 9);

        Engine.Run(0.6f);
        Assert.True(laser.FireOn);
        Assert.True(Vector3.Distance(near.transform.position, laser.DamageSpot.transform.position) < 1e-3f);
    }

    /// <summary>Unit 1 is the list's centred entry; another unit stands for one scrolled to.</summary>
    [Theory]
    [InlineData(1, 1, "Bullet1_Fire2", 1)]
    [InlineData(4, 1, "Bullet1_Fire5", 4)]
    [InlineData(1, 0, "Bullet1_Fire", 0)]
    public void TheLobbysChosenUnitFliesWithItsWeaponSetIfOwned(int unit, int owned, string set, int number)
    {
        // Setting Chr_ plus the unit number to 1 or 0 decides whether that unit is owned. Unit 1
        // owned flies Bullet1_Fire2 with Gacha_Number 1, unit 4 owned flies Bullet1_Fire5 with 4,
        // and unit 1 not owned flies Bullet1_Fire with 0.
        PlayerPrefs.SetInt("Tutorial_Game", 1);
        ObscuredPrefs.SetInt("Play_Heart", 1);
        ObscuredPrefs.SetInt("tutorial", 13);
        PlayerPrefs.SetInt("Chr_" + unit, owned);
        Engine.LoadScene(Scenes.Logo);
        Engine.Run(1.1f);
        var lobby = Find<Game_Manager>("GameManager");
        // Opening the gacha list centres unit 1, so Selected_GachaNum reads 1 before it is
        // overridden.
        lobby.Gacha_List_On();
        Engine.Frame();
        Assert.Equal(1, lobby.Selected_GachaNum);
        lobby.Selected_GachaNum = unit;
        GameObject.Find("PlayButton").SendMessage("OnClick");
        Engine.Run(0.1f);
        player = GameObject.FindWithTag("Now_Player").transform;
        // Exactly one active child whose name starts with Bullet must be found, and it must be the
        // expected set.
        Assert.Equal(new[] { set }, player.Cast<Transform>().Where(k => k.gameObject.activeSelf && k.name.StartsWith("Bullet")).Select(k => k.name));
        Assert.Equal(number, PC_Ctrl.pc_ctrl.Gacha_Number);
    }

    [Fact]
    public void BoomExplodesAndGoesBack()
    {
        Play();
        // A boom shell from Bullet1_Fire3 swaps its bullet for its explosion by 1.55 s, and 0.5 s
        // later the whole object is back in its pool.
        var boom = Fired(Weapon("Bullet1_Fire3").GetComponent<Bullet1_ObjectPool3>())[0].GetComponent<Bullet6_Boom>();

        Engine.Run(1.55f);
        Assert.True(boom.Boom_Obj.activeSelf);
        Assert.False(boom.Bullet_Obj.activeSelf);
        Engine.Run(0.5f);
        Assert.False(boom.gameObject.activeSelf);
    }

    /// <summary>Pulses of 1.5 s every 2 s from 0.5 s.</summary>
    [Fact]
    public void LaserSpendsABulletPerSecondOfBeamAndTogglesItsDamageAgainAfterARefill()
    {
        Play();
        Weapon("Bullet4_Laser_Make");
        var laser = Object.FindObjectOfType<Bullet4_Laser>();
        // By 6.2 s the beam pulses have cost four bullets of the starting ammo.
        var ammo = gm.Bullet;
        Engine.Run(6.2f);
        Assert.Equal(ammo - 4, gm.Bullet);

        // After the ammo empties and is refilled, the beam is on again 0.6 s later. Its DamageSpot
        // must show both on and off within 10 frames, so the set ends with two entries.
        gm.Bullet = 0;
        Engine.Frame();
        gm.Bullet = ammo;
        Engine.Run(0.6f);
        Assert.True(laser.FireOn);
        var states = new System.Collections.Generic.HashSet<bool>();
        for (int i = 0; i < 10; i++, Engine.Frame()) states.Add(laser.DamageSpot.activeSelf);
        Assert.Equal(2, states.Count);
    }

    [Fact]
    public void PenetratingLaserEndsItsPulseWhenTheAmmoRunsOut()
    {
        Play();
        var laser = Weapon("Bullet4_PenetrateLaser").GetComponent<Bullet4_PenetrateLaser>();
        // With 1 bullet, the penetrating laser spends it within 3 s, and then its pulse ends with
        // FireOn false and the Laser object off.
        gm.Bullet = 1;

        Engine.Run(3f);
        Assert.Equal(0, gm.Bullet);
        Assert.False(laser.FireOn);
        Assert.False(laser.Laser.activeSelf);
    }

    /// <summary>The beam's damage spot, a child of the craft's kit, keeps its contacts its own.</summary>
    [Fact]
    public void PenetratingLaserSpotOnAnEnemyTakesNoLifeFromTheCraft()
    {
        Play();
        var laser = Weapon("Bullet4_PenetrateLaser").GetComponent<Bullet4_PenetrateLaser>();
        var life = PC_Ctrl.pc_ctrl.Life;
        Engine.Run(1f);
        // After 1 s, with the beam out, the enemy is placed at its end point; 3 s of contact must
        // leave the craft active with its Life unchanged.
        Enemy(laser.LaserEndPos.transform.position);

        Engine.Run(3f);
        Assert.True(player.gameObject.activeSelf);
        Assert.Equal(life, PC_Ctrl.pc_ctrl.Life);
    }

    /// <summary>From 0.5 s: off until 6.5 s, then on and off by turns every 3 s, 3 bullets an on phase.
    /// At 60 frames a second an on phase ends after an odd number of its 0.1 s damage toggles.</summary>
    [Fact]
    public void DragonFlameBurnsByTurnsAndItsDamageGoesOffWithIt()
    {
        // The step is set before Play, so the whole run goes at 1/60 s.
        Time.fixedDeltaTime = 1f / 60;
        Play();
        var flame = Weapon("Bullet8_DragonFlame").GetComponent<Bullet8_DragonFlame>();
        gm.Bullet = 100;

        // On phases begin at 6.5 s, 12.5 s and 18.5 s, at 3 bullets each. By 8 s the first phase's
        // 3 are spent, leaving 97 of 100; at 10 s the flame is off and its collision object with
        // it; by 19 s 9 are spent, leaving 91.
        Engine.Run(8f);
        Assert.Equal(97, gm.Bullet);
        Engine.Run(2f);
        Assert.False(flame.DragonFrameCollostion.activeSelf);
        Engine.Run(9f);
        Assert.Equal(91, gm.Bullet);
    }
}
