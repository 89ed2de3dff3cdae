/*
 * Moves a pooled enemy with the same scripted and random movement as Enemy0_AI, and also drives an
 * Enemy_Turn component on Body_OBJ during scripted phases 1 to 5. On each of those frames it calls
 * Forward and then, if the phase turns, Left or Right; phase 0 and random mode leave Enemy_Turn
 * alone. Combat is simpler: each Bullet contact removes exactly one Life and deactivates the enemy
 * at zero, with no score, sound, drop or refill, and touching Ground deactivates it. OnEnable
 * schedules the phase timers, and OnDisable moves the object back to the origin and cancels them.
 */
using UnityEngine;

public class Enemy0_AI_TurnAni : MonoBehaviour {
    public float Start_Time;
    public float Life;
    public float ForwardMoveSpeed;
    public float RotationSpeed;

    public Game_Manager PC;
    /// <summary>
    /// As in Enemy0_AI, every phase delay counts from Phase_Check, and each positive delay advances
    /// AI_phase by one.
    /// </summary>
    public float phase1Time;
    public phase1_Direction phase1Direction;
    public enum phase1_Direction { Forward, Left, Right };
    public float phase2Time;
    public phase2_Direction phase2Direction;
    public float phase3Time;
    public phase3_Direction phase3Direction;
    public float phase4Time;
    public phase4_Direction phase4Direction;
    public float phase5Time;
    public phase5_Direction phase5Direction;
    public enum phase2_Direction { Forward, Left, Right };
    public enum phase3_Direction { Forward, Left, Right };
    public enum phase4_Direction { Forward, Left, Right };
    public enum phase5_Direction { Forward, Left, Right };

    public int AI_phase;
    public bool RandomMoveAIOn;
    /// <summary>
    /// Whole seconds from 1 to 3, rolled on each enable.
    /// </summary>
    public float RandomMoveTurnTimeLimit;
    float TurnTime;
    int RandomMoveTurnTypeDice;

    /// <summary>
    /// Must carry an Enemy_Turn component; Start reads it once.
    /// </summary>
    public GameObject Body_OBJ;
    public string DoNotTouch;

    public enum Rotation_State { Forward, Left, Right };
    public Enemy_Turn Enemy_Turn;

    // Use this for initialization
    void Start () {
        // Start runs after the first OnEnable but before the first Update, so Enemy_Turn is set
        // before any Move_Phase method uses it.
        Enemy_Turn = Body_OBJ.GetComponent<Enemy_Turn>();
	}

    void OnEnable()
    {
        AI_phase = 0;
        RandomMoveTurnTimeLimit = Random.Range(1, 4);
        RandomMoveTurnTypeDice = Random.Range(0, 3);

        if (!RandomMoveAIOn)
        {
            if (Start_Time != 0)
            {
                // Phase timers are scheduled after Start_Time seconds; zero schedules them at
                // once.
                Invoke("Phase_Check", Start_Time);
            }
            else
            {
                Phase_Check();
            }
        }
        else
        {
            RandomMoveDice();
        }
    }

