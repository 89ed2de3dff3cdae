/*
 * Drives the Play scene's enemy types directly. Each test takes an enemy from a spawner's pool,
 * places it, advances time, and checks its movement, turning, life and what a kill pays. Hits are
 * staged by dropping a tagged trigger object at the enemy's position, and the constructor switches
 * the craft's gun off so these staged hits are the only ones. Score, kill counts and quest
 * progress are then read from the shared Play_Manager, with quest progress read only after
 * GameOver.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class EnemyTests : GameTest
{
    /// <summary>
    /// The round's manager, found after the scene has run for 0.1 s; kills change its score and
    /// counters.
    /// </summary>
    readonly Play_Manager gm;

    public EnemyTests()
    {
        Engine.LoadScene(Scenes.Logo);
        Engine.LoadScene(Scenes.Play);
        // Only the tests' own hits: the craft's gun is off.
        GameObject.Find("Bullet1_Fire").SetActive(false);
        Engine.Run(0.1f);
        gm = Find<Play_Manager>("GameManager");
    }

    /// <summary>
    /// Reuses a pooled enemy, resets its rotation and enables it before moving it to the given
    /// point, so anything it sets when enabled runs before the position is set.
    /// </summary>
    static GameObject Spawn(string spawner, Vector3 at)
    {
        var enemy = Find<Enemy0_ObjectPool>(spawner).GetpooledObject();
        enemy.transform.rotation = Quaternion.identity;
        enemy.SetActive(true);
        enemy.transform.position = at;
        return enemy;
    }

    /// <summary>
    /// Makes an object named and tagged with the given tag, carrying a trigger box collider, at the
    /// enemy's position. It stays in the scene, so a caller that needs it gone must destroy it.
    /// </summary>
    static GameObject Touch(GameObject enemy, string tag)
    {
        var other = new GameObject(tag) { tag = tag };
        other.transform.position = enemy.transform.position;
        other.AddComponent<BoxCollider>().isTrigger = true;
        return other;
    }

    [Theory]
    [InlineData("Enemy0_Spawn", 1, 0, 0)]
    [InlineData("Enemy0_Group_Spawn", 3, 4, 0)]
    [InlineData("Enemy0_SpawnFormation", 3, 2, -2)]
    public void SpawnerPlacesEnemiesFromItsPoolAtAnAnchor(string name, int count, float lastX, float lastZ)
    {
        var spawner = GameObject.Find(name);
        var pool = spawner.GetComponent<Enemy0_ObjectPool>();
        // The spawner's own script is taken to be its last MonoBehaviour. Its EnemyPosition_Dice
        // field is read by reflection to learn which child anchor was used.
        var script = spawner.GetComponents<MonoBehaviour>().Last();

        spawner.SendMessage("Spawn");
        // Counts the pooled enemies now active: one for the single spawner, three for the group
        // and formation spawners.
        var spawned = pool.pooledObjects.Where(e => e.activeSelf).ToList();
        Assert.Equal(count, spawned.Count);
        var dice = Convert.ToInt32(script.GetType().GetField("EnemyPosition_Dice").GetValue(script));
        var anchor = spawner.transform.GetChild(dice);
        // The last enemy sits at the anchor plus an offset: none for the single spawner, (4, 0, 0)
        // for the group, (2, 0, -2) for the formation. It also takes the anchor's rotation.
        Assert.Equal(anchor.position + new Vector3(lastX, 0, lastZ), spawned.Last().transform.position);
        Assert.Equal(anchor.rotation, spawned.Last().transform.rotation);

        // With the pool's list emptied, spawning again must still log no errors.
        pool.pooledObjects.Clear();
        spawner.SendMessage("Spawn");
        Assert.Empty(Errors);
    }

    [Fact]
    public void Enemy0TurnsByPhaseAndDiesToBulletsForScoreKillAndGold()
    {
        var enemy = Spawn("Enemy0_Spawn", new Vector3(0, 0, -40));
        var ai = enemy.GetComponent<Enemy0_AI>();
        // With Coin_Chance at 100, the kill is expected to leave exactly one active gold coin.
        ai.Coin_Chance = 100;
        Engine.Run(1);
        // From z -40 the enemy covers 5 units in the first second. By 2.5 s it has reached phase 1
        // and turned away from heading 0.
        Assert.Equal(-35f, enemy.transform.position.z, 2);
        Engine.Run(1.5f);
        Assert.Equal(1, ai.AI_phase);
        Assert.NotEqual(0f, enemy.transform.eulerAngles.y);

        // The first power-1 hit leaves Life at 1, so the enemy starts at 2; the second hit kills
        // it.
        Touch(enemy, "Bullet").AddComponent<Bullet_Power>().Power = 1;
        Engine.Frame();
        Assert.Equal(1f, ai.Life);
        Touch(enemy, "Bullet").AddComponent<Bullet_Power>().Power = 1;
        Engine.Frame();

        Assert.False(enemy.activeSelf);
        // After the kill the enemy is inactive with Life at 2.1, and the manager holds score 10,
        // one kill of experience and one kill bonus.
        Assert.Equal(2.1f, ai.Life, 3);
        Assert.Equal(10, (long)gm.Score);
        Assert.Equal(1, gm.EnemyKillExp);
        Assert.Equal(1, gm.KillBonus);
        Assert.Single(Find<GoldObjectPool>("GoldManager").pooledObjects, g => g.activeSelf);
        gm.GameOver();
        Assert.Equal(1, PlayerPrefs.GetInt("QuestEnemyProgress"));
    }

    [Fact]
    public void TurningEnemyBanksItsBodyIntoTheTurn()
    {
        var enemy = Spawn("Enemy0_TurnAni_Spawn", new Vector3(0, 0, -40));
        var body = enemy.transform.Find("Body");
        Engine.Run(1);
        // For the first second the body stays level. By 2.5 s it has banked to 330 about z while
        // the heading has passed 180.
        Assert.Equal(Quaternion.identity, body.localRotation);
        Engine.Run(1.5f);
        Assert.Equal(330f, body.localEulerAngles.z, 1);
        Assert.True(enemy.transform.eulerAngles.y > 180f);
    }

    [Theory]
    [InlineData(0f, 3f)]
    [InlineData(100f, 6f)]
    public void CircleEnemyComesBackWithThePhaseLifeOfThePlayTime(float surviveTime, float life)
    {
        // Disabling the enemy, changing SurviveTime and enabling it again resets its life from the
        // play time: 3 at 0 s and 6 at 100 s.
        var enemy = Spawn("Enemy0_SpawnFormation", new Vector3(0, 0, -40));
        var ai = enemy.GetComponent<Enemy_AI_Circle>();
        Engine.Frame();
        enemy.SetActive(false);
        gm.SurviveTime = surviveTime;
        enemy.SetActive(true);
        Assert.Equal(life, ai.Life);
    }

    [Fact]
    public void CircleEnemyCirclesAfterCrossingTheDeadLine()
    {
        var enemy = Spawn("Enemy0_SpawnFormation", new Vector3(0, 0, -40));
        Engine.Frame();
        // The dead-line trigger stays in place. After 3.1 s the heading still differs between two
        // frames, so the enemy keeps turning.
        Touch(enemy, "DeadLine");
        Engine.Run(3.1f);
        var heading = enemy.transform.eulerAngles.y;
        Engine.Frame();
        Assert.NotEqual(heading, enemy.transform.eulerAngles.y);
    }

    [Fact]
    public void HelicopterHomesOnItsTargetPoint()
    {
        var enemy = Spawn("Enemy_Helicopter_Spawn", new Vector3(0, 0, -40));
        // Facing 180 forces the homing to turn. After 3 s a dot product above 0.9 puts the forward
        // within about 26 degrees of the target direction.
        enemy.transform.rotation = Quaternion.Euler(0, 180, 0);
        var ai = enemy.GetComponent<Enemy_AI_Helicopter>();
        Engine.Run(3);
        var toTarget = (ai.Target.position - enemy.transform.position).normalized;
        Assert.True(Vector3.Dot(enemy.transform.forward, toTarget) > 0.9f);
    }

    [Fact]
    public void HelicopterComesBackFromThePoolWithItsFirstSpeedAndMode()
    {
        var enemy = Spawn("Enemy_Helicopter_Spawn", new Vector3(0, 0, -40));
        var ai = enemy.GetComponent<Enemy_AI_Helicopter>();
        // With the off timer set to 2, helicopter mode ends after two seconds. The enemy is then
        // put on its target and killed by a power-3 hit.
        ai.HelicopterMode_OffTimer = true;
        ai.HelicopterMode_OffTime = 2;
        Engine.Run(2.1f);
        enemy.transform.position = ai.Target.position;
        Engine.Run(0.5f);
        Touch(enemy, "Bullet").AddComponent<Bullet_Power>().Power = 3;
        Engine.Frame();
        Assert.False(enemy.activeSelf);

        // The pool returns the same object, which must come back with speed 6 and helicopter mode
        // on, face 180 half a second later, and be homing straight 2 s after that.
        Assert.Same(enemy, Spawn("Enemy_Helicopter_Spawn", new Vector3(0, 0, -40)));
        enemy.transform.rotation = Quaternion.Euler(0, 180, 0);
        Assert.Equal(6f, ai.Speed);
        Assert.True(ai.HomingType_HelicopterMode);
        Engine.Run(0.5f);
        Assert.Equal(180f, enemy.transform.eulerAngles.y, 1);
        Engine.Run(2f);
        Assert.True(ai.HomingType_Straight);
    }

    [Fact]
    public void RunnerDiesToABulletWhenNoCoinIsFree()
    {
        var gold = Find<GoldObjectPool>("GoldManager");
        // With willGrow off and the gold pool emptied, no coin can be handed out, yet the runner
        // must still die and score 15.
        gold.willGrow = false;
        gold.pooledObjects.Clear();
        var enemy = Spawn("Enemy_Runner_Spawn", new Vector3(0, 0, -40));
        Engine.Frame();
        Touch(enemy, "Bullet").AddComponent<Bullet_Power>().Power = 2;
        Engine.Frame();
        Assert.False(enemy.activeSelf);
        Assert.Equal(15, (long)gm.Score);
    }

    [Fact]
    public void RunnerCirclesWhenItsCheckerMeetsTheDeadLineAndDiesOnGround()
    {
        var enemy = Spawn("Enemy_Runner_Spawn", new Vector3(0, 0, -40));
        var ai = enemy.GetComponent<Enemy_AI_Runner>();
        Engine.Frame();
        // The dead-line trigger sets Turn360 within a frame. With the trigger destroyed, the
        // circling has ended within four seconds.
        var line = Touch(enemy, "DeadLine");
        Engine.Frame();
        Assert.True(ai.Turn360);
        UnityEngine.Object.Destroy(line);
        Engine.Run(4);
        Assert.False(ai.Turn360);

        // Hitting the ground kills the runner without adding to the score.
        Touch(enemy, "Ground");
        Engine.Frame();
        Assert.False(enemy.activeSelf);
        Assert.Equal(0, (long)gm.Score);
    }
}
