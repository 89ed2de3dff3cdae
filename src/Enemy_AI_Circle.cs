/*
 * A pooled enemy that flies straight until it passes a DeadLine trigger, then after a random delay
 * circles left or right while still advancing. Each bullet subtracts its Power from Life. At zero
 * or below, the enemy may drop a coin, plays its destroy effect, adds Score and a kill to the
 * Play_Manager, restores Life and deactivates. Each re-enable rerolls its timers and direction and
 * adds a survival-time life bonus.
 */
using UnityEngine;

public class Enemy_AI_Circle : MonoBehaviour
{

    public float Start_Time;
    public float Life;

    public float ForwardMoveSpeed;
    public float RotationSpeed;

    public enum Circle_Direction { Left, Right }
    Circle_Direction Direction;

    public Game_Manager PC;
    float LifeReset;

    public int Score;
    public Play_Manager GM;



    public enum DestorySound_Type { Set1, Set2, Set3, Set4}
    public DestorySound_Type DestorySoundType;


    public int CircleMove_StartTime_Min;
    public int CircleMove_StartTime_Max;
    int CircleMove_StartTime;


    float DamagePoint;

    bool Phase_CircleOn;

    public bool ItemDrop;
    public int Coin_Chance;

    public bool SelfBoomOn;
    public int SelfBoomTimer;
    public GameObject SelfBoomEffect;

    bool Reuse;
    void Start()
    {


        // Life already includes the GameMode 3 multiplier from Awake, so every later reset and
        // phase bonus builds on the scaled value.
        LifeReset = Life;
        // Start runs after the first OnEnable, so GM is still null on the initial spawn and that
        // spawn gets no phase life bonus.
        GM = GameObject.Find("GameManager").GetComponent<Play_Manager>();

        // The integer Range excludes its maximum: Min 2 and Max 5 give a delay of 2, 3 or 4
        // seconds.
        CircleMove_StartTime = Random.Range(CircleMove_StartTime_Min, CircleMove_StartTime_Max);

        if (SelfBoomOn)
            Invoke(nameof(SelfBoom), SelfBoomTimer);


        // Yields 0 or 1, an even chance of either turning direction.
        int direction_dice = Random.Range(0, 2);


        if (direction_dice == 0)
            Direction = Circle_Direction.Left;
        if (direction_dice == 1)
            Direction = Circle_Direction.Right;

    }


