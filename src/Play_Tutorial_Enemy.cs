/*
 * Drives a pooled tutorial enemy that flies forward and turns, takes bullet damage, and disappears
 * on death, on touching the ground or when a self-destruct timer fires. Each activation resets its
 * phase and schedules speed increases. It then either starts a timetable of phase changes or picks
 * a random turn mode, and Update moves it every frame by the current phase or mode. Death paths
 * refill Life from the value captured in Start and deactivate the object. OnDisable moves it to
 * the origin and cancels every pending Invoke timer, so the next activation starts clean.
 */
using UnityEngine;

public class Play_Tutorial_Enemy : MonoBehaviour
{
    public float Start_Time;
    public float Life;
    public float ForwardMoveSpeed;
    public float RotationSpeed;
    public Game_Manager PC;
    public float phase1Time;
    public phase1_Direction phase1Direction;
    /// <summary>
    /// Forward only translates; Left applies a positive yaw and Right a negative one in the
    /// matching Move_Phase method.
    /// </summary>
    public enum phase1_Direction
    {
        Forward,
        Left,
        Right
    }
    public float phase2Time;
    public phase2_Direction phase2Direction;
    public enum phase2_Direction
    {
        Forward, Left, Right
    }
    public float phase3Time;
    public phase3_Direction phase3Direction;
    public enum phase3_Direction
    {
        Forward, Left, Right
    }
    public float phase4Time;
    public phase4_Direction phase4Direction;
    public enum phase4_Direction
    {
        Forward, Left, Right
    }
    public float phase5Time;
    public phase5_Direction phase5Direction;
    public enum phase5_Direction
    {
        Forward, Left, Right
    }
    #region DestorySOund
    public DestorySound_Type DestorySoundType;
    public enum DestorySound_Type
    {
        Set1,
        Set2,
        Set3,
        Set4
    }
    #endregion
    /// <summary>
    /// Counts how many phase timers have fired since activation; Move maps each value from 0 to 5
    /// to one Move_Phase method.
    /// </summary>
    public int AI_phase;

    public bool RandomMoveAIOn;
    public float RandomMoveTurnTimeLimit;
    /// <summary>
    /// Time accumulated since the last reroll of the random mode; OnEnable does not clear it, so
    /// the first reroll after reuse can come early.
    /// </summary>
    float TurnTime;
    int RandomMoveTurnTypeDice;