    void OnTriggerEnter(Collider other)
    {
        GetComponent<Rigidbody>().WakeUp();

        if (other.gameObject.tag == "Bullet")
        {
            // Bullet power is ignored here and each contact costs 1, so Life 3 takes three hits.
            Life = Life - 1.0f;
            if (Life <= 0.0f)
            {
                this.gameObject.SetActive(false);
            }
        }

        if (other.gameObject.tag == "Ground")
        {
            this.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Example: phase1Time 1.5 and phase2Time 3 give phase 1 at 1.5 s and phase 2 at 3 s after this
    /// call.
    /// </summary>
    void Phase_Check()
    {

        if (phase1Time > 0.0f) { Invoke("Nextphase", phase1Time); }
        if (phase2Time > 0.0f) { Invoke("Nextphase", phase2Time); }
        if (phase3Time > 0.0f) { Invoke("Nextphase", phase3Time); }
        if (phase4Time > 0.0f) { Invoke("Nextphase", phase4Time); }
        if (phase5Time > 0.0f) { Invoke("Nextphase", phase5Time); }

    }

    void Nextphase()
    {
        AI_phase++;
        return;
    }

    void ActiveFalse()
    {
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// AI_phase stays between 0 and 5 because at most five timers exist.
    /// </summary>
    void Move()
    {
        if (AI_phase == 0) { Move_Phase0(); }
        else if (AI_phase == 1) { Move_Phase1(); }
        else if (AI_phase == 2) { Move_Phase2(); }
        else if (AI_phase == 3) { Move_Phase3(); }
        else if (AI_phase == 4) { Move_Phase4(); }
        else if (AI_phase == 5) { Move_Phase5(); }
    }
    void Move_Phase0()
    {
        this.transform.Translate(Vector3.forward * ForwardMoveSpeed * Time.deltaTime);
    }

    /// <summary>
    /// Forward is called every frame before any turn call, so on turning frames Enemy_Turn gets
    /// both calls in that order.
    /// </summary>
    void Move_Phase1()
    {
        this.transform.Translate(Vector3.forward * ForwardMoveSpeed * Time.deltaTime);
        Enemy_Turn.Forward();
        if (phase1Direction == phase1_Direction.Left)
        { 
            float zRotation = RotationSpeed * Time.deltaTime;
            // Multiplying on the right turns about the enemy's own up axis: a positive angle for
            // Left and a negative one for Right.
            this.transform.rotation *= Quaternion.AngleAxis(zRotation, Vector3.up);
            Enemy_Turn.Left();
        }
        else if (phase1Direction == phase1_Direction.Right)
        { //Counter Clockwise Direction
            float zRotation = -1 * RotationSpeed * Time.deltaTime;
            this.transform.rotation *= Quaternion.AngleAxis(zRotation, Vector3.up);
            Enemy_Turn.Right();
        }
    }
    void Move_Phase2()
    {
        this.transform.Translate(Vector3.forward * ForwardMoveSpeed * Time.deltaTime);
        Enemy_Turn.Forward();
        if (phase2Direction == phase2_Direction.Left)
        { 
            float zRotation = RotationSpeed * Time.deltaTime;
            this.transform.rotation *= Quaternion.AngleAxis(zRotation, Vector3.up);
            Enemy_Turn.Left();
        }
        else if (phase2Direction == phase2_Direction.Right)
        { 
            float zRotation = -1 * RotationSpeed * Time.deltaTime;
            this.transform.rotation *= Quaternion.AngleAxis(zRotation, Vector3.up);
            Enemy_Turn.Right();
        }
    }
    void Move_Phase3()
    {
        this.transform.Translate(Vector3.forward * ForwardMoveSpeed * Time.deltaTime);
        Enemy_Turn.Forward();
        if (phase3Direction == phase3_Direction.Left)
        { 
            float zRotation = RotationSpeed * Time.deltaTime;
            this.transform.rotation *= Quaternion.AngleAxis(zRotation, Vector3.up);
            Enemy_Turn.Left();
        }
        else if (phase3Direction == phase3_Direction.Right)
        { 
            float zRotation = -1 * RotationSpeed * Time.deltaTime;
            this.transform.rotation *= Quaternion.AngleAxis(zRotation, Vector3.up);
            Enemy_Turn.Right();
        }
    }
    void Move_Phase4()
    {
        this.transform.Translate(Vector3.forward * ForwardMoveSpeed * Time.deltaTime);
        Enemy_Turn.Forward();
        if (phase4Direction == phase4_Direction.Left)
        { 
            float zRotation = RotationSpeed * Time.deltaTime;
            this.transform.rotation *= Quaternion.AngleAxis(zRotation, Vector3.up);
            Enemy_Turn.Left();
        }
        else if (phase4Direction == phase4_Direction.Right)
        { 
            float zRotation = -1 * RotationSpeed * Time.deltaTime;
            this.transform.rotation *= Quaternion.AngleAxis(zRotation, Vector3.up);
            Enemy_Turn.Right();
        }
    }
    void Move_Phase5()
    {
        this.transform.Translate(Vector3.forward * ForwardMoveSpeed * Time.deltaTime);
        Enemy_Turn.Forward();
        if (phase5Direction == phase5_Direction.Left)
        { 
            float zRotation = RotationSpeed * Time.deltaTime;
            this.transform.rotation *= Quaternion.AngleAxis(zRotation, Vector3.up);
            Enemy_Turn.Left();
        }
        else if (phase5Direction == phase5_Direction.Right)
        { 
            float zRotation = -1 * RotationSpeed * Time.deltaTime;
            this.transform.rotation *= Quaternion.AngleAxis(zRotation, Vector3.up);
            Enemy_Turn.Right();
        }
    }

    void RandomMoveDice()
    {
        RandomMoveTurnTypeDice = Random.Range(0, 3);
    }

    /// <summary>
    /// Random mode turns the transform but never calls Enemy_Turn. The turn type is rerolled each
    /// time TurnTime passes the limit.
    /// </summary>
    void RandomMove()
    {
        TurnTime += Time.deltaTime;
        if (TurnTime > RandomMoveTurnTimeLimit)
        {
            TurnTime = 0;
            RandomMoveDice();
        }

        if (RandomMoveTurnTypeDice == 0)
        {
            this.transform.Translate(Vector3.forward * ForwardMoveSpeed * Time.deltaTime);
        }
        else if (RandomMoveTurnTypeDice == 1)
        {
            this.transform.Translate(Vector3.forward * ForwardMoveSpeed * Time.deltaTime);

            //Rotate around the Y-axis.
            float zRotation = RotationSpeed * Time.deltaTime;
            this.transform.rotation *= Quaternion.AngleAxis(zRotation, Vector3.up);
        }
        else if (RandomMoveTurnTypeDice == 2)
        {
            this.transform.Translate(Vector3.forward * ForwardMoveSpeed * Time.deltaTime);

            //Rotate around the Y-axis.
            float zRotation = -1 * RotationSpeed * Time.deltaTime;
            this.transform.rotation *= Quaternion.AngleAxis(zRotation, Vector3.up);
        }

    }

    /// <summary>
    /// The mode is checked every frame, but phase timers exist only if scripted mode was set at
    /// enable.
    /// </summary>
    void Update()
    {
        if (!RandomMoveAIOn)
        {
            Move();
        }
        else
        {
            RandomMove();
        }
    }

    /// <summary>
    /// Cancels pending Phase_Check and Nextphase timers, so a reused enemy has only the timers its
    /// next OnEnable schedules.
    /// </summary>
    void OnDisable()
    {
        this.transform.position = new Vector3(0, 0, 0);
        CancelInvoke();
    }
}
