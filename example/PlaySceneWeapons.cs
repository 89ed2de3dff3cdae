// The Play scene's weapons: the player's launchers, each with its pool of blank bullets, the
// lock-on turret and the lasers that follow the player, and the bullet pigs. The craft's own gun
// fires from the start; the other weapon sets wait switched off under the player (the guns of the
// other units), each ready to run when it is switched on. Play_Manager.Gacha_Weapon says which set
// is whose: the default set first, then the units 1..114 with the ten sets in turn.
using UnityEngine;

public static partial class Scenes
{
    static partial void PlayWeapons()
    {
        var player = GameObject.FindWithTag("Now_Player").transform;

        CraftGun(player);
        Launcher<Bullet1_Fire2, Bullet1_ObjectPool2>(player, MissileShot(), 1, 1);
        Launcher<Bullet1_Fire3, Bullet1_ObjectPool3>(player, BoomShot(), 1, 1);
        Launcher<Bullet1_Fire4, Bullet1_ObjectPool4>(player, CircleShot(), 1, 1);
        Launcher<Bullet1_Fire5, Bullet1_ObjectPool5>(player, Bullet1Shot(), 3, 2);

        var flameKit = Kit("Bullet8_DragonFlame", player);
        var flame = flameKit.AddComponent<Bullet8_DragonFlame>();
        flame.Root = player.gameObject;
        flame.DragonFrameCollostion = Hitter(Make("DragonFrameCollostion", flameKit.transform), 2f);
        flame.DragonFrameCollostion.transform.localPosition = new Vector3(0, 0, 2);
        flame.DragonFrameCollostion.SetActive(false);
        flame.DragonFrameEff = Make<ParticleSystem>("DragonFrameEff", flameKit.transform).gameObject;
        flame.FirstFireTime = 0.5f;

        // The turret is made at the origin by its maker and follows the player from there.
        var turret = Engine.Prefab("Bullet3_LockOn");
        Launcher<Bullet3_LockOn, Bullet3_ObjectPool_LockOn>(turret, Bullet1Shot(), 1, 2);
        turret.AddComponent<SphereCollider>().radius = 5f;
        turret.GetComponent<SphereCollider>().isTrigger = true;
        var lockOn = turret.GetComponent<Bullet3_LockOn>();
        lockOn.FireSound = new AudioClip("LockOnFire");
        lockOn.DistantCheckOn = true;
        lockOn.DistantLimit = 8f;
        var turretMaker = Kit("Bullet3_LockOn_Make", player);
        turretMaker.AddComponent<Bullet3_LockOn_Make>().Bullet3_LockOnPref = turret;

        var laser = Engine.Prefab("Bullet4_Laser");
        Laser(laser, laser.AddComponent<Bullet4_Laser>());
        var laserMaker = Kit("Bullet4_Laser_Make", player);
        laserMaker.AddComponent<Bullet4_Laser_Make>().Bullet4_LaserOnPref = laser;

        var penetrate = Kit("Bullet4_PenetrateLaser", player);
        Laser(penetrate, penetrate.AddComponent<Bullet4_PenetrateLaser>());

        var side = Kit("Bullet5_SideMissile", player);
        var sideScript = side.AddComponent<Bullet5_SideMissile>();
        sideScript.Root = side;
        sideScript.Phase1Pos = Make("Phase1Pos", side.transform);
        sideScript.Phase1Pos.transform.localPosition = new Vector3(0.5f, 0, 0);
        sideScript.Phase2Pos = Make("Phase2Pos", side.transform);
        sideScript.Phase2Pos.transform.localPosition = new Vector3(1.5f, 0, 0.5f);
        sideScript.Missile = Hitter(Make("Missile", side.transform), 0.3f);
        sideScript.FireSoundOn = true;
        sideScript.Phase1Speed = 3f;
        sideScript.Phase1EndTime = 0.5f;
        sideScript.MssileSpeed = 12f;
        sideScript.MissleReFireTime = 2f;

        var sets = new[] { "Bullet1_Fire2", "Bullet1_Fire3", "Bullet1_Fire4", "Bullet1_Fire5", "Bullet3_LockOn_Make",
            "Bullet4_Laser_Make", "Bullet4_PenetrateLaser", "Bullet5_SideMissile", "Bullet8_DragonFlame", "Bullet1_Fire" };
        var weapons = GameObject.Find("GameManager").GetComponent<Play_Manager>().Gacha_Weapon = new GameObject[ListUnits + 1];
        weapons[0] = player.Find("Bullet1_Fire").gameObject;
        for (int n = 1; n <= ListUnits; n++) weapons[n] = player.Find(sets[(n - 1) % sets.Length]).gameObject;

        var pigKit = Kit("Play_BulletPig_Manager", null);
        var pigs = pigKit.AddComponent<Play_BulletPig_Manager>();
        pigs.Pig1 = Kit("Pig1", pigKit.transform);
        pigs.Pig2 = Kit("Pig2", pigKit.transform);
        pigs.Pig3 = Kit("Pig3", pigKit.transform);
        pigs.Time1 = 10;
        pigs.Time2 = 20;
        pigs.Time3 = 30;
        pigKit.SetActive(true);
    }

