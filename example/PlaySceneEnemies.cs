// The Play scene's enemies: under "Enemy_Spawn" (which follows the player) a spawner of each kind,
// each with its pool of one blank enemy prefab, and "GoldManager" with the pool of dropped coins.
using UnityEngine;

public static partial class Scenes
{
    static partial void PlayEnemies()
    {
        // The coin prefab lives outside the scene, as Engine.Prefab makes it, and GoldObjectPool
        // is handed it with a pooledAmount of 10.
        var coin = Engine.Prefab("Gold");
        coin.tag = "Coin";
        coin.AddComponent<SphereCollider>().isTrigger = true;
        var gold = Make<GoldObjectPool>("GoldManager");
        gold.pooledObject = coin;
        gold.pooledAmount = 10;

        // One Effect prefab serves every enemy as its damage and destroy effect, and as
        // SelfBoomEffect for the two kinds that set it.
        var effect = Engine.Prefab("Effect");
        // Enemy_Spawn has to exist before this runs, since every spawner below is made under its
        // transform.
        var root = GameObject.Find("Enemy_Spawn").transform;

        // This one prefab feeds two spawners, the single one and the group one, each with its own
        // pool of 20.
        var plain = Enemy<Enemy0_AI>("Enemy0", effect);
        plain.Life = 2;
        plain.ForwardMoveSpeed = 5;
        plain.RotationSpeed = 60;
        plain.phase1Time = 2;
        plain.phase1Direction = Enemy0_AI.phase1_Direction.Left;
        plain.Score = 10;
        plain.ItemDrop = true;
        plain.Coin_Chance = 50;
        plain.SelfBoomEffect = effect;
        var single = Spawner<Enemy0_Spawn>(root, "Enemy0_Spawn", plain.gameObject, 20);
        single.SpawnStartTime = 1;
        single.SpawnTime = 3;

        var group = Spawner<Enemy0_Group_Spawn>(root, "Enemy0_Group_Spawn", plain.gameObject, 20);
        group.SpawnStartTime = 5;
        group.SpawnEndTime = 60;
        group.SpawnTime = 10;
        group.EnemyAmount = 3;
        group.EnemyGroup_X_Interval = 2;

        // Enemy makes the Body child before this Find runs, so Body_OBJ is never null here;
        // Enemy_Turn goes on that child, not on the enemy root.
        var turning = Enemy<Enemy0_AI_TurnAni>("Enemy0_TurnAni", effect, "Body");
        turning.Body_OBJ = turning.transform.Find("Body").gameObject;
        turning.Body_OBJ.AddComponent<Enemy_Turn>();
        turning.Life = 2;
        turning.ForwardMoveSpeed = 5;
        turning.RotationSpeed = 60;
        turning.phase1Time = 2;
        turning.phase1Direction = Enemy0_AI_TurnAni.phase1_Direction.Right;
        // The same Enemy0_Spawn type serves the turning enemy as well, with a smaller pool of 10.
        var turns = Spawner<Enemy0_Spawn>(root, "Enemy0_TurnAni_Spawn", turning.gameObject, 10);
        turns.SpawnStartTime = 2;
        turns.SpawnTime = 5;

        var circle = Enemy<Enemy_AI_Circle>("Enemy_Circle", effect);
        circle.Life = 3;
        circle.ForwardMoveSpeed = 5;
        circle.RotationSpeed = 90;
        circle.CircleMove_StartTime_Min = 1;
        circle.CircleMove_StartTime_Max = 3;
        circle.Score = 20;
        circle.ItemDrop = true;
        circle.Coin_Chance = 50;
        circle.SelfBoomEffect = effect;
        // All three formation slots are switched on; slot 2 is offset to (-2, -2) and slot 3 to
        // (2, -2) in x and z, to either side of the centre line.
        var formation = Spawner<Enemy0_SpawnFormation>(root, "Enemy0_SpawnFormation", circle.gameObject, 20);
        formation.SpawnStartTime = 8;
        formation.SpawnTime = 15;
        formation.Spawn1 = formation.Spawn2 = formation.Spawn3 = true;
        formation.Spawn2_x = -2;
        formation.Spawn2_z = -2;
        formation.Spawn3_x = 2;
        formation.Spawn3_z = -2;

        var heli = Enemy<Enemy_AI_Helicopter>("Enemy_Helicopter", effect, "TargetPos");
        heli.TargetPos = heli.transform.Find("TargetPos").gameObject;
        // Three targets under TargetPos at x = 4i - 4, so i = 0, 1 and 2 give -4, 0 and 4, all 4
        // ahead on z.
        heli.TargetArray = new GameObject[3];
        for (int i = 0; i < heli.TargetArray.Length; i++)
        {
            heli.TargetArray[i] = Make("Target" + i, heli.TargetPos.transform);
            heli.TargetArray[i].transform.localPosition = new Vector3(4 * i - 4, 0, 4);
        }
        heli.Life = 3;
        heli.Speed = 6;
        heli.HomingTurnSpeed = 3;
        heli.HomingTurnSpeedDown = 1;
        heli.SpeedDownfloat = 2;
        heli.HomingType_HelicopterMode = true;
        heli.Timer = 1;
        heli.DistantLimit = 3;
        heli.PC_DistantLimit = 3;
        heli.Score = 30;
        heli.ItemDrop = true;
        heli.Coin_Chance = 50;
        var helis = Spawner<Enemy0_Spawn>(root, "Enemy_Helicopter_Spawn", heli.gameObject, 5);
        helis.SpawnStartTime = 12;
        helis.SpawnTime = 12;

        // The GroundChecker child gets its own Rigidbody and trigger box, and its
        // Enemy_AI_Runner_GroundChecker points back at the runner root through Target.
        var runner = Enemy<Enemy_AI_Runner>("Enemy_Runner", effect, "GroundChecker");
        var checker = runner.transform.Find("GroundChecker");
        checker.gameObject.AddComponent<Rigidbody>();
        checker.gameObject.AddComponent<BoxCollider>().isTrigger = true;
        checker.gameObject.AddComponent<Enemy_AI_Runner_GroundChecker>().Target = runner.gameObject;
        // The runner sets no ItemDrop or Coin_Chance, and the helicopter sets no SelfBoomEffect,
        // so those fields keep the scripts' own defaults.
        runner.Life = 2;
        runner.Speed = 5;
        runner.HomingTurnSpeed = 3;
        runner.RotationSpeed = 90;
        runner.Timer = 4;
        runner.DistantLimit = 5;
        runner.Score = 15;
        var runners = Spawner<Enemy0_Spawn>(root, "Enemy_Runner_Spawn", runner.gameObject, 5);
        runners.SpawnStartTime = 15;
        runners.SpawnTime = 15;
    }

