// The Play scene's bosses: the arrow that points at the boss, the boss gold, GameMode_Manager with
// the rival (mode 4) and big boss (mode 5) it makes, Challenge_Play for the challenge opponent, and
// the boss mode's bosses (in its obstacle set) with their shots: mines and a side missile.
using UnityEngine;

public static partial class Scenes
{
    static partial void PlayBosses()
    {
        var gm = GameObject.Find("GameManager").GetComponent<Play_Manager>();
        gm.BossDirection = Make<BossDirection>("BossDirection", GameObject.FindWithTag("Now_Player").transform);
        gm.BossDirection.gameObject.SetActive(false);
        Make<Enemy_GoldBoss>("BossGold");

        var modes = Make<GameMode_Manager>("GameMode_Manager");
        modes.Rival = new[] { RivalPrefab() };
        modes.BigBoss = new[] { BigBossPrefab() };
        Make<Challenge_Play>("Challenge_Play");

        // The boss mode builds Obstacle_ModeSet2[0]: its bosses come in with it, ahead of the player.
        var set = GameObject.Find("StageDeadLine_Manager").GetComponent<StageDeadLine_Manager>().Obstacle_ModeSet2[0].transform;
        var boss = Opponent<EnemyBoss_AI>("Boss", set, new Vector3(0, 0, 10));
        boss.Life = 20;
        boss.ForwardMoveSpeed = 1;
        boss.RotationSpeed = 30;
        boss.phase1Time = 3;
        boss.phase1Direction = EnemyBoss_AI.phase1_Direction.Left;
        boss.Score = 100;
        Mines(boss.transform);
        SideMissile(boss.gameObject);
        var big = Opponent<EnemyBoss_AI_Big>("Boss_Big", set, new Vector3(-8, 0, 10));
        big.Life = 20;
        big.ForwardMoveSpeed = 1;
        big.Score = 100;
        var circle = Opponent<EnemyBoss_AI_Circle>("Boss_Circle", set, new Vector3(8, 0, 10));
        circle.Life = 20;
        circle.ForwardMoveSpeed = 1;
        circle.RotationSpeed = 30;
        circle.CircleMove_StartTime_Min = 1;
        circle.CircleMove_StartTime_Max = 3;
        circle.Score = 100;
    }

    /// <summary>The rival (mode 4 and the challenge's rival stages).</summary>
    public static GameObject RivalPrefab()
    {
        var rival = Opponent<Rival_AI>("Rival");
        rival.SpeedUp = 1;
        rival.HomingTurnSpeed = 1;
        rival.HomingTurnSpeedMax = 3;
        rival.HomingTurnSpeedMin = 0.5f;
        rival.MinDis = 5;
        return rival.gameObject;
    }

    /// <summary>The big boss (mode 5 and the challenge's big-boss stages): it comes in 3.77 up, and
    /// its body reaches down to the craft's plane.</summary>
    public static GameObject BigBossPrefab()
    {
        var bigBoss = Opponent<BigBoss_AI>("BigBoss");
        bigBoss.ForwardMoveSpeed = 1;
        bigBoss.Score = 100;
        bigBoss.GetComponent<BoxCollider>().size = new Vector3(4, 8, 4);
        return bigBoss.gameObject;
    }

    /// <summary>A blank opponent tagged "Enemy" (a prefab, or a child of the given set facing the
    /// player): trigger collider, Rigidbody, hit effects and a "Modeling" child with a renderer
    /// and its normal and hit textures.</summary>
    static T Opponent<T>(string name, Transform set = null, Vector3 position = default) where T : Component
    {
        var go = set == null ? Engine.Prefab(name) : Make(name, set);
        go.tag = "Enemy";
        go.transform.localPosition = position;
        go.transform.localRotation = Quaternion.Euler(0, 180, 0);
        var modeling = Make<MeshRenderer>("Modeling", go.transform).gameObject;
        go.AddComponent<Rigidbody>();
        go.AddComponent<BoxCollider>().isTrigger = true;
        go.AddComponent<Effect_Destroy>();
        var ai = go.AddComponent<T>();
        // The flashing ones (Rival_AI, BigBoss_AI, EnemyBoss_AI_Big) swap the modeling's texture when hit.
        typeof(T).GetField("BossModeling")?.SetValue(ai, modeling);
        typeof(T).GetField("Normal")?.SetValue(ai, new Texture(name + "_Normal"));
        typeof(T).GetField("Hit")?.SetValue(ai, new Texture(name + "_Hit"));
        return ai;
    }

    /// <summary>The boss lays mines: a spawner with its pool of mines, all four spawn points behind it.</summary>
    static void Mines(Transform boss)
    {
        var mine = Engine.Prefab("Mine");
        mine.tag = "Enemy";
        mine.AddComponent<SphereCollider>().isTrigger = true;
        var shot = mine.AddComponent<EnemyBoss_Bullet_Mine>();
        shot.Bullet_Speed = 4;
        shot.MineTimer = 1;
        shot.DestroyTime = 6;

        var spawner = Make("MineSpawn", boss);
        var point = Make("MinePos", spawner.transform);
        point.transform.localPosition = new Vector3(0, 0, -2);
        point.transform.localRotation = Quaternion.Euler(0, 180, 0);
        var pool = spawner.AddComponent<Enemy0_ObjectPool>();
        pool.pooledObject = mine;
        pool.pooledAmount = 5;
        var spawn = spawner.AddComponent<Enemy0_Spawn>();
        spawn.SpawnStartTime = 2;
        spawn.SpawnTime = 4;
        spawn.Spawn_Position_Forward = spawn.Spawn_Position_Left = spawn.Spawn_Position_Right = spawn.Spawn_Position_Back = point;
    }

    /// <summary>The side missile: its root leaves the boss and follows it; the missile drifts out to
    /// the side, then flies ahead, and is fired again every few seconds.</summary>
    static void SideMissile(GameObject boss)
    {
        var root = Make("SideMissile", boss.transform);
        var p1 = Make("Phase1Pos", root.transform);
        p1.transform.localPosition = new Vector3(1.5f, 0, 0);
        var p2 = Make("Phase2Pos", root.transform);
        p2.transform.localPosition = new Vector3(3, 0, 0);
        var missile = Make("Missile", root.transform, "Enemy");
        missile.AddComponent<SphereCollider>().isTrigger = true;
        var side = root.AddComponent<EnemyBoss_Bullet_SideMissile>();
        side.Root = root;
        side.Missile = missile;
        side.Phase1Pos = p1;
        side.Phase2Pos = p2;
        side.Boss = boss;
        side.Phase1Speed = 2;
        side.Phase1EndTime = 1;
        side.MssileSpeed = 8;
        side.MissleReFireTime = 4;
        side.FireSoundOn = true;
    }
}
