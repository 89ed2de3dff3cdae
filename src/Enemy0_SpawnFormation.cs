/*
 * Periodically places a formation of enemies, taken from an object pool, around one of four anchor
 * objects. Start schedules Spawn with InvokeRepeating, OnDisable cancels that schedule, and
 * StartInvoke can set it up again. Each Spawn call rolls EnemyPosition_Dice (or forces it to 0 in
 * front mode) to choose an anchor. It then walks slots 1 to 9 in order, and for each enabled slot
 * takes one pooled object, moves it to the anchor plus that slot's x/z offset, gives it the
 * anchor's rotation and activates it. If the pool hands back null, the call ends at once and the
 * remaining slots wait for the next tick.
 */
using UnityEngine;

/// <summary>
/// All settings and references live in public fields set from the Inspector; the component keeps no
/// private state, so spawning behaviour follows entirely from these values and the pool lookup.
/// </summary>
public class Enemy0_SpawnFormation : MonoBehaviour
{
    /// <summary>
    /// Delay in seconds before the first Spawn call. It is read only when StartInvoke runs, so
    /// changing it later has no effect until the schedule is made again.
    /// </summary>
    public float SpawnStartTime;
    /// <summary>
    /// Seconds between Spawn calls, passed as the repeat rate to InvokeRepeating. Like
    /// SpawnStartTime, it is read once when the schedule is created, not on every tick.
    /// </summary>
    public float SpawnTime;
    
    /// <summary>
    /// When true, Spawn replaces the random roll with 0 after rolling, so formations are placed
    /// only at Spawn_Position_Forward.
    /// </summary>
    public bool Formation_FrontMode;

    /// <summary>
    /// Slot 1 of the formation. The flag decides whether this slot takes a pooled enemy on each
    /// tick, and the two floats are added to the chosen anchor's world x and z. Slots 2 to 9 follow
    /// the same pattern and are processed in number order.
    /// </summary>
    public bool Spawn1;
    /// <summary>
    /// Offsets are added to world coordinates and are not rotated by the anchor. A slot with x = 2
    /// therefore lands 2 units along world X from whichever anchor is chosen, regardless of which
    /// way that anchor faces.
    /// </summary>
    public float Spawn1_x;
    public float Spawn1_z;

    public bool Spawn2;
    public float Spawn2_x;
    public float Spawn2_z;

    public bool Spawn3;
    public float Spawn3_x;
    public float Spawn3_z;

    public bool Spawn4;
    public float Spawn4_x;
    public float Spawn4_z;

    public bool Spawn5;
    public float Spawn5_x;
    public float Spawn5_z;

    public bool Spawn6;
    public float Spawn6_x;
    public float Spawn6_z;

    public bool Spawn7;
    public float Spawn7_x;
    public float Spawn7_z;

    public bool Spawn8;
    public float Spawn8_x;
    public float Spawn8_z;

    /// <summary>
    /// Slot 9 is checked last in every branch, so a null from the pool at any earlier enabled slot
    /// skips it for that tick.
    /// </summary>
    public bool Spawn9;
    public float Spawn9_x;
    public float Spawn9_z;

    /// <summary>
    /// Holds the result of the most recent roll and is overwritten at the start of each Spawn call,
    /// so a value typed into the Inspector does not persist. Spawn maps 0 to the forward anchor, 1
    /// to left, 2 to right and 3 to back.
    /// </summary>
    public int EnemyPosition_Dice;

    /// <summary>
    /// Spawn reads the anchors' world position and rotation on every call, so moving an anchor at
    /// runtime moves the formations placed after that. The anchor for whichever branch runs must be
    /// assigned, or reading its transform throws.
    /// </summary>
    public GameObject Spawn_Position_Forward;
    public GameObject Spawn_Position_Left;
    public GameObject Spawn_Position_Right;
    /// <summary>
    /// Read only by the branch taken when EnemyPosition_Dice equals 3.
    /// </summary>
    public GameObject Spawn_Position_Back;