    /// <summary>The craft's own gun, firing from the start (in the Play and the Tutorial scene).</summary>
    static void CraftGun(Transform player) => Launcher<Bullet1_Fire, Bullet1_ObjectPool>(player, Bullet1Shot(), 2, 1).SetActive(true);

    /// <summary>An object switched off, so that its scripts wake only once it is set up and
    /// switched on.</summary>
    static GameObject Kit(string name, Transform parent)
    {
        var kit = Make(name, parent);
        kit.SetActive(false);
        return kit;
    }

    /// <summary>A launcher with its pool of the given bullet, firing from its muzzles ahead: one
    /// cycle a second, each muzzle firing the given number of shots a cycle. Under the player it is a weapon set
    /// of its own, switched off; on a prefab it goes on the prefab itself.</summary>
    static GameObject Launcher<TFire, TPool>(Transform player, GameObject bullet, int muzzles, int shots)
        where TFire : MonoBehaviour where TPool : Bullet3_ObjectPool_LockOn =>
        Launcher<TFire, TPool>(Kit(typeof(TFire).Name, player), bullet, muzzles, shots);

    static GameObject Launcher<TFire, TPool>(GameObject kit, GameObject bullet, int muzzles, int shots)
        where TFire : MonoBehaviour where TPool : Bullet3_ObjectPool_LockOn
    {
        var muzzle = new GameObject[5];
        for (int i = 0; i < muzzles; i++)
        {
            muzzle[i] = Make("FirePosition" + (i + 1), kit.transform);
            muzzle[i].transform.localPosition = new Vector3(0.4f * i - 0.2f * (muzzles - 1), 0, 0.8f);
        }
        kit.AddComponent<TPool>().pooledObject = bullet;
        dynamic fire = kit.AddComponent<TFire>();
        fire.FirstFireTime = 0.5f;
        fire.fireRepeatingTime = 1f;
        fire.Bullet_Amount1to5 = muzzles;
        fire.Bullet_Rapid1to5 = shots;
        fire.Bullet_Rapid_IntervalTime = 0.2f;
        fire.Bullet_FirePosition1 = muzzle[0];
        fire.Bullet_FirePosition2 = muzzle[1];
        fire.Bullet_FirePosition3 = muzzle[2];
        return kit;
    }

    /// <summary>Makes an object a player's hit: tagged "Bullet", a trigger, with its power.</summary>
    static GameObject Hitter(GameObject go, float size)
    {
        go.tag = "Bullet";
        var box = go.AddComponent<BoxCollider>();
        box.size = Vector3.one * size;
        box.isTrigger = true;
        go.AddComponent<Bullet_Power>().Power = 1f;
        return go;
    }