    /// <summary>
    /// Life as set before Start, kept so every removal path can refill Life for the next use of
    /// this pooled object.
    /// </summary>
    float LifeReset;
    public int Score;
    public Play_Manager GM;
    /// <summary>
    /// Power of the last bullet hit, set in OnTriggerEnter just before Damage reads it.
    /// </summary>
    private float DamagePoint;
    #region DropItem
    public bool ItemDrop;
    public int Coin_Chance;
    #endregion
    #region SelfBoom
    public bool SelfBoomOn;
    /// <summary>
    /// Seconds, converted to float when passed to Invoke.
    /// </summary>
    public int SelfBoomTimer;
    public GameObject SelfBoomEffect;
    #endregion
    void Start()
    {
        // Start runs once, after the first OnEnable, so LifeReset captures the Inspector value
        // before any damage is taken.
        LifeReset = Life;
        GM = GameObject.Find("GameManager").GetComponent<Play_Manager>();



    }
    void SpeedUp()
    {
        // Adds 0.3 per call; once all three timers have fired, a speed of 2 becomes 2.9.
        ForwardMoveSpeed = ForwardMoveSpeed + 0.3f;
    }
    void OnEnable()
    {
        // Detaching from any parent makes position and localPosition the same, which SelfBoom
        // relies on when it spawns its effect at localPosition.
        this.transform.parent = null;
        AI_phase = 0;
        //게임 시간에따라 enemy 스피드 증가
        // Counted from each activation, as OnDisable cancels them.
        Invoke("SpeedUp", 120f);
        Invoke("SpeedUp", 160f);
        Invoke("SpeedUp", 210f);
        // The integer overload of Random.Range excludes its upper bound, so the limit is 1, 2 or 3
        // seconds and the dice is 0, 1 or 2.
        RandomMoveTurnTimeLimit = Random.Range(1, 4);
        RandomMoveTurnTypeDice = Random.Range(0, 3);
        if (RandomMoveAIOn == false)
        {
            // A zero Start_Time starts the phase timetable at once; otherwise the whole timetable
            // begins after that delay, which shifts every phase time by Start_Time.
            if (Start_Time != 0)
            {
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
            // The timer restarts on each activation, and OnDisable cancels it if the enemy is
            // removed first.
            Invoke("SelfBoom", SelfBoomTimer);
        }
    }
    void OnTriggerEnter(Collider other)
    {
        GetComponent<Rigidbody>().WakeUp();

        if (other.gameObject.tag == "Bullet")
        {

            // Bullets must carry a Bullet_Power component, or GetComponent returns null and
            // reading Power throws.
            DamagePoint = other.GetComponent<Bullet_Power>().Power;
            Damage();
        }
        if (other.gameObject.tag == "Ground")
        {
            // Reaching the ground removes the enemy without effects or sound, but Life is still
            // refilled for reuse.
            Reset();
            this.gameObject.SetActive(false);
        }
    }
    #region Enemy Damage And Destory Method
    /// <summary>
    /// Applies the stored DamagePoint. At zero or below it plays the destroy effect and a destroy
    /// sound, refills Life and deactivates. Example: with Life 3, two bullets of Power 1.5 kill on
    /// the second hit, since 3 - 1.5 - 1.5 = 0.
    /// </summary>
    public void Damage()
    {
        // The hit effect plays before the life check, so a killing hit shows both the hit and
        // destroy effects.
        Damage_Effect();
        Life = Life - DamagePoint;

        if (Life <= 0)
        {
            Destroy_Effect();
            Destory_Sound();
            Reset();
            this.gameObject.SetActive(false);
        }
    }
    void Damage_Effect()
    {
        GetComponent<Effect_Destroy>().Damage_Effect();
    }
    //Effect Destory method
    void Destroy_Effect()
    {
        GetComponent<Effect_Destroy>().Destroy_Effect();
    }
    //Sound Destory method
    void Destory_Sound()
    {

        // Range(0, 3) yields 0, 1 or 2, one value per clip in a set.
        int dice = Random.Range(0, 3);

        // The type checks are separate ifs, but a single enum value can match only one, so at most
        // one clip plays per death.
        if (DestorySoundType == DestorySound_Type.Set1)
        {

            if (dice == 0)
            {


                Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet1_1);
            }
            else if (dice == 1)
            {

                Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet1_2);
            }
            else if (dice == 2)
            {

                Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet1_3);
            }

        }
        if (DestorySoundType == DestorySound_Type.Set2)
        {

            if (dice == 0)
            {

                Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet2_1);
            }
            else if (dice == 1)
            {

                Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet2_2);
            }
            else if (dice == 2)
            {

                Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet3_3);
            }

        }
        if (DestorySoundType == DestorySound_Type.Set3)
        {

            if (dice == 0)
            {

                Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet3_1);
            }
            else if (dice == 1)
            {

                Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet3_2);
            }
            else if (dice == 2)
            {

                Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet3_3);
            }

        }
    }
    #endregion
    /// <summary>
    /// All timers start from this same moment rather than one after another, so each phaseNTime is
    /// the full delay to one increment of AI_phase. Example: phase1Time 2, phase2Time 5 and the
    /// rest 0 give phase 1 at 2 s and phase 2 at 5 s, while a zero or negative time schedules
    /// nothing. Because Nextphase only counts, increments arrive in time order, not index order.
    /// </summary>
    void Phase_Check()
    {
        if (phase1Time > 0)
        {
            Invoke("Nextphase", phase1Time);
        }

        if (phase2Time > 0)
        {
            Invoke("Nextphase", phase2Time);
        }

        if (phase3Time > 0)
        {
            Invoke("Nextphase", phase3Time);
        }

        if (phase4Time > 0)
        {
            Invoke("Nextphase", phase4Time);
        }

        if (phase5Time > 0)
        {
            Invoke("Nextphase", phase5Time);
        }
    }



    void Nextphase()
    {
        // AI_phase reaches at most 5 per activation, since Phase_Check schedules at most five
        // increments and OnEnable sets it back to 0.
        AI_phase += 1;
    }

    void ActiveFalse()
    {
        this.gameObject.SetActive(false);
    }

    void Move()
    {
        // Phase 0 is the straight flight that lasts until the first phase timer fires.
        if (AI_phase == 0)
        {
            Move_Phase0();
        }
        else if (AI_phase == 1)
        {
            Move_Phase1();

        }
        else if (AI_phase == 2)
        {
            Move_Phase2();
        }
        else if (AI_phase == 3)
        {
            Move_Phase3();
        }
        else if (AI_phase == 4)
        {

            Move_Phase4();

        }
        else if (AI_phase == 5)
        {


            Move_Phase5();


        }
    }
    void Move_Phase0()
    {
        // Translate uses local axes by default, so the enemy moves along its own facing, and the
        // deltaTime factor makes ForwardMoveSpeed a rate in units per second.
        transform.Translate(Vector3.forward * ForwardMoveSpeed * Time.deltaTime);
    }

    void Move_Phase1()
    {
        transform.Translate(Vector3.forward * ForwardMoveSpeed * Time.deltaTime);
        if (phase1Direction == phase1_Direction.Left)
        {

            // AngleAxis takes degrees, and multiplying it onto the current rotation turns the
            // enemy about its own up axis, so RotationSpeed is degrees of yaw per second.
            float Rotation = RotationSpeed * Time.deltaTime;
            transform.rotation *= Quaternion.AngleAxis(Rotation, Vector3.up);

        }
        else if (phase1Direction == phase1_Direction.Right)
        {

            // The negated angle turns the enemy at the same rate the other way.
            float Rotation = (-1) * RotationSpeed * Time.deltaTime;
            transform.rotation *= Quaternion.AngleAxis(Rotation, Vector3.up);
        }
    }
    void Move_Phase2()
    {
        // Phases 2 to 5 repeat phase 1's movement, each reading its own direction field.
        transform.Translate(Vector3.forward * ForwardMoveSpeed * Time.deltaTime);
		if (phase2Direction == phase2_Direction.Left)
		{

			float Rotation = RotationSpeed * Time.deltaTime;
			transform.rotation *= Quaternion.AngleAxis(Rotation, Vector3.up);

		}
		else if (phase2Direction == phase2_Direction.Right)
		{

			float Rotation = (-1) * RotationSpeed * Time.deltaTime;
			transform.rotation *= Quaternion.AngleAxis(Rotation, Vector3.up);
		}
	}

	void Move_Phase3()
	{
		transform.Translate(Vector3.forward * ForwardMoveSpeed * Time.deltaTime);
		if (phase3Direction == phase3_Direction.Left)
		{

			float Rotation = RotationSpeed * Time.deltaTime;
			transform.rotation *= Quaternion.AngleAxis(Rotation, Vector3.up);

		}
		else if (phase3Direction == phase3_Direction.Right)
		{

			float Rotation = (-1) * RotationSpeed * Time.deltaTime;
			transform.rotation *= Quaternion.AngleAxis(Rotation, Vector3.up);
		}
	}
    void Move_Phase4()
    {
		transform.Translate(Vector3.forward * ForwardMoveSpeed * Time.deltaTime);
		if (phase4Direction == phase4_Direction.Left)
		{

			float Rotation = RotationSpeed * Time.deltaTime;
			transform.rotation *= Quaternion.AngleAxis(Rotation, Vector3.up);

		}
		else if (phase4Direction == phase4_Direction.Right)
		{

			float Rotation = (-1) * RotationSpeed * Time.deltaTime;
			transform.rotation *= Quaternion.AngleAxis(Rotation, Vector3.up);
		}

    }
    void Move_Phase5()
    {
		transform.Translate(Vector3.forward * ForwardMoveSpeed * Time.deltaTime);
		if (phase5Direction == phase5_Direction.Left)
		{

			float Rotation = RotationSpeed * Time.deltaTime;
			transform.rotation *= Quaternion.AngleAxis(Rotation, Vector3.up);

		}
		else if (phase5Direction == phase5_Direction.Right)
		{

			float Rotation = (-1) * RotationSpeed * Time.deltaTime;
			transform.rotation *= Quaternion.AngleAxis(Rotation, Vector3.up);
		}
	}

    void RandomMoveDice()
    {
        RandomMoveTurnTypeDice = Random.Range(0, 3);

    }

    void RandomMove()
    {
        // Example with a limit of 2: once TurnTime passes 2, about two seconds later, it is zeroed
        // and a new mode is rolled. The same mode can come up again, and the limit itself is only
        // rerolled in OnEnable.
        TurnTime += Time.deltaTime;
        if (TurnTime > RandomMoveTurnTimeLimit)
        {
            TurnTime = 0;
            RandomMoveDice();
        }

        // Mode 0 only moves forward, mode 1 turns with positive yaw and mode 2 with negative yaw,
        // matching Left and Right in the phase enums.
        if (RandomMoveTurnTypeDice == 0)
        {
            transform.Translate(Vector3.forward * ForwardMoveSpeed * Time.deltaTime);

        }
        else if (RandomMoveTurnTypeDice == 1)
        {

            transform.Translate(Vector3.forward * ForwardMoveSpeed * Time.deltaTime);
            float Rotation = RotationSpeed * Time.deltaTime;
            transform.rotation *= Quaternion.AngleAxis(Rotation, Vector3.up);

        }
        else if (RandomMoveTurnTypeDice == 2)
        {

            transform.Translate(Vector3.forward * ForwardMoveSpeed * Time.deltaTime);
            float Rotation = (-1) * RotationSpeed * Time.deltaTime;
            transform.rotation *= Quaternion.AngleAxis(Rotation, Vector3.up);

        }
    }

    void Update()
    {
        // RandomMoveAIOn chooses between the phase timetable and random turning. It is read every
        // frame, but the matching setup happens only in OnEnable.
        if (RandomMoveAIOn == false)
        {
            Move();
        }
        else
        {
            RandomMove();
        }

    }

    void DropItem()
    {
        GoldObjectPool GoldObjPool = GameObject.Find("GoldManager").GetComponent<GoldObjectPool>();

        // Dice runs from 0 to 99, so Coin_Chance works as a percentage: 30 drops a coin for dice 0
        // to 29, 30 times in 100. A value of 0 never drops and 100 or more always does.
        int Dice = Random.Range(0, 100);

        if (Dice < Coin_Chance)
        {
            GameObject gold = GoldObjPool.current.GetpooledObject();
            // A null from the pool skips the drop.
            if (gold == null) return;

            gold.transform.position = this.gameObject.transform.position;
            gold.SetActive(true);
        }
    }

    void SelfBoom()
    {
        // Life is refilled before deactivation, as on every other removal path.
        Reset();
        GameObject BoomEff = Instantiate(SelfBoomEffect, this.transform.localPosition, Quaternion.identity);
        this.gameObject.SetActive(false);
    }
    void Reset()
    {
        Life = LifeReset;
    }
    void OnDisable()
    {
        // Parking at the origin and cancelling every pending Invoke, which covers speed-ups, phase
        // timers and the self-destruct, stops a pooled enemy acting on old timers after reuse.
        this.transform.position = new Vector3(0, 0, 0);
        CancelInvoke();
    }
}