    /// <summary>
    /// Start overwrites this with the Enemy0_ObjectPool component found on the same GameObject,
    /// replacing any Inspector value. Spawn obtains objects through Enemy0_ObjectPool.current.
    /// </summary>
    public Enemy0_ObjectPool Enemy0_ObjectPool;

    private void Start()
    {
        // Start runs only once per component. After OnDisable has cancelled the schedule,
        // re-enabling the object does not restart spawning unless StartInvoke is called.
        StartInvoke();
        // GetComponent returns null when this GameObject has no Enemy0_ObjectPool component, and
        // the field then holds null.
        Enemy0_ObjectPool = GetComponent<Enemy0_ObjectPool>();
    }

    /// <summary>
    /// Public entry point for starting the timer, including after a cancel. Calling it while a
    /// schedule is already running adds a second repetition, so Spawn would then run twice per
    /// interval.
    /// </summary>
    public void StartInvoke()
    {
        // Unity finds the method by its string name, so renaming Spawn without changing this
        // string stops spawning without any compile error.
        InvokeRepeating("Spawn", SpawnStartTime, SpawnTime);
    }

    private void OnDisable()
    {
        // Cancels all Invoke calls on this MonoBehaviour; the only one scheduled here is the Spawn
        // repetition. Disabling either the component or its GameObject therefore ends spawning.
        CancelInvoke();
    }

