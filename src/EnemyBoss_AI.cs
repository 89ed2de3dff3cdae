/*
 * Drives a pooled boss enemy that flies forward and turns, takes bullet damage, and settles the
 * boss gauge and score on the shared Play_Manager when it dies or reaches the ground. On
 * activation it either starts a timed phase schedule or, with RandomMoveAIOn, a random-steering
 * mode, and it can arm a self-destruct timer. Update moves it each frame: phase mode looks up the
 * turn direction for the current AI_phase, while random mode rerolls a turn choice on a timer.
 * Start must have run before any hit, because it captures LifeReset and finds GM. OnDisable
 * cancels every pending Invoke, so each activation starts a fresh schedule.
 */
using UnityEngine;

public class EnemyBoss_AI : MonoBehaviour
{
    //100% Start Speed
    public float Start_Time;
    public float Life;
    public float ForwardMoveSpeed;
    public float RotationSpeed;
    public Game_Manager PC;

    /// <summary>
    /// Each phaseNTime counts from the moment Phase_Check runs, not from the end of the previous
    /// phase, and a value of zero or less schedules nothing.
    /// </summary>
    public float phase1Time;
    public phase1_Direction phase1Direction;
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
        Forward,
        Left,
        Right
    }
    public float phase3Time;
    public phase3_Direction phase3Direction;
    public enum phase3_Direction
    {
        Forward,
        Left,
        Right
    }
    public float phase4Time;
    public phase4_Direction phase4Direction;
    public enum phase4_Direction
    {
        Forward,
        Left,
        Right
    }
    public float phase5Time;
    public phase5_Direction phase5Direction;
    public enum phase5_Direction
    {
        Forward,
        Left,
        Right
    }

    public DestorySound_Type DestorySoundType;
    public enum DestorySound_Type
    {
        Set1,
        Set2,
        Set3,
        Set4
    }

    /// <summary>
    /// Counts how many Nextphase timers have fired, from 0 up to at most 5; Move only moves the
    /// boss while it is 0 to 5.
    /// </summary>
    public int AI_phase;

    public bool RandomMoveAIOn;
    /// <summary>
    /// Public, but OnEnable overwrites it with 1, 2 or 3 seconds on every activation.
    /// </summary>
    public float RandomMoveTurnTimeLimit;
    private float TurnTime;
    private int RandomMoveTurnTypeDice;

    /// <summary>
    /// Full life captured once in Start; Reset copies it back into Life before the object goes back
    /// to the pool.
    /// </summary>
    private float LifeReset;
    public int Score;
    public Play_Manager GM;
    private float DamagePoint;

    //Item
    public bool ItemDrop;
    public int Coin_Chance;

    //AutoBoom
    public bool SelfBoomOn;
    public int SelfBoomTimer;
    public GameObject SelfBoomEffect;
    //게임 시작시
    void Start()
    {
        // Life is copied before any damage, so later reuses restore this starting value.
        LifeReset = Life;
        GM = GameObject.Find("GameManager").GetComponent<Play_Manager>();
    }

    void OnEnable()
    {
        AI_phase = 0;

        // The int overload of Random.Range excludes its upper bound, so the limit is a whole 1, 2
        // or 3 seconds and the dice is 0, 1 or 2.
        RandomMoveTurnTimeLimit = Random.Range(1, 4);
        RandomMoveTurnTypeDice = Random.Range(0, 3);

        // In phase mode the schedule starts after Start_Time seconds; with Start_Time 0
        // Phase_Check runs at once.
        if (!RandomMoveAIOn)
        {
            if (Start_Time != 0)
            {
                Invoke("Phase_Check", Start_Time);
            }

            else
            {
                Phase_Check();
            }
        }

        if (RandomMoveAIOn)
        {
            RandomMoveDice();
        }

        // SelfBoomTimer is an int, so the delay is in whole seconds; OnDisable cancels it if the
        // boss dies first.
        if(SelfBoomOn)
        {
            Invoke("SelfBoom", SelfBoomTimer);
        }
    }

    //트리거 엔터시
    void OnTriggerEnter(Collider other)
    {
        gameObject.GetComponent<Rigidbody>().WakeUp();

        //총알에 맞았을때
        if (other.gameObject.tag == "Bullet")
        {
            DamagePoint = other.GetComponent<Bullet_Power>().Power;
            Damage();
        }

        if (other.gameObject.tag == "Ground")
        {
            // Reaching the ground clears the boss gauge the same way a kill does, but adds no
            // score or kill experience.
            GM.BossGaugeCount = 0;
            GM.BossOn = false;
            GM.BossGaugeNow = 0;
            Reset();
            gameObject.SetActive(false);
        }
    }

    //데미지 입었을때
    public void Damage()
    {
        // The hit effect plays on every hit, before the life check, so the killing hit also shows
        // it.
        Damage_Effect();

        Life = Life - DamagePoint;
        // Life can go below zero when the last bullet's Power exceeds what is left; any value of
        // zero or less counts as a kill.
        if (Life <= 0)
        {
            // A scene object named BossGold is moved to the boss and told to spawn its gold; the
            // lookup depends on that object existing and being active.
            GameObject BossGold = GameObject.Find("BossGold");
            BossGold.transform.position = transform.position;
            BossGold.GetComponent<Enemy_GoldBoss>().BossGold_Make();
            GM.BossGaugeCount = 0;
            GM.BossOn = false;
            GM.BossGaugeNow = 0;
            Destroy_Effect();
            Destory_Sound();
            GM.Score = (int)GM.Score + Score;
            GM.EnemyKillExp = GM.EnemyKillExp + 1;
            Reset();
            // KillBonusUp is called after score and kill experience have already been added.
            GM.KillBonusUp();
            gameObject.SetActive(false);
        }
    }

    //피격 이펙트
    void Damage_Effect()
    {
        GetComponent<Effect_Destroy>().Damage_Effect();
    }

    //파괴 이펙트
    void Destroy_Effect()
    {
        GetComponent<Effect_Destroy>().Destroy_Effect();
    }

    void Destory_Sound()
    {
        // Picks one of three clips from the set chosen by DestorySoundType; a type with no
        // matching branch plays nothing.
        int Sound_Pick = Random.Range(0, 3);
        if (DestorySoundType == DestorySound_Type.Set1)
        {
            if (Sound_Pick == 0)
            {
                Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet1_1);
            }
            if (Sound_Pick == 1)
            {
                Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet1_2);
            }
            if (Sound_Pick == 2)
            {
                Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet1_3);
            }
        }

        if (DestorySoundType == DestorySound_Type.Set2)
        {
            if (Sound_Pick == 0)
            {
                Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet2_1);
            }
            if (Sound_Pick == 1)
            {
                Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet2_2);
            }
            if (Sound_Pick == 2)
            {
                Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet3_3);
            }
        }

        if (DestorySoundType == DestorySound_Type.Set3)
        {
            if (Sound_Pick == 0)
            {
                Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet3_1);
            }
            if (Sound_Pick == 1)
            {
                Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet3_2);
            }
            if (Sound_Pick == 2)
            {
                Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet3_3);
            }
        }
    }

    void Phase_Check()
    {
        // All timers start together, so phase1Time 2 and phase2Time 5 put the boss in phase 1 at 2
        // s and phase 2 at 5 s; if phase2Time were shorter, its timer would still only raise
        // AI_phase to 1.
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
        // Only counts up; which direction applies is decided by the new value in Move, not by
        // which timer fired.
        AI_phase = AI_phase + 1;
    }

    void ActiveFalse()
    {
        gameObject.SetActive(false);
    }

    //이동 방식 결정
    void Move()
    {
        // Selects this frame's movement from AI_phase; phase 0 only flies straight.
        if (AI_phase == 0)
        {
            Move_Phase0();
        }

        if (AI_phase == 1)
        {
            Move_Phase1();
        }

        if (AI_phase == 2)
        {
            Move_Phase2();
        }

        if (AI_phase == 3)
        {
            Move_Phase3();
        }

        if (AI_phase == 4)
        {
            Move_Phase4();
        }

        if (AI_phase == 5)
        {
            Move_Phase5();
        }
    }

    void Move_Phase0()
    {
        transform.Translate(Vector3.forward * ForwardMoveSpeed * Time.deltaTime);
    }

    void Move_Phase1()
    {
        transform.Translate(Vector3.forward * ForwardMoveSpeed * Time.deltaTime);

        if (phase1Direction == phase1_Direction.Left)
        {
            // Multiplying onto the current rotation turns around the boss's local up axis; at
            // RotationSpeed 90 it turns 90 degrees per second in the positive direction, and Right
            // uses the negative angle.
            float Turn_Angle = RotationSpeed * Time.deltaTime;
            transform.rotation *= Quaternion.AngleAxis(Turn_Angle, Vector3.up);
        }

        if (phase1Direction == phase1_Direction.Right)
        {
            float Turn_Angle = -1 * RotationSpeed * Time.deltaTime;
            transform.rotation *= Quaternion.AngleAxis(Turn_Angle, Vector3.up);
        }


    }

    void Move_Phase2()
    {
        transform.Translate(Vector3.forward * ForwardMoveSpeed * Time.deltaTime);

        if (phase2Direction == phase2_Direction.Left)
        {
            float Turn_Angle = RotationSpeed * Time.deltaTime;
            transform.rotation *= Quaternion.AngleAxis(Turn_Angle, Vector3.up);
        }

        if (phase2Direction == phase2_Direction.Right)
        {
            float Turn_Angle = -1 * RotationSpeed * Time.deltaTime;
            transform.rotation *= Quaternion.AngleAxis(Turn_Angle, Vector3.up);
        }
    }

    void Move_Phase3()
    {
        transform.Translate(Vector3.forward * ForwardMoveSpeed * Time.deltaTime);

        if (phase3Direction == phase3_Direction.Left)
        {
            float Turn_Angle = RotationSpeed * Time.deltaTime;
            transform.rotation *= Quaternion.AngleAxis(Turn_Angle, Vector3.up);
        }

        if (phase3Direction == phase3_Direction.Right)
        {
            float Turn_Angle = -1 * RotationSpeed * Time.deltaTime;
            transform.rotation *= Quaternion.AngleAxis(Turn_Angle, Vector3.up);
        }
    }

    void Move_Phase4()
    {
        transform.Translate(Vector3.forward * ForwardMoveSpeed * Time.deltaTime);

        if (phase4Direction == phase4_Direction.Left)
        {
            float Turn_Angle = RotationSpeed * Time.deltaTime;
            transform.rotation *= Quaternion.AngleAxis(Turn_Angle, Vector3.up);
        }

        if (phase4Direction == phase4_Direction.Right)
        {
            float Turn_Angle = -1 * RotationSpeed * Time.deltaTime;
            transform.rotation *= Quaternion.AngleAxis(Turn_Angle, Vector3.up);
        }
    }

    void Move_Phase5()
    {
        transform.Translate(Vector3.forward * ForwardMoveSpeed * Time.deltaTime);

        if (phase5Direction == phase5_Direction.Left)
        {
            float Turn_Angle = RotationSpeed * Time.deltaTime;
            transform.rotation *= Quaternion.AngleAxis(Turn_Angle, Vector3.up);
        }

        if (phase5Direction == phase5_Direction.Right)
        {
            float Turn_Angle = -1 * RotationSpeed * Time.deltaTime;
            transform.rotation *= Quaternion.AngleAxis(Turn_Angle, Vector3.up);
        }
    }

    void RandomMoveDice()
    {
        RandomMoveTurnTypeDice = Random.Range(0, 3);
    }

    void RandomMove()
    {
        // TurnTime adds up frame time; when it passes the limit it goes back to 0 and a new dice
        // is rolled, so with a limit of 2 the choice changes about every 2 seconds.
        TurnTime += Time.deltaTime;
        if (TurnTime > RandomMoveTurnTimeLimit)
        {
            TurnTime = 0;
            RandomMoveDice();
        }

        // Dice 0 flies straight, 1 turns with a positive angle and 2 with a negative one, always
        // while moving forward.
        if (RandomMoveTurnTypeDice == 0)
        {
            transform.Translate(Vector3.forward * ForwardMoveSpeed * Time.deltaTime);
        }

        else if (RandomMoveTurnTypeDice == 1)
        {
            //상
            transform.Translate(Vector3.forward * ForwardMoveSpeed * Time.deltaTime);
            float Turn_Angle = RotationSpeed * Time.deltaTime;
            transform.rotation *= Quaternion.AngleAxis(Turn_Angle, Vector3.up);
        }

        else if (RandomMoveTurnTypeDice == 2)
        {
            //하
            transform.Translate(Vector3.forward * ForwardMoveSpeed * Time.deltaTime);
            float Turn_Angle = -1 * RotationSpeed * Time.deltaTime;
            transform.rotation *= Quaternion.AngleAxis(Turn_Angle, Vector3.up);
        }
    }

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

    void DropItem()
    {
        GoldObjectPool pool = GameObject.Find("GoldManager").GetComponent<GoldObjectPool>();
        // Dice runs from 0 to 99, so Coin_Chance is a percentage: with 30, values 0 to 29 (30 of
        // 100) drop a coin.
        int dice = Random.Range(0, 100);

        if (dice < Coin_Chance)
        {
            GameObject Obj = pool.current.GetpooledObject();
            // An empty pool yields null, and then nothing drops.
            if (Obj == null)
            {
                return;
            }

            //연꽃, 동전 모두 자기 위치에서 
            Obj.transform.position = gameObject.transform.position;
            Obj.SetActive(true);
        }
    }

    void SelfBoom()
    {
        // Life is restored before deactivation, so the pooled object comes back at full health.
        Reset();
        GameObject Explosion = Instantiate(SelfBoomEffect, transform.localPosition, Quaternion.identity);
        gameObject.SetActive(false);
    }

    void Reset()
    {
        Life = LifeReset;
    }

    void OnDisable()
    {
        // Puts the object at the origin and cancels pending Phase_Check, Nextphase and SelfBoom
        // calls, so they cannot fire on the next activation.
        transform.position = new Vector3(0, 0, 0);
        CancelInvoke();
    }
}
