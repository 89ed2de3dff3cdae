/*
 * Drives a boss that flies straight until it touches the DeadLine trigger, then after a random
 * delay circles in a direction picked at random. Start sets up the first activation: delay,
 * direction and self-destruct timer. OnEnable repeats that setup only when Reuse is set, and
 * OnDisable sets it, so later activations roll again. Kills and ground contact restore life and
 * clear the circling flag through Reset before the object is deactivated, and kills also clear the
 * boss gauge on Play_Manager.
 */
using UnityEngine;

public class EnemyBoss_AI_Circle : MonoBehaviour
{
    //100% Start Speed
    public float Start_Time;
    public float Life;
    public float ForwardMoveSpeed;
    public float RotationSpeed;
    private Circle_Direction Direction;
    public enum Circle_Direction
    {
        Left,
        Right
    }
    public Game_Manager PC;

    private float LifeReset;
    public int Score;
    public Play_Manager GM;

    public DestorySound_Type DestorySoundType;
    public enum DestorySound_Type
    {
        Set1,
        Set2,
        Set3,
        Set4
    }

    //Circle Boss
    public int CircleMove_StartTime_Min;
    public int CircleMove_StartTime_Max;
    /// <summary>
    /// Seconds to wait after touching the DeadLine before circling starts; rolled again on every
    /// activation.
    /// </summary>
    private int CircleMove_StartTime;
    private float DamagePoint;
    /// <summary>
    /// False means straight flight and true means circling; Update reads it every frame.
    /// </summary>
    private bool Phase_CircleOn;

    //Item
    public bool ItemDrop;
    public int Coin_Chance;

    //AutoBoom
    public bool SelfBoomOn;
    public int SelfBoomTimer;
    public GameObject SelfBoomEffect;

    /// <summary>
    /// False until the first OnDisable; it keeps OnEnable, which runs before Start on the first
    /// activation, from repeating the setup that Start does.
    /// </summary>
    private bool Reuse;

    //게임 시작시
    void Start()
    {
        LifeReset = Life;
        GM = GameObject.Find("GameManager").GetComponent<Play_Manager>();

        // The int overload excludes the maximum, so Min 3 and Max 6 give a delay of 3, 4 or 5
        // seconds; equal values give exactly that value.
        CircleMove_StartTime = Random.Range(CircleMove_StartTime_Min, CircleMove_StartTime_Max);

        if (SelfBoomOn)
        {
            Invoke("SelfBoom", SelfBoomTimer);
        }

        // Dice 0 or 1 gives an even chance of either direction.
        int direction_dice = Random.Range(0, 2);
        if (direction_dice == 0)
        {
            Direction = Circle_Direction.Left;
        }
        if (direction_dice == 1)
        {
            Direction = Circle_Direction.Right;
        }
    }

    void Destory_Sound()
    {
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

    //오브젝트가 활성화될때
    void OnEnable()
    {
        // Same setup as Start, done here because Start does not run again when a pooled object is
        // reactivated.
        if (Reuse)
        {
            CircleMove_StartTime = Random.Range(CircleMove_StartTime_Min, CircleMove_StartTime_Max);

            if (SelfBoomOn)
            {
                Invoke("SelfBoom", SelfBoomTimer);
            }

            int direction_dice = Random.Range(0, 2);
            if (direction_dice == 0)
            {
                Direction = Circle_Direction.Left;
            }
            if (direction_dice == 1)
            {
                Direction = Circle_Direction.Right;
            }
        }
    }

    //데드라인에 처음으로 닿을때
    void CircleOn()
    {
        // Once set, the boss keeps circling until Reset clears the flag.
        Phase_CircleOn = true;
    }

    //트리거 엔터시
    void OnTriggerEnter(Collider other)
    {
        gameObject.GetComponent<Rigidbody>().WakeUp();

        // Every DeadLine entry schedules its own CircleOn; the delay comes from the value rolled
        // at activation.
        if (other.gameObject.tag == "DeadLine")
        {
            Invoke("CircleOn", CircleMove_StartTime);
        }

        //총알에 맞았을때
        if (other.gameObject.tag == "Bullet")
        {
            DamagePoint = other.GetComponent<Bullet_Power>().Power;
            Damage();
        }

        if (other.gameObject.tag == "Ground")
        {
            // Reaching the ground restores life and turns circling off, but leaves the boss gauge
            // alone.
            Reset();
            gameObject.SetActive(false);
        }
    }

    //데미지 입었을때
    public void Damage()
    {
        Life = Life - DamagePoint;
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
            // When ItemDrop is set, DropItem's percentage roll runs before the destroy effect and
            // score.
            if (ItemDrop)
            {
                DropItem();
            }
            Destroy_Effect();
            GM.Score = (int)GM.Score + Score;
            GM.EnemyKillExp = GM.EnemyKillExp + 1;
            Reset();
            gameObject.SetActive(false);
        }
    }

    //파괴 이펙트
    void Destroy_Effect()
    {
        GetComponent<Effect_Destroy>().Destroy_Effect();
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
        // Keeps moving forward while turning, so a steady turn rate traces a circle; a larger
        // RotationSpeed gives a tighter circle at the same ForwardMoveSpeed.
        transform.Translate(Vector3.forward * ForwardMoveSpeed * Time.deltaTime);

        if (Direction == Circle_Direction.Left)
        {
            // A positive angle is used for Left and a negative one for Right, both around the
            // local up axis.
            float Turn_Angle = RotationSpeed * Time.deltaTime;
            transform.rotation *= Quaternion.AngleAxis(Turn_Angle, Vector3.up);
        }

        else if (Direction == Circle_Direction.Right)
        {
            float Turn_Angle = -1 * RotationSpeed * Time.deltaTime;
            transform.rotation *= Quaternion.AngleAxis(Turn_Angle, Vector3.up);
        }
    }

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
        GoldObjectPool pool = GameObject.Find("GoldManager").GetComponent<GoldObjectPool>();
        // Dice 0 to 99 below Coin_Chance makes it a percentage; with 0 no coin ever drops.
        int dice = Random.Range(0, 100);

        if (dice < Coin_Chance)
        {
            GameObject Obj = pool.current.GetpooledObject();
            if (Obj == null)
            {
                // An empty pool yields null, and then nothing drops.
                return;
            }

            Obj.transform.position = gameObject.transform.position;
            Obj.SetActive(true);
        }
    }

    void SelfBoom()
    {
        Reset();
        GameObject Explosion = Instantiate(SelfBoomEffect, transform.localPosition, Quaternion.identity);
        gameObject.SetActive(false);
    }

    void Reset()
    {
        Life = LifeReset;
        // Clearing the flag here means a reused boss starts in straight flight again.
        Phase_CircleOn = false;
    }

    void OnDisable()
    {
        // Marks the object as reused so the next OnEnable rolls a new delay and direction and
        // re-arms SelfBoom.
        Reuse = true;
        transform.position = new Vector3(0, 0, 0);
        // Cancels a pending CircleOn and SelfBoom, so neither carries over into the next
        // activation.
        CancelInvoke();
    }
}