    /// <summary>
    /// Handles one tick of the schedule. The number of enemies it places equals the number of
    /// enabled slots, unless the pool runs out first. Every branch performs the same per-slot
    /// steps; only the anchor they read differs.
    /// </summary>
    void Spawn()
    {
        // The integer overload of Random.Range excludes its upper bound, so this roll yields 0, 1
        // or 2.
        EnemyPosition_Dice = Random.Range(0, 3);
        // The override is applied after the roll, so the random generator is still advanced once
        // per tick even in front mode.
        if (Formation_FrontMode)
        {
            EnemyPosition_Dice = 0;
        }

        // Forward anchor branch: each slot block below asks the pool for one object, and a
        // disabled slot takes nothing.
        if (EnemyPosition_Dice == 0)
        {
            //1
            if (Spawn1 == true)
            {
                // Each enabled slot makes a separate pool request, so a nine-slot formation needs
                // nine free objects in the pool.
                GameObject enemyForward = Enemy0_ObjectPool.current.GetpooledObject();

                // A null means no object is available. The return leaves the whole Spawn call, so
                // enemies already placed this tick stay active and every later slot is dropped
                // until the next interval. For example, with slots 1, 2 and 5 enabled and two free
                // objects, slots 1 and 2 spawn, slot 5 gets null, and the call ends.
                if (enemyForward == null) return;

                // Worked example: with the forward anchor at (10, 0, 20), Spawn1_x = -2 and
                // Spawn1_z = 3, the enemy goes to (8, 0, 23). The y value is copied from the
                // anchor, so slots have no height offset.
                enemyForward.transform.position = new Vector3(Spawn_Position_Forward.transform.position.x + Spawn1_x, Spawn_Position_Forward.transform.position.y, Spawn_Position_Forward.transform.position.z + Spawn1_z);
                // Every enemy in one formation receives the anchor's rotation, while its offset
                // stays in world axes.
                enemyForward.transform.rotation = Spawn_Position_Forward.transform.rotation;
                // Activation happens only after position and rotation are set, so the object is
                // enabled already at its place in the formation.
                enemyForward.SetActive(true);
            }
            //2
            if (Spawn2 == true)
            {
                // Slot 2 repeats slot 1's steps and reads its own offsets; slots 3 to 9 differ in
                // the same way and in nothing else.
                GameObject enemyForward = Enemy0_ObjectPool.current.GetpooledObject();
                if (enemyForward == null) return;
                enemyForward.transform.position = new Vector3(Spawn_Position_Forward.transform.position.x + Spawn2_x, Spawn_Position_Forward.transform.position.y, Spawn_Position_Forward.transform.position.z + Spawn2_z);
                enemyForward.transform.rotation = Spawn_Position_Forward.transform.rotation;
                enemyForward.SetActive(true);
            }
            //3
            if (Spawn3 == true)
            {
                GameObject enemyForward = Enemy0_ObjectPool.current.GetpooledObject();
                if (enemyForward == null) return;
                enemyForward.transform.position = new Vector3(Spawn_Position_Forward.transform.position.x + Spawn3_x, Spawn_Position_Forward.transform.position.y, Spawn_Position_Forward.transform.position.z + Spawn3_z);
                enemyForward.transform.rotation = Spawn_Position_Forward.transform.rotation;
                enemyForward.SetActive(true);
            }
            //4
            if (Spawn4 == true)
            {
                GameObject enemyForward = Enemy0_ObjectPool.current.GetpooledObject();
                if (enemyForward == null) return;
                enemyForward.transform.position = new Vector3(Spawn_Position_Forward.transform.position.x + Spawn4_x, Spawn_Position_Forward.transform.position.y, Spawn_Position_Forward.transform.position.z + Spawn4_z);
                enemyForward.transform.rotation = Spawn_Position_Forward.transform.rotation;
                enemyForward.SetActive(true);
            }
            //5
            if (Spawn5 == true)
            {
                GameObject enemyForward = Enemy0_ObjectPool.current.GetpooledObject();
                if (enemyForward == null) return;
                enemyForward.transform.position = new Vector3(Spawn_Position_Forward.transform.position.x + Spawn5_x, Spawn_Position_Forward.transform.position.y, Spawn_Position_Forward.transform.position.z + Spawn5_z);
                enemyForward.transform.rotation = Spawn_Position_Forward.transform.rotation;
                enemyForward.SetActive(true);
            }
            //6
            if (Spawn6 == true)
            {
                GameObject enemyForward = Enemy0_ObjectPool.current.GetpooledObject();
                if (enemyForward == null) return;
                enemyForward.transform.position = new Vector3(Spawn_Position_Forward.transform.position.x + Spawn6_x, Spawn_Position_Forward.transform.position.y, Spawn_Position_Forward.transform.position.z + Spawn6_z);
                enemyForward.transform.rotation = Spawn_Position_Forward.transform.rotation;
                enemyForward.SetActive(true);
            }
            //7
            if (Spawn7 == true)
            {
                GameObject enemyForward = Enemy0_ObjectPool.current.GetpooledObject();
                if (enemyForward == null) return;
                enemyForward.transform.position = new Vector3(Spawn_Position_Forward.transform.position.x + Spawn7_x, Spawn_Position_Forward.transform.position.y, Spawn_Position_Forward.transform.position.z + Spawn7_z);
                enemyForward.transform.rotation = Spawn_Position_Forward.transform.rotation;
                enemyForward.SetActive(true);
            }
            //8
            if (Spawn8 == true)
            {
                GameObject enemyForward = Enemy0_ObjectPool.current.GetpooledObject();
                if (enemyForward == null) return;
                enemyForward.transform.position = new Vector3(Spawn_Position_Forward.transform.position.x + Spawn8_x, Spawn_Position_Forward.transform.position.y, Spawn_Position_Forward.transform.position.z + Spawn8_z);
                enemyForward.transform.rotation = Spawn_Position_Forward.transform.rotation;
                enemyForward.SetActive(true);
            }
            //9
            if (Spawn9 == true)
            {
                // If slot 9 is reached and placed, the forward branch is finished and Spawn
                // returns until the next tick.
                GameObject enemyForward = Enemy0_ObjectPool.current.GetpooledObject();
                if (enemyForward == null) return;
                enemyForward.transform.position = new Vector3(Spawn_Position_Forward.transform.position.x + Spawn9_x, Spawn_Position_Forward.transform.position.y, Spawn_Position_Forward.transform.position.z + Spawn9_z);
                enemyForward.transform.rotation = Spawn_Position_Forward.transform.rotation;
                enemyForward.SetActive(true);
            }
        }
        else if (EnemyPosition_Dice == 1)
        {
            //1
            if (Spawn1 == true)
            {
                // Left anchor branch, taken when the roll is 1. It runs the same per-slot steps as
                // the forward branch, with Spawn_Position_Left supplying both position and
                // rotation, and a null from the pool still ends the whole call.
                GameObject enemyForward = Enemy0_ObjectPool.current.GetpooledObject();
                if (enemyForward == null) return;
                // Example: with the left anchor at (-15, 0, 0) and slot 1 offsets (-2, 3), the
                // enemy lands at (-17, 0, 3). The offset is not turned to match the left anchor's
                // facing.
                enemyForward.transform.position = new Vector3(Spawn_Position_Left.transform.position.x + Spawn1_x, Spawn_Position_Left.transform.position.y, Spawn_Position_Left.transform.position.z + Spawn1_z);
                enemyForward.transform.rotation = Spawn_Position_Left.transform.rotation;
                enemyForward.SetActive(true);
            }
            //2
            if (Spawn2 == true)
            {
                GameObject enemyForward = Enemy0_ObjectPool.current.GetpooledObject();
                if (enemyForward == null) return;
                enemyForward.transform.position = new Vector3(Spawn_Position_Left.transform.position.x + Spawn2_x, Spawn_Position_Left.transform.position.y, Spawn_Position_Left.transform.position.z + Spawn2_z);
                enemyForward.transform.rotation = Spawn_Position_Left.transform.rotation;
                enemyForward.SetActive(true);
            }
            //3
            if (Spawn3 == true)
            {
                GameObject enemyForward = Enemy0_ObjectPool.current.GetpooledObject();
                if (enemyForward == null) return;
                enemyForward.transform.position = new Vector3(Spawn_Position_Left.transform.position.x + Spawn3_x, Spawn_Position_Left.transform.position.y, Spawn_Position_Left.transform.position.z + Spawn3_z);
                enemyForward.transform.rotation = Spawn_Position_Left.transform.rotation;
                enemyForward.SetActive(true);
            }
            //4
            if (Spawn4 == true)
            {
                GameObject enemyForward = Enemy0_ObjectPool.current.GetpooledObject();
                if (enemyForward == null) return;
                enemyForward.transform.position = new Vector3(Spawn_Position_Left.transform.position.x + Spawn4_x, Spawn_Position_Left.transform.position.y, Spawn_Position_Left.transform.position.z + Spawn4_z);
                enemyForward.transform.rotation = Spawn_Position_Left.transform.rotation;
                enemyForward.SetActive(true);
            }
            //5
            if (Spawn5 == true)
            {
                GameObject enemyForward = Enemy0_ObjectPool.current.GetpooledObject();
                if (enemyForward == null) return;
                enemyForward.transform.position = new Vector3(Spawn_Position_Left.transform.position.x + Spawn5_x, Spawn_Position_Left.transform.position.y, Spawn_Position_Left.transform.position.z + Spawn5_z);
                enemyForward.transform.rotation = Spawn_Position_Left.transform.rotation;
                enemyForward.SetActive(true);
            }
            //6
            if (Spawn6 == true)
            {
                GameObject enemyForward = Enemy0_ObjectPool.current.GetpooledObject();
                if (enemyForward == null) return;
                enemyForward.transform.position = new Vector3(Spawn_Position_Left.transform.position.x + Spawn6_x, Spawn_Position_Left.transform.position.y, Spawn_Position_Left.transform.position.z + Spawn6_z);
                enemyForward.transform.rotation = Spawn_Position_Left.transform.rotation;
                enemyForward.SetActive(true);
            }
            //7
            if (Spawn7 == true)
            {
                GameObject enemyForward = Enemy0_ObjectPool.current.GetpooledObject();
                if (enemyForward == null) return;
                enemyForward.transform.position = new Vector3(Spawn_Position_Left.transform.position.x + Spawn7_x, Spawn_Position_Left.transform.position.y, Spawn_Position_Left.transform.position.z + Spawn7_z);
                enemyForward.transform.rotation = Spawn_Position_Left.transform.rotation;
                enemyForward.SetActive(true);
            }
            //8
            if (Spawn8 == true)
            {
                GameObject enemyForward = Enemy0_ObjectPool.current.GetpooledObject();
                if (enemyForward == null) return;
                enemyForward.transform.position = new Vector3(Spawn_Position_Left.transform.position.x + Spawn8_x, Spawn_Position_Left.transform.position.y, Spawn_Position_Left.transform.position.z + Spawn8_z);
                enemyForward.transform.rotation = Spawn_Position_Left.transform.rotation;
                enemyForward.SetActive(true);
            }
            //9
            if (Spawn9 == true)
            {
                // Last slot of the left branch; the same early return applies to it as to the
                // slots above.
                GameObject enemyForward = Enemy0_ObjectPool.current.GetpooledObject();
                if (enemyForward == null) return;
                enemyForward.transform.position = new Vector3(Spawn_Position_Left.transform.position.x + Spawn9_x, Spawn_Position_Left.transform.position.y, Spawn_Position_Left.transform.position.z + Spawn9_z);
                enemyForward.transform.rotation = Spawn_Position_Left.transform.rotation;
                enemyForward.SetActive(true);
            }
        }
        else if(EnemyPosition_Dice == 2)
        {
            //1
            if (Spawn1 == true)
            {
                // Right anchor branch, taken when the roll is 2. Position and rotation come from
                // Spawn_Position_Right, and the slot steps are otherwise identical to those of the
                // other branches.
                GameObject enemyForward = Enemy0_ObjectPool.current.GetpooledObject();
                if (enemyForward == null) return;
                // Example: with the right anchor at (15, 0, 0) and slot 1 offsets (-2, 3), the
                // enemy lands at (13, 0, 3). The same offset numbers give mirrored shapes only if
                // the anchors themselves are placed to produce that.
                enemyForward.transform.position = new Vector3(Spawn_Position_Right.transform.position.x + Spawn1_x, Spawn_Position_Right.transform.position.y, Spawn_Position_Right.transform.position.z + Spawn1_z);
                enemyForward.transform.rotation = Spawn_Position_Right.transform.rotation;
                enemyForward.SetActive(true);
            }
            //2
            if (Spawn2 == true)
            {
                GameObject enemyForward = Enemy0_ObjectPool.current.GetpooledObject();
                if (enemyForward == null) return;
                enemyForward.transform.position = new Vector3(Spawn_Position_Right.transform.position.x + Spawn2_x, Spawn_Position_Right.transform.position.y, Spawn_Position_Right.transform.position.z + Spawn2_z);
                enemyForward.transform.rotation = Spawn_Position_Right.transform.rotation;
                enemyForward.SetActive(true);
            }
            //3
            if (Spawn3 == true)
            {
                GameObject enemyForward = Enemy0_ObjectPool.current.GetpooledObject();
                if (enemyForward == null) return;
                enemyForward.transform.position = new Vector3(Spawn_Position_Right.transform.position.x + Spawn3_x, Spawn_Position_Right.transform.position.y, Spawn_Position_Right.transform.position.z + Spawn3_z);
                enemyForward.transform.rotation = Spawn_Position_Right.transform.rotation;
                enemyForward.SetActive(true);
            }
            //4
            if (Spawn4 == true)
            {
                GameObject enemyForward = Enemy0_ObjectPool.current.GetpooledObject();
                if (enemyForward == null) return;
                enemyForward.transform.position = new Vector3(Spawn_Position_Right.transform.position.x + Spawn4_x, Spawn_Position_Right.transform.position.y, Spawn_Position_Right.transform.position.z + Spawn4_z);
                enemyForward.transform.rotation = Spawn_Position_Right.transform.rotation;
                enemyForward.SetActive(true);
            }
            //5
            if (Spawn5 == true)
            {
                GameObject enemyForward = Enemy0_ObjectPool.current.GetpooledObject();
                if (enemyForward == null) return;
                enemyForward.transform.position = new Vector3(Spawn_Position_Right.transform.position.x + Spawn5_x, Spawn_Position_Right.transform.position.y, Spawn_Position_Right.transform.position.z + Spawn5_z);
                enemyForward.transform.rotation = Spawn_Position_Right.transform.rotation;
                enemyForward.SetActive(true);
            }
            //6
            if (Spawn6 == true)
            {
                GameObject enemyForward = Enemy0_ObjectPool.current.GetpooledObject();
                if (enemyForward == null) return;
                enemyForward.transform.position = new Vector3(Spawn_Position_Right.transform.position.x + Spawn6_x, Spawn_Position_Right.transform.position.y, Spawn_Position_Right.transform.position.z + Spawn6_z);
                enemyForward.transform.rotation = Spawn_Position_Right.transform.rotation;
                enemyForward.SetActive(true);
            }
            //7
            if (Spawn7 == true)
            {
                GameObject enemyForward = Enemy0_ObjectPool.current.GetpooledObject();
                if (enemyForward == null) return;
                enemyForward.transform.position = new Vector3(Spawn_Position_Right.transform.position.x + Spawn7_x, Spawn_Position_Right.transform.position.y, Spawn_Position_Right.transform.position.z + Spawn7_z);
                enemyForward.transform.rotation = Spawn_Position_Right.transform.rotation;
                enemyForward.SetActive(true);
            }
            //8
            if (Spawn8 == true)
            {
                GameObject enemyForward = Enemy0_ObjectPool.current.GetpooledObject();
                if (enemyForward == null) return;
                enemyForward.transform.position = new Vector3(Spawn_Position_Right.transform.position.x + Spawn8_x, Spawn_Position_Right.transform.position.y, Spawn_Position_Right.transform.position.z + Spawn8_z);
                enemyForward.transform.rotation = Spawn_Position_Right.transform.rotation;
                enemyForward.SetActive(true);
            }
            //9
            if (Spawn9 == true)
            {
                GameObject enemyForward = Enemy0_ObjectPool.current.GetpooledObject();
                if (enemyForward == null) return;
                enemyForward.transform.position = new Vector3(Spawn_Position_Right.transform.position.x + Spawn9_x, Spawn_Position_Right.transform.position.y, Spawn_Position_Right.transform.position.z + Spawn9_z);
                enemyForward.transform.rotation = Spawn_Position_Right.transform.rotation;
                enemyForward.SetActive(true);
            }
        }
        else if(EnemyPosition_Dice == 3)
        {
            //1
            if (Spawn1 == true)
            {
                // Back anchor branch, entered when EnemyPosition_Dice equals 3. Position and
                // rotation come from Spawn_Position_Back, following the same slot steps and
                // early-return rule.
                GameObject enemyForward = Enemy0_ObjectPool.current.GetpooledObject();
                if (enemyForward == null) return;
                // Example: with the back anchor at (0, 0, -20) and slot 1 offsets (-2, 3), the
                // enemy goes to (-2, 0, -17).
                enemyForward.transform.position = new Vector3(Spawn_Position_Back.transform.position.x + Spawn1_x, Spawn_Position_Back.transform.position.y, Spawn_Position_Back.transform.position.z + Spawn1_z);
                enemyForward.transform.rotation = Spawn_Position_Back.transform.rotation;
                enemyForward.SetActive(true);
            }
            //2
            if (Spawn2 == true)
            {
                GameObject enemyForward = Enemy0_ObjectPool.current.GetpooledObject();
                if (enemyForward == null) return;
                enemyForward.transform.position = new Vector3(Spawn_Position_Back.transform.position.x + Spawn2_x, Spawn_Position_Back.transform.position.y, Spawn_Position_Back.transform.position.z + Spawn2_z);
                enemyForward.transform.rotation = Spawn_Position_Back.transform.rotation;
                enemyForward.SetActive(true);
            }
            //3
            if (Spawn3 == true)
            {
                GameObject enemyForward = Enemy0_ObjectPool.current.GetpooledObject();
                if (enemyForward == null) return;
                enemyForward.transform.position = new Vector3(Spawn_Position_Back.transform.position.x + Spawn3_x, Spawn_Position_Back.transform.position.y, Spawn_Position_Back.transform.position.z + Spawn3_z);
                enemyForward.transform.rotation = Spawn_Position_Back.transform.rotation;
                enemyForward.SetActive(true);
            }
            //4
            if (Spawn4 == true)
            {
                GameObject enemyForward = Enemy0_ObjectPool.current.GetpooledObject();
                if (enemyForward == null) return;
                enemyForward.transform.position = new Vector3(Spawn_Position_Back.transform.position.x + Spawn4_x, Spawn_Position_Back.transform.position.y, Spawn_Position_Back.transform.position.z + Spawn4_z);
                enemyForward.transform.rotation = Spawn_Position_Back.transform.rotation;
                enemyForward.SetActive(true);
            }
            //5
            if (Spawn5 == true)
            {
                GameObject enemyForward = Enemy0_ObjectPool.current.GetpooledObject();
                if (enemyForward == null) return;
                enemyForward.transform.position = new Vector3(Spawn_Position_Back.transform.position.x + Spawn5_x, Spawn_Position_Back.transform.position.y, Spawn_Position_Back.transform.position.z + Spawn5_z);
                enemyForward.transform.rotation = Spawn_Position_Back.transform.rotation;
                enemyForward.SetActive(true);
            }
            //6
            if (Spawn6 == true)
            {
                GameObject enemyForward = Enemy0_ObjectPool.current.GetpooledObject();
                if (enemyForward == null) return;
                enemyForward.transform.position = new Vector3(Spawn_Position_Back.transform.position.x + Spawn6_x, Spawn_Position_Back.transform.position.y, Spawn_Position_Back.transform.position.z + Spawn6_z);
                enemyForward.transform.rotation = Spawn_Position_Back.transform.rotation;
                enemyForward.SetActive(true);
            }
            //7
            if (Spawn7 == true)
            {
                GameObject enemyForward = Enemy0_ObjectPool.current.GetpooledObject();
                if (enemyForward == null) return;
                enemyForward.transform.position = new Vector3(Spawn_Position_Back.transform.position.x + Spawn7_x, Spawn_Position_Back.transform.position.y, Spawn_Position_Back.transform.position.z + Spawn7_z);
                enemyForward.transform.rotation = Spawn_Position_Back.transform.rotation;
                enemyForward.SetActive(true);
            }
            //8
            if (Spawn8 == true)
            {
                GameObject enemyForward = Enemy0_ObjectPool.current.GetpooledObject();
                if (enemyForward == null) return;
                enemyForward.transform.position = new Vector3(Spawn_Position_Back.transform.position.x + Spawn8_x, Spawn_Position_Back.transform.position.y, Spawn_Position_Back.transform.position.z + Spawn8_z);
                enemyForward.transform.rotation = Spawn_Position_Back.transform.rotation;
                enemyForward.SetActive(true);
            }
            //9
            if (Spawn9 == true)
            {
                // Final slot of the final branch. After it Spawn returns, and the next call comes
                // from the InvokeRepeating schedule after SpawnTime seconds.
                GameObject enemyForward = Enemy0_ObjectPool.current.GetpooledObject();
                if (enemyForward == null) return;
                enemyForward.transform.position = new Vector3(Spawn_Position_Back.transform.position.x + Spawn9_x, Spawn_Position_Back.transform.position.y, Spawn_Position_Back.transform.position.z + Spawn9_z);
                enemyForward.transform.rotation = Spawn_Position_Back.transform.rotation;
                enemyForward.SetActive(true);
            }
        }
    }
}
