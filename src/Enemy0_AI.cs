/*
 * Drives a pooled enemy: each frame Update either steps through up to six scripted movement phases
 * or wanders randomly, always moving forward and sometimes turning about its own up axis. Phase
 * changes come from timers that Phase_Check schedules after OnEnable, and each timer adds one to
 * AI_phase. Bullet hits lower Life. On death the enemy plays effects and a sound, may drop a coin,
 * reports score and kill experience to the Play_Manager, refills Life through Reset and
 * deactivates itself so the pool can reuse it. OnDisable moves the object back to the origin and
 * cancels every pending timer on this component.
 */
using UnityEngine;

public class Enemy0_AI : MonoBehaviour {
    /// <summary>
    /// Seconds from enable until the phase timers are scheduled; zero schedules them at once.
    /// </summary>
    public float Start_Time;
    /// <summary>
    /// Current hit points; Awake may scale it, and Reset refills it from LifeReset.
    /// </summary>
    public float Life;
    public float ForwardMoveSpeed;
    /// <summary>
    /// Degrees per second of yaw, because Quaternion.AngleAxis takes degrees; a value of 90 turns
    /// the enemy half way round in two seconds.
    /// </summary>
    public float RotationSpeed;

    public Game_Manager PC;
    /// <summary>
    /// Every phase delay is measured from the moment Phase_Check runs, not from the previous phase,
    /// and a value of zero or less schedules no timer.
    /// </summary>
    public float phase1Time;
    public phase1_Direction phase1Direction;
    public enum phase1_Direction { Forward, Left,Right };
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

    public DestorySound_Type DestorySoundType;
    public enum DestorySound_Type { Set1,Set2,Set3,Set4};

    /// <summary>
    /// Number of phase timers that have fired so far. Phase_Check schedules at most five, so it
    /// stays between 0 and 5, and it picks the Move_Phase method used each frame.
    /// </summary>
    public int AI_phase;
    public bool RandomMoveAIOn;
    /// <summary>
    /// Rolled in OnEnable as a whole number of seconds, 1, 2 or 3, because the int overload of
    /// Random.Range excludes its upper bound.
    /// </summary>
    public float RandomMoveTurnTimeLimit;
    /// <summary>
    /// Seconds since the last random reroll; OnEnable does not clear it, so it carries over between
    /// activations.
    /// </summary>
    float TurnTime;
    int RandomMoveTurnTypeDice;

    /// <summary>
    /// Life value restored on each death or despawn; captured in Start after Awake's scaling and
    /// raised by Reset outside GameMode 3.
    /// </summary>
    float LifeReset;

    public int Score;
    public Play_Manager GM;
    /// <summary>
    /// Counts the speed increases this pooled object has received, from 0 to 4; nothing here lowers
    /// it, so the bonuses add up over reuses.
    /// </summary>
    public int SpeedUp_Mode;

    /// <summary>
    /// Power of the last bullet; Damage reads this field instead of taking a parameter, so it must
    /// be set first.
    /// </summary>
    float DamagePoint;
    
    public bool ItemDrop;
    /// <summary>
    /// Percent chance, 0 to 100, that DropItem spawns a coin.
    /// </summary>
    public int Coin_Chance;
    public bool SelfBoomOn;
    /// <summary>
    /// Whole seconds after enable before SelfBoom fires.
    /// </summary>
    public int SelfBoomTimer;
    public GameObject SelfBoomEffect;

	// Use this for initialization
	void Start () {
        // Start runs after Awake, so the stored value already includes the Survive Mode
        // multiplier.
        LifeReset = Life;
        // On the first activation OnEnable runs before Start, so GM is still null at that point;
        // this is why OnEnable checks it.
        GM = GameObject.FindGameObjectWithTag("Play_Manager").GetComponent<Play_Manager>();
	}

    void SpeedUp()
    {
        ForwardMoveSpeed += 0.5f;
    }