    void Destory_Sound()
    {
        // Gives 0, 1 or 2, which picks one of three clips from the chosen set; Set4 has no branch
        // and plays nothing.
        int Num = Random.Range(0, 3);




        if (DestorySoundType == DestorySound_Type.Set1)
        {
            if (Num == 0)
            {
                Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet1_1);
            }
            else if (Num == 1)
            {
                Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet1_2);
            }
            else if (Num == 2)
            {
                Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet1_3);
            }
        }

        if (DestorySoundType == DestorySound_Type.Set2)
        {
            if (Num == 0)
            {
                Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet2_1);
            }
            else if (Num == 1)
            {
                Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet2_2);
            }
            else if (Num == 2)
            {
                Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet3_3);
            }
        }

        if (DestorySoundType == DestorySound_Type.Set3)
        {
            if (Num == 0)
            {
                Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet3_1);
            }
            else if (Num == 1)
            {
                Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet3_2);
            }
            else if (Num == 2)
            {
                Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet3_3);
            }
        }

    }
    void Awake()
    {

        if(Data_Singleton.instance.GameMode == 3)
        {
            Life *= Data_Singleton.instance.EnemyLife;
        }

       
    }
    private void OnEnable()
    {


        if (GM != null)
        {
            // Thresholds are tested from Phase5 downward, and the first one reached sets Life to
            // the base plus that phase's bonus; if none is reached, Life keeps its current value.
            if (GM.SurviveTime >= Data_Singleton.instance.Phase5_time)
            {
                Life = LifeReset + Data_Singleton.instance.Phase5_life;
            }
            else if (GM.SurviveTime >= Data_Singleton.instance.Phase4_time)
            {
                Life = LifeReset + Data_Singleton.instance.Phase4_life;
            }
            else if (GM.SurviveTime >= Data_Singleton.instance.Phase3_time)
            {
                Life = LifeReset + Data_Singleton.instance.Phase3_life;
            }
            else if (GM.SurviveTime >= Data_Singleton.instance.Phase2_time)
            {
                Life = LifeReset + Data_Singleton.instance.Phase2_life;
            }
            else if (GM.SurviveTime >= Data_Singleton.instance.Phase1_time)
            {
                Life = LifeReset + Data_Singleton.instance.Phase1_life;
            }

        }

        // OnDisable sets Reuse, so only re-enables repeat the random setup that Start did once;
        // CancelInvoke in OnDisable has already dropped any earlier SelfBoom.
        if (Reuse)
        {
            CircleMove_StartTime = Random.Range(CircleMove_StartTime_Min, CircleMove_StartTime_Max);

            if (SelfBoomOn)
                Invoke(nameof(SelfBoom), SelfBoomTimer);

            int direction_dice = Random.Range(0, 2);


            if (direction_dice == 0)
                Direction = Circle_Direction.Left;
            if (direction_dice == 1)
                Direction = Circle_Direction.Right;

        }

    }

    void CircleOn()
    {
        Phase_CircleOn = true;
    }


    private void OnTriggerEnter(Collider other)
    {
        GetComponent<Rigidbody>().WakeUp();

        if (other.gameObject.tag == "DeadLine")
        {
            Invoke(nameof(CircleOn), CircleMove_StartTime);
        }

        if (other.gameObject.tag == "Bullet")
        {
            DamagePoint = other.GetComponent<Bullet_Power>().Power;
            Damage();
        }


        if (other.gameObject.tag == "Ground")
        {
            // Touching the ground restores Life and clears circling, then returns the object to
            // the pool without adding score.
            Reset();
            gameObject.SetActive(false);
        }
    }

    public void Damage()
    {
        // DamagePoint is set from the colliding bullet just before this call.
        Life -= DamagePoint;

        // 몬스터라이프가 0이하면 몬스터 제거
        if (Life <= 0)
        {
            if(ItemDrop)
            {
                DropItem();
            }

            Destroy_Effect();
            GM.Score += Score;

            GM.EnemyKillExp++;
            // Reset restores full Life and straight movement so the pooled object starts fresh
            // when re-enabled.
            Reset();
            gameObject.SetActive(false);
        }
    }
    void Destroy_Effect()
    {
        gameObject.GetComponent<Effect_Destroy>().Destroy_Effect();
    }
    void ActiveFalse()
    {
        
        gameObject.SetActive(false);
    }

    void Move_Phase_Forward()
    {
        transform.Translate(Vector3.forward * ForwardMoveSpeed * Time.deltaTime);
    }
    void Move_Phase_Circle()
    {
        transform.Translate(Vector3.forward * ForwardMoveSpeed * Time.deltaTime);


        if (Direction == Circle_Direction.Left)
        {
            // A positive angle about the up axis turns one way and the negated angle turns the
            // other; for example, RotationSpeed 90 turns 90 degrees per second, so with a constant
            // forward speed the enemy traces a circle.
            float NewRotation = RotationSpeed * Time.deltaTime;
            transform.rotation *= Quaternion.AngleAxis(NewRotation, Vector3.up);
        }


        else if (Direction == Circle_Direction.Right)
        {
            float NewRotation = RotationSpeed * -1 * Time.deltaTime;
            transform.rotation *= Quaternion.AngleAxis(NewRotation, Vector3.up);
        }


    }
    // Update is called once per frame
    void Update()
    {

        if (!Phase_CircleOn)
        {
            Move_Phase_Forward();
        }
        else
        {
            Move_Phase_Circle();
        }




    }


    void DropItem()
    {
        GoldObjectPool CoinManager = GameObject.Find("GoldManager").GetComponent<GoldObjectPool>();

        // Values run from 0 to 99, so Coin_Chance 30 drops a coin on 30 of the 100 values.
        int rand = Random.Range(0, 100);

        if (rand < Coin_Chance)
        {
            GameObject coin = CoinManager.current.GetpooledObject();
            // When the pool hands back null, no coin is dropped.
            if (coin == null)
            {
                return;
            }

            coin.transform.position = this.gameObject.transform.position;
            coin.SetActive(true);
        }
    }

    void SelfBoom()
    {
        Reset();
        GameObject Effect = Instantiate(SelfBoomEffect, transform.localPosition, Quaternion.identity);
        gameObject.SetActive(false);
    }
    void Reset()
    {
        Life = LifeReset;
        Phase_CircleOn = false;
    }
    private void OnDisable()
    {
        Reuse = true;

        // Moving the object to the origin and cancelling invokes keeps a parked pooled object from
        // circling or exploding when a stale CircleOn or SelfBoom timer would fire.
        transform.position = new Vector3(0, 0, 0);
        CancelInvoke();
    }
}