    /// <summary>A blank enemy prefab (tag "Enemy", trigger collider, Rigidbody, hit and destroy
    /// effects) with its children, then its AI.</summary>
    static T Enemy<T>(string name, GameObject effect, params string[] children) where T : Component
    {
        var enemy = Engine.Prefab(name);
        enemy.tag = "Enemy";
        // Children are made in the order given and before any component is added; callers then
        // Find them by these same names, so the two must match.
        foreach (var child in children) Make(child, enemy.transform);
        enemy.AddComponent<Rigidbody>();
        enemy.AddComponent<BoxCollider>().isTrigger = true;
        var effects = enemy.AddComponent<Effect_Destroy>();
        effects.DamageEffect = effect;
        effects.DestroyEffect = effect;
        return enemy.AddComponent<T>();
    }

    /// <summary>A spawner with its pool of the enemy and its four anchors 20 units out from the
    /// player, each facing in.</summary>
    static T Spawner<T>(Transform parent, string name, GameObject enemy, int amount) where T : MonoBehaviour
    {
        // The spawner is made under parent, so it and its anchors move with Enemy_Spawn.
        var go = Make(name, parent);
        var pool = go.AddComponent<Enemy0_ObjectPool>();
        pool.pooledObject = enemy;
        pool.pooledAmount = amount;
        pool.willGrow = false;
        var spawner = go.AddComponent<T>();
        string[] sides = { "Forward", "Left", "Right", "Back" };
        for (int i = 0; i < sides.Length; i++)
        {
            var anchor = Make("Spawn_Position_" + sides[i], go.transform);
            // Yaws pair with sides by index: Forward 180, Left 90, Right -90, Back 0.
            float yaw = new[] { 180f, 90f, -90f, 0f }[i];
            anchor.transform.localRotation = Quaternion.Euler(0, yaw, 0);
            // The world rotation stands in for the yaw just set, which holds while the parent
            // chain is unrotated: yaw 180 gives (0, 0, 20), 90 gives (-20, 0, 0), -90 gives (20,
            // 0, 0) and 0 gives (0, 0, -20), and each anchor's forward then points back at the
            // centre.
            anchor.transform.localPosition = anchor.transform.rotation * Vector3.back * 20;
            // Each anchor goes into the spawner's public field of the same name, found by
            // reflection, so T must declare all four Spawn_Position_ fields; otherwise GetField
            // returns null and the SetValue call throws.
            typeof(T).GetField(anchor.name).SetValue(spawner, anchor);
        }
        return spawner;
    }
}