    void SpeedUp1()
    {
        ForwardMoveSpeed += 0.3f;
    }

    void Awake()
    {
        // Awake runs once per object, so the multiplier is applied only once even though the
        // pooled enemy is enabled many times.
        if(Data_Singleton.instance.GameMode == 3) // Survive Mode Seeting
        {
            Life = Life * Data_Singleton.instance.EnemyLife; // Survive Mode EnemyLife
        }        
    }

    void OnEnable()
    {
        AI_phase = 0;
        RandomMoveTurnTimeLimit = Random.Range(1, 4);
        RandomMoveTurnTypeDice = Random.Range(0, 3);
        // Scripted mode schedules the phase timers, while random mode only rolls a first turn
        // type.
        if (!RandomMoveAIOn)
        {
            if (Start_Time != 0)
            {
                // Invoke looks the method up by name, so the string must match Phase_Check
                // exactly.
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

        if (SelfBoomOn)
        {
            // If the enemy dies or lands first, OnDisable cancels this.
            Invoke("SelfBoom", SelfBoomTimer);
        }

        // Once SurviveTime reaches 60, each activation raises speed: +0.5 the first time, then
        // +0.3 three times, then nothing more. From a speed of 5 this gives 5.5, 5.8, 6.1 and
        // finally 6.4, and the value stays because the pooled object keeps its fields.
        if (GM != null)
        {
            if (GM.SurviveTime >= 60)
            {
                if (SpeedUp_Mode == 0)
                {
                    SpeedUp();
                    SpeedUp_Mode = 1;
                }
                else if (SpeedUp_Mode == 1)
                {
                    SpeedUp1();
                    SpeedUp_Mode = 2;
                }
                else if (SpeedUp_Mode == 2)
                {
                    SpeedUp1();
                    SpeedUp_Mode = 3;
                }
                else if (SpeedUp_Mode == 3)
                {
                    SpeedUp1();
                    SpeedUp_Mode = 4;
                }
            }
        }
    }

    void OnTriggerEnter(Collider other)
    {
        GetComponent<Rigidbody>().WakeUp();

        if (other.gameObject.tag == "Bullet")
        {
            DamagePoint = other.GetComponent<Bullet_Power>().Power;        
            Damage();
		}

        if (other.gameObject.tag == "Ground")
        {
            // Touching the ground despawns the enemy without score, and refills Life first so the
            // next activation starts full.
            Reset();
            this.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Plays the hit effect on every hit, then runs the death path once Life is at or below zero.
    /// For example, with Life 3 and bullet Power 1.5, the enemy dies on the second hit.
    /// </summary>
    public void Damage()
    {
        Damage_Effect();
        Life = Life - DamagePoint;
        if(Life <=0)
        {
            if(ItemDrop)
            {
                DropItem();
            }
            Destroy_Effect();
            Destory_Sound();
            // Score and EnemyKillExp are written to the Play_Manager found in Start.
            GM.Score = (int)GM.Score + Score;
            GM.EnemyKillExp += 1;
            // Reset comes before deactivation so the pooled object returns with Life refilled.
            Reset();
            GM.KillBonusUp();
            this.gameObject.SetActive(false);
        }
    }
    void Damage_Effect()
    {
        GetComponent<Effect_Destroy>().Damage_Effect();
    }

    void Destroy_Effect()
    {
        GetComponent<Effect_Destroy>().Destroy_Effect();
    }

    void Destory_Sound()
    {
        // Picks 0, 1 or 2 with equal odds; the int overload of Random.Range excludes 3.
        int soundNum = Random.Range(0,3);

        if (DestorySoundType == DestorySound_Type.Set1)
        {
            if (soundNum == 0)
            {
                Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet1_1);
            }
            else if (soundNum == 1)
            {
                Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet1_2);
            }
            else if (soundNum == 2)
            {
                Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet1_3);
            }
        }

        if (DestorySoundType == DestorySound_Type.Set2)
        {
            if (soundNum == 0)
            {
                Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet2_1);
            }
            else if (soundNum == 1)
            {
                Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet2_2);
            }
            else if (soundNum == 2)
            {
                Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet3_3);
            }
        }

        if (DestorySoundType == DestorySound_Type.Set3)
        {
            if (soundNum == 0)
            {
                Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet3_1);
            }
            else if (soundNum == 1)
            {
                Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet3_2);
            }
            else if (soundNum == 2)
            {
                Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet3_3);
            }
        }

    }


    /// <summary>
    /// Example: phase1Time 2, phase2Time 0 and phase3Time 4 schedule two timers, so AI_phase
    /// becomes 1 at 2 s and 2 at 4 s. The phase3 direction is then never used. Each timer only adds
    /// one to the counter, so the phase number equals how many timers have fired, not which field
    /// scheduled them.
    /// </summary>
    void Phase_Check()
    {

        if (phase1Time > 0.0f) {Invoke("Nextphase", phase1Time);}
        if (phase2Time > 0.0f) { Invoke("Nextphase", phase2Time); }
        if (phase3Time > 0.0f) { Invoke("Nextphase", phase3Time); }
        if (phase4Time > 0.0f) { Invoke("Nextphase", phase4Time); }
        if (phase5Time > 0.0f) { Invoke("Nextphase", phase5Time); }
         
    }

    void Nextphase()
    {
        AI_phase++;
        return ;
    }

    /// <summary>
    /// Deactivates the object, which triggers the cleanup in OnDisable.
    /// </summary>
    void ActiveFalse()
    {
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// An AI_phase outside 0 to 5 would move nothing.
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
        // Translate works in local space by default, so forward follows the enemy's own facing,
        // and multiplying by deltaTime makes ForwardMoveSpeed units per second.
        this.transform.Translate(Vector3.forward * ForwardMoveSpeed * Time.deltaTime);
    }

    void Move_Phase1()
    {
        this.transform.Translate(Vector3.forward * ForwardMoveSpeed * Time.deltaTime);

        if (phase1Direction == phase1_Direction.Left)
        { //Clockwise Direction
         //Rotate around the Y-axis.
            float zRotation = RotationSpeed * Time.deltaTime;
            // Multiplying on the right applies the turn in the enemy's local frame, around its own
            // up axis.
            this.transform.rotation *= Quaternion.AngleAxis(zRotation, Vector3.up);
        }
        else if (phase1Direction == phase1_Direction.Right)
        { //Counter Clockwise Direction
            float zRotation = -1 * RotationSpeed * Time.deltaTime;
            this.transform.rotation *= Quaternion.AngleAxis(zRotation, Vector3.up);
        }
    }
    void Move_Phase2()
    {
        this.transform.Translate(Vector3.forward * ForwardMoveSpeed * Time.deltaTime);

        if (phase2Direction == phase2_Direction.Left)
        { //Clockwise Direction
         //Rotate around the Y-axis.
            float zRotation = RotationSpeed * Time.deltaTime;
            this.transform.rotation *= Quaternion.AngleAxis(zRotation, Vector3.up);
        }
        else if (phase2Direction == phase2_Direction.Right)
        { //Counter Clockwise Direction
            float zRotation = -1 * RotationSpeed * Time.deltaTime;
            this.transform.rotation *= Quaternion.AngleAxis(zRotation, Vector3.up);
        }
    }
    void Move_Phase3()
    {
        this.transform.Translate(Vector3.forward * ForwardMoveSpeed * Time.deltaTime);

        if (phase3Direction == phase3_Direction.Left)
        { //Clockwise Direction
         //Rotate around the Y-axis.
            float zRotation = RotationSpeed * Time.deltaTime;
            this.transform.rotation *= Quaternion.AngleAxis(zRotation, Vector3.up);
        }
        else if (phase3Direction == phase3_Direction.Right)
        { //Counter Clockwise Direction
            float zRotation = -1 * RotationSpeed * Time.deltaTime;
            this.transform.rotation *= Quaternion.AngleAxis(zRotation, Vector3.up);
        }
    }
    void Move_Phase4()
    {
        this.transform.Translate(Vector3.forward * ForwardMoveSpeed * Time.deltaTime);

        if (phase4Direction == phase4_Direction.Left)
        { //Clockwise Direction
         //Rotate around the Y-axis.
            float zRotation = RotationSpeed * Time.deltaTime;
            this.transform.rotation *= Quaternion.AngleAxis(zRotation, Vector3.up);
        }
        else if (phase4Direction == phase4_Direction.Right)
        { //Counter Clockwise Direction
            float zRotation = -1 * RotationSpeed * Time.deltaTime;
            this.transform.rotation *= Quaternion.AngleAxis(zRotation, Vector3.up);
        }
    }
    void Move_Phase5()
    {
        this.transform.Translate(Vector3.forward * ForwardMoveSpeed * Time.deltaTime);

        if (phase5Direction == phase5_Direction.Left)
        { //Clockwise Direction
         //Rotate around the Y-axis.
            float zRotation = RotationSpeed * Time.deltaTime;
            this.transform.rotation *= Quaternion.AngleAxis(zRotation, Vector3.up);
        }
        else if (phase5Direction == phase5_Direction.Right)
        { //Counter Clockwise Direction
            float zRotation = -1 * RotationSpeed * Time.deltaTime;
            this.transform.rotation *= Quaternion.AngleAxis(zRotation, Vector3.up);
        }
    }

    void RandomMoveDice()
    {
        RandomMoveTurnTypeDice = Random.Range(0, 3);
    }

    /// <summary>
    /// Each time TurnTime passes RandomMoveTurnTimeLimit, the turn type is rerolled: 0 goes
    /// straight, 1 turns by a positive angle and 2 by a negative one, both at RotationSpeed.
    /// </summary>
    void RandomMove()
    {
        TurnTime += Time.deltaTime;
        if(TurnTime > RandomMoveTurnTimeLimit)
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
	/// The mode is read every frame, but phase timers exist only if scripted mode was set when the
	/// enemy was enabled.
	/// </summary>
	void Update () {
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
    /// Looks up the object named GoldManager on every drop. With Coin_Chance 30, rolls 0 to 29 drop
    /// a coin, which is 30 of the 100 possible values. If the pool has no free coin, nothing drops.
    /// </summary>
    void DropItem()
    {
        GoldObjectPool mPooler = GameObject.Find("GoldManager").GetComponent<GoldObjectPool>(); 
        int Chance = Random.Range(0, 100);

        if(Chance < Coin_Chance)
        {
            GameObject pooledObject = mPooler.current.GetpooledObject();
            if (pooledObject == null)
            {
                return;
            }
            pooledObject.transform.position = this.gameObject.transform.position;
            pooledObject.SetActive(true);
        }
      
    }

    /// <summary>
    /// Timed despawn: refills Life, leaves an explosion effect at the enemy's local position and
    /// deactivates it without awarding score.
    /// </summary>
    void SelfBoom()
    {
        Reset();

        GameObject Exp_Instant = Instantiate(SelfBoomEffect, transform.localPosition, Quaternion.identity);
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Outside GameMode 3 each reset raises the stored Life by 0.1, so a reused enemy gets tougher:
    /// 3, then 3.1, then 3.2. In GameMode 3, Life simply returns to the scaled starting value.
    /// </summary>
    void Reset()
    {
        if (Data_Singleton.instance.GameMode != 3)
        {
            LifeReset += 0.1f;
        }
        
        Life = LifeReset;
    }

    /// <summary>
    /// Moving back to the origin and cancelling every Invoke on this component stops phase, start
    /// and self-destruct timers from carrying into the next activation.
    /// </summary>
    void OnDisable()
    {
        this.transform.position = new Vector3(0, 0, 0);
        CancelInvoke();
    }
}