    /// <summary>A bullet prefab with its parts made by build (before its components), its hit and
    /// its time-out.</summary>
    static GameObject Shot(string name, System.Action<GameObject> build)
    {
        var shot = Engine.Prefab(name);
        build(shot);
        Hitter(shot, 0.3f).AddComponent<Bullet_Destory>().DestoryTime = 3;
        return shot;
    }

    static GameObject Bullet1Shot() => Shot("Bullet1", shot =>
    {
        var bullet = shot.AddComponent<Bullet1>();
        bullet.Player_Fire = true;
        bullet.Bullet_Speed = 10f;
        bullet.Bullet_Life = 2;
    });

    static GameObject MissileShot() => Shot("Bullet2_GuidedMissile", shot =>
    {
        var head = Make("Head", shot.transform);
        head.AddComponent<BoxCollider>().isTrigger = true;
        head.AddComponent<Bullet2_GuidedMissile_false>().Root = shot;
        var missile = shot.AddComponent<Bullet2_GuidedMissile>();
        missile.SpeedMin = 4f;
        missile.SpeedMax = 12f;
        missile.Change_Speed = 8f;
        missile.HomingSpeedMin = 2f;
        missile.HomingSpeedMax = 8f;
        missile.HomingChange_Speed = 4f;
        missile.HomingTime = 2f;
        missile.TimerForDel = 2f;
    });

    static GameObject BoomShot() => Shot("Bullet6_Boom", shot =>
    {
        var body = Make("Bullet_Obj", shot.transform);
        var blast = Make("Boom_Obj", shot.transform);
        Hitter(blast, 3f).SetActive(false);
        var boom = shot.AddComponent<Bullet6_Boom>();
        boom.Player_Fire = true;
        boom.Bullet_Speed = 6f;
        boom.Bullet_Life = 1;
        boom.Bullet_Obj = body;
        boom.Boom_Obj = blast;
        boom.BoomTimer = 1.5f;
        boom.BoomOffTimer = 0.5f;
    });

    static GameObject CircleShot() => Shot("Bullet7_Circle", shot =>
    {
        var body = Make("Bullet_Obj", shot.transform);
        var circle = shot.AddComponent<Bullet7_Circle>();
        circle.Player_Fire = true;
        circle.Bullet_Speed = 5f;
        circle.Bullet_Life = 3;
        circle.Bullet_Obj = body;
        circle.SpinSpeed = 360;
    });

    /// <summary>A laser's parts under its root (which follows the player): the beam's base ahead
    /// of the player, turned so that its x axis (which the scripts scale and measure along) points
    /// forward, the beam, its end (10 ahead at most) and the damage spot, which rays pass through
    /// and whose own kinematic body keeps its contacts from the player's; a pulse of 1.5 s every 2 s.</summary>
    static void Laser(GameObject rig, dynamic laser)
    {
        laser.Root_Pos = rig;
        laser.FirePosition = Make("FirePosition", rig.transform);
        laser.FirePosition.transform.localPosition = new Vector3(0, 0, 1.5f);
        laser.Root = Make("Root", laser.FirePosition.transform);
        laser.Root.transform.localRotation = Quaternion.Euler(0, -90, 0);
        laser.Laser = Make("Laser", laser.Root.transform);
        laser.LaserEndPoint = Make("LaserEndPoint", laser.Root.transform);
        laser.LaserEndPos = Make("LaserEndPos", laser.Root.transform);
        laser.LaserEndPos.transform.localPosition = new Vector3(10, 0, 0);
        laser.DamageSpot = Hitter(Make("DamageSpot", rig.transform), 0.5f);
        laser.DamageSpot.layer = 2;
        laser.DamageSpot.AddComponent<Rigidbody>().isKinematic = true;
        laser.FireStartTime = 0.5f;
        laser.FireRate = 2f;
        laser.FireStopRate = 1.5f;
        laser.DamageRate = 0.1f;
    }
}
