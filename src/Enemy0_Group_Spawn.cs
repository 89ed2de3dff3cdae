/*
 * Spawns groups of pooled enemies on a repeating timer while this object is active, then switches
 * itself off after SpawnEndTime. OnEnable starts the repeating Spawn calls and schedules EndSpawn;
 * EndSpawn deactivates the object and OnDisable cancels both, so each re-enable starts a fresh
 * spawn window. Each Spawn picks one of four anchor objects at random and lines up EnemyAmount
 * enemies starting from that anchor.
 */
using UnityEngine;

public class Enemy0_Group_Spawn : MonoBehaviour {

    public float SpawnStartTime;
    public float SpawnEndTime;
    public float SpawnTime;

    public bool Spawn_Interval_OnlyEnemy0AI;
    /// <summary>
    /// Step added per enemy to Enemy0_AI.Start_Time, used only in the forward group.
    /// </summary>
    public float Spawn_Interval_Time_OnlyEnemy0AI;

    public int EnemyAmount;
    /// <summary>
    /// Offset between consecutive enemies along world X and Z.
    /// </summary>
    public float EnemyGroup_X_Interval;
    public float EnemyGroup_Z_Interval;

    public GameObject Spawn_Position_Forward;
    public GameObject Spawn_Position_Left;
    public GameObject Spawn_Position_Right;
    public GameObject Spawn_Position_Back;

    public float EnemyPosition_Dice;

    public Enemy0_ObjectPool Enemy0_ObjectPool;
    
    void OnEnable()
    {
        StartInvoke();
        // EndSpawn deactivates this object, which cancels all invokes, so SpawnEndTime limits the
        // spawn window measured from enable.
        Invoke("EndSpawn", SpawnEndTime);
    }

    void Start()
    {     
        Enemy0_ObjectPool = GetComponent<Enemy0_ObjectPool>();
    }

    public void StartInvoke()
    {
        InvokeRepeating("Spawn", SpawnStartTime, SpawnTime);
    }

    void OnDisable()
    {
        CancelInvoke();
    }

    void EndSpawn()
    {
        this.gameObject.SetActive(false);
    }

    void Spawn()
    {
        // The int overload gives 0 to 3, stored in a float and compared against whole numbers.
        EnemyPosition_Dice = Random.Range(0, 4);

        if (EnemyPosition_Dice == 0)
        {
            for (int i = 0; i < EnemyAmount; i++)
            {
                GameObject pooledObject = Enemy0_ObjectPool.current.GetpooledObject();
                if (pooledObject == null)
                {
                    // An empty pool ends the whole call, so a group can be smaller than
                    // EnemyAmount.
                    return;
                }
                pooledObject.transform.position = Spawn_Position_Forward.transform.position;
                // Enemy i is shifted by i intervals: with an X interval of 2, a Z interval of 0
                // and three enemies, they sit at +0, +2 and +4 on X.
                pooledObject.transform.position = new Vector3(pooledObject.transform.position.x + EnemyGroup_X_Interval * i, pooledObject.transform.position.y, pooledObject.transform.position.z + EnemyGroup_Z_Interval * i);
                // Copying the anchor's rotation sets the direction the enemy will travel, since
                // enemies move along their local forward.
                pooledObject.transform.rotation = Spawn_Position_Forward.transform.rotation;
                pooledObject.SetActive(true);

                if(Spawn_Interval_OnlyEnemy0AI)
                {
                    // Only the forward group staggers start times: an interval of 0.5 gives 0, 0.5
                    // and 1.0 to the first three enemies.
                    pooledObject.GetComponent<Enemy0_AI>().Start_Time = Spawn_Interval_Time_OnlyEnemy0AI * i;
                }
            }
        }

        if (EnemyPosition_Dice == 1)
        {
            for (int i = 0; i < EnemyAmount; i++)
            {
                GameObject pooledObject = Enemy0_ObjectPool.current.GetpooledObject();
                if (pooledObject == null)
                {
                    return;
                }
                pooledObject.transform.position = Spawn_Position_Left.transform.position;
                pooledObject.transform.position = new Vector3(pooledObject.transform.position.x + EnemyGroup_X_Interval * i, pooledObject.transform.position.y, pooledObject.transform.position.z + EnemyGroup_Z_Interval * i);
                pooledObject.transform.rotation = Spawn_Position_Left.transform.rotation;
                pooledObject.SetActive(true);
            }
        }

        if (EnemyPosition_Dice == 2)
        {
            for (int i = 0; i < EnemyAmount; i++)
            {
                GameObject pooledObject = Enemy0_ObjectPool.current.GetpooledObject();
                if (pooledObject == null)
                {
                    return;
                }
                pooledObject.transform.position = Spawn_Position_Right.transform.position;
                pooledObject.transform.position = new Vector3(pooledObject.transform.position.x + EnemyGroup_X_Interval * i, pooledObject.transform.position.y, pooledObject.transform.position.z + EnemyGroup_Z_Interval * i);
                pooledObject.transform.rotation = Spawn_Position_Right.transform.rotation;
                pooledObject.SetActive(true);
            }
        }

        if (EnemyPosition_Dice == 3)
        {
            for (int i = 0; i < EnemyAmount; i++)
            {
                GameObject pooledObject = Enemy0_ObjectPool.current.GetpooledObject();
                if (pooledObject == null)
                {
                    return;
                }
                pooledObject.transform.position = Spawn_Position_Back.transform.position;
                pooledObject.transform.position = new Vector3(pooledObject.transform.position.x + EnemyGroup_X_Interval * i, pooledObject.transform.position.y, pooledObject.transform.position.z + EnemyGroup_Z_Interval * i);
                pooledObject.transform.rotation = Spawn_Position_Back.transform.rotation;
                pooledObject.SetActive(true);
            }
        }
    }
}
