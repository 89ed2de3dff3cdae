/*
 * Drives a large boss that only flies straight ahead, flashes a hit texture when struck, and has
 * an even chance of scattering a pooled gold pickup on each hit that does not kill it. Awake can
 * scale its life for game mode 3 before Start records that life as the reset value, so reuses keep
 * the scaled amount. Damage subtracts the bullet's Power, and a kill adds score and kill
 * experience to Play_Manager and then deactivates the object. OnDisable puts the texture back and
 * clears the flash flag.
 */
using UnityEngine;
using System.Collections;

public class EnemyBoss_AI_Big : MonoBehaviour
{
    public GameObject BossModeling;
    public Material Base;
    public Texture Normal, Hit;
    //100% Start Speed
    public float Start_Time;
    public float Life;
    public float ForwardMoveSpeed;
    public float RotationSpeed;
    public Game_Manager PC;

    private float LifeReset;
    public int Score;
    public Play_Manager GM;

    //Pool
    public GoldObjectPool GoldObjectPool;
    /// <summary>
    /// True while the HitEff coroutine is running; it keeps overlapping hits from starting a second
    /// flash.
    /// </summary>
    bool HitEffOn;

    public DestorySound_Type DestorySoundType;
    public enum DestorySound_Type
    {
        Set1,
        Set2,
        Set3,
        Set4
    }

    private float DamagePoint;

    //Item
    public bool ItemDrop;
    public int Coin_Chance;

    //AutoBoom
    public bool SelfBoomOn;
    public int SelfBoomTimer;
    public GameObject SelfBoomEffect;

    //Sword Boss Plus
    void Awake()
    {
        // Runs before Start, so LifeReset captures the already multiplied life; for example Life
        // 100 with EnemyLife 1.5 gives 150 on every reuse.
        if (Data_Singleton.instance.GameMode == 3)
        {
            Life = Life * Data_Singleton.instance.EnemyLife;
        }
    }

    //게임 시작시
    void Start()
    {
        GoldObjectPool = GameObject.Find("GoldManager").GetComponent<GoldObjectPool>();
        LifeReset = Life;
        // Renderer.material gives this renderer its own material, so swapping the texture on it
        // only affects this boss.
        Base = BossModeling.GetComponent<Renderer>().material;
        GM = GameObject.Find("GameManager").GetComponent<Play_Manager>();
    }

    //피격 효과
    public IEnumerator HitEff()
    {
        // Shows the Hit texture for 0.1 seconds and then restores Normal.
        Base.mainTexture = Hit;
        HitEffOn = true;
        yield return new WaitForSeconds(0.1f);
        Base.mainTexture = Normal;
        HitEffOn = false;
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
                // The Set2 branch's third clip is DestroySoundSet3_3.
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

        // Reaching the ground only restores life and deactivates; unlike the other bosses here, it
        // leaves the boss gauge untouched.
        if (other.gameObject.tag == "Ground")
        {
            Reset();
            gameObject.SetActive(false);
        }
    }

    //데미지 입었을때
    public void Damage()
    {
        // Values of zero or less count as a kill, so an overkill hit works the same as an exact
        // one.
        Life = Life - DamagePoint;
        if (Life <= 0)
        {
            if (ItemDrop)
            {
                DropItem();
            }
            Destroy_Effect();
            // No death sound is played here; Destory_Sound is not called from this method.
            GM.Score = (int)GM.Score + Score;
            GM.EnemyKillExp = GM.EnemyKillExp + 1;
            Reset();
            gameObject.SetActive(false);
        }

        else
        {
            // Dice from 0 to 99 below 50 gives a 50% chance of one gold pickup per hit that does
            // not kill.
            int Dice = Random.Range(0, 100);

            if (Dice < 50)
            {
                Gold();
            }

            // A hit during an active flash does not restart or extend it.
            if (!HitEffOn)
            {
                StartCoroutine("HitEff");
            }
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

    void Update()
    {
        // Moves forward along its local axis at ForwardMoveSpeed units per second, with no
        // turning.
        transform.Translate(Vector3.forward * ForwardMoveSpeed * Time.deltaTime);
    }

    void DropItem()
    {
    }


    void Gold()
    {
        GameObject Obj = GoldObjectPool.current.GetpooledObject();
        if (Obj == null)
        {
            return;
        }

        //연꽃, 동전 모두 자기 위치에서 
        float Offset = Random.Range(-0.3f, 0.3f);
        float x = transform.position.x + Offset;
        float y = transform.position.y;
        float z = transform.position.z + Offset;
        Obj.transform.position = new Vector3(x, y, z);
        Obj.SetActive(true);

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
    }

    //비활성 될때
    void OnDisable()
    {
        // Deactivation stops running coroutines, so a flash cut off mid-way would leave the Hit
        // texture; this restores Normal and clears the flag.
        Base.mainTexture = Normal;
        HitEffOn = false;
        transform.position = new Vector3(0, 0, 0);
        // Cancels a pending SelfBoom.
        CancelInvoke();
    }
}
