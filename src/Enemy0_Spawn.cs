/*
 * Spawns one pooled enemy at a time on a repeating timer, placing it at one of four randomly
 * chosen anchor objects and copying that anchor's position and rotation.
 */
using UnityEngine;

public class Enemy0_Spawn : MonoBehaviour {

    public float SpawnStartTime;
    public float SpawnTime;

    public float EnemyPosition_Dice;

    public GameObject Spawn_Position_Forward;
    public GameObject Spawn_Position_Left;
    public GameObject Spawn_Position_Right;
    public GameObject Spawn_Position_Back;

    public Enemy0_ObjectPool Enemy0_ObjectPool;

    // Use this for initialization
    void Start () {
        // InvokeRepeating only schedules Spawn, so the pool lookup on the next line still happens
        // before the first spawn.
        StartInvoke();
        Enemy0_ObjectPool = GetComponent<Enemy0_ObjectPool>();
    }

    public void StartInvoke()
    {
        // First spawn after SpawnStartTime seconds, then every SpawnTime seconds.
        InvokeRepeating("Spawn", SpawnStartTime, SpawnTime);
    }

    void OnDisable()
    {
        // Start runs only once, so after a disable this spawner stays silent until StartInvoke is
        // called again.
        CancelInvoke();
    }

    void Spawn()
    {
        // Picks 0 to 3 with equal odds, one value per anchor.
        EnemyPosition_Dice = Random.Range(0, 4);
        
        if(EnemyPosition_Dice == 0)
        {
            GameObject pooledObject = Enemy0_ObjectPool.current.GetpooledObject();
            if (pooledObject == null)
            {
                // If the pool has no free enemy, this tick is skipped.
                return;
            }
            pooledObject.transform.position = Spawn_Position_Forward.transform.position;
            pooledObject.transform.rotation = Spawn_Position_Forward.transform.rotation;
            pooledObject.SetActive(true);
        }

        if (EnemyPosition_Dice == 1)
        {
            GameObject pooledObject = Enemy0_ObjectPool.current.GetpooledObject();
            if (pooledObject == null)
            {
                return;
            }
            pooledObject.transform.position = Spawn_Position_Left.transform.position;
            pooledObject.transform.rotation = Spawn_Position_Left.transform.rotation;
            pooledObject.SetActive(true);
        }

        if (EnemyPosition_Dice == 2)
        {
            GameObject pooledObject = Enemy0_ObjectPool.current.GetpooledObject();
            if (pooledObject == null)
            {
                return;
            }
            pooledObject.transform.position = Spawn_Position_Right.transform.position;
            pooledObject.transform.rotation = Spawn_Position_Right.transform.rotation;
            pooledObject.SetActive(true);
        }

        if (EnemyPosition_Dice == 3)
        {
            GameObject pooledObject = Enemy0_ObjectPool.current.GetpooledObject();
            if (pooledObject == null)
            {
                return;
            }
            pooledObject.transform.position = Spawn_Position_Back.transform.position;
            pooledObject.transform.rotation = Spawn_Position_Back.transform.rotation;
            pooledObject.SetActive(true);
        }
    }
}
