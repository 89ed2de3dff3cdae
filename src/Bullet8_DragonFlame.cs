/*
 * A flame weapon that follows Root and burns in alternating three-second phases. StartInvoke can
 * be queued from OnEnable, ReStart_Fire, ReStart_Fire_Booster or Update. It shows the flame object
 * and starts FireFrame every 3 s. FireFrame flips FireF, and in each burning phase it starts
 * FireAll, which pulses the hit collider, and takes 3 from the shared GM.Bullet count. Update
 * copies Root's pose each frame. For the player's flame it shuts everything down when that count
 * is spent or the player object is inactive, and it uses Bullet_Ammo as a latch so the cycle is
 * requeued only once both come back.
 */
using UnityEngine;

public class Bullet8_DragonFlame : MonoBehaviour {
    public GameObject Root;
    public GameObject DragonFrameCollostion;
    public GameObject DragonFrameEff;
    public GameObject FrameAll;
    public ParticleSystem DragonFrame_Eff;
    public float FirstFireTime;
    public float fireRepeatingTime;
    public GameObject bullet;
    public Play_Manager GM;
    public int Bullet_Amount1to5;
    public int Bullet_Rapid1to5;
    public float Bullet_Rapid_IntervalTime;
    public GameObject Bullet_FirePosition1;
    public GameObject Bullet_FirePosition2;
    public GameObject Bullet_FirePosition3;
    public GameObject Bullet_FirePosition4;
    public GameObject Bullet_FirePosition5;
    public Bullet1_ObjectPool Bullet1_ObjectPool;
    private float Timer;
    public bool Bullet_Ammo;
    public bool FireEffect_On;
    public bool FireEffect_Single;
    public ParticleSystem PS;
    public float FireEffect_Time;
    public bool Enemy_Fire;
    public bool SupportUnit_Fire;
    private bool InvokeCheck;
    private bool FireF;
    public AudioClip FireSound;
    /// <summary>
    /// Plays PS for FireEffect_Time seconds. CancelInvoke in StopFire or OnDisable also drops the
    /// pending FireEffectStop.
    /// </summary>
    void FireEffect()
    {
        PS.Play();
        Invoke("FireEffectStop", FireEffect_Time);
    }
    void FireEff_Single()
    {
        PS.Play();
    }
    void FireEffectStop()
    {
        PS.Stop();
    }

    void OnEnable()
    {
        // Detached so the hierarchy does not carry it. Update places it on Root by copying
        // position and rotation instead.
        gameObject.transform.parent = null;
        Bullet_Ammo = true;
        // Each enable starts the flame's cycle once, as the refill in Update does (FireFrame keeps
        // it going); OnDisable cancels it, so repeated enable/disable does not stack schedules.
        Invoke("StartInvoke", FirstFireTime);
    }
    void Awake()
    {
        DragonFrame_Eff = DragonFrameEff.GetComponent<ParticleSystem>();
        // Find returns null when no object has this name, and this line then throws.
        GM = GameObject.Find("GameManager").GetComponent<Play_Manager>();
        Bullet1_ObjectPool = GetComponent<Bullet1_ObjectPool>();
    }

    /// <summary>
    /// Queues a new cycle without cancelling an existing FireFrame schedule, so a running cycle
    /// needs StopFire first or a second FireFrame runs beside it.
    /// </summary>
    public void ReStart_Fire()
    {
        Invoke("StartInvoke", FirstFireTime);
    }
    public void ReStart_Fire_Booster()
    {
        Invoke("StartInvoke", 0.9f);
    }
    /// <summary>
    /// FireF starts true and FireFrame flips it before testing, so the first tick at 3 s is a quiet
    /// phase. With StartInvoke at t=0 the flame burns 6–9 s, rests 9–12 s, burns 12–15 s, and so
    /// on.
    /// </summary>
    void StartInvoke()
    {
        DragonFrameEff.SetActive(true);
        InvokeRepeating("FireFrame", 3f, 3f);
        FireF = true;
    }
    void FireFrame()
    {
        if (FireF)
        {
            FireF = false;
        }
        else
        {
            FireF = true;
        }

        if(FireF)
        {
            InvokeRepeating("FireAll", 0.1f, 0.1f);
            // Each burning phase costs 3. After the subtraction any result of 3 or less is zeroed,
            // e.g. 5 becomes 2 and then 0, which Update's shutdown check then catches.
            GM.Bullet -= 3;
            if (GM.Bullet <= 3) GM.Bullet = 0;
            DragonFrame_Eff.Play();
        }
        else
        {
            DragonFrame_Eff.Stop();
            // The collider goes off with FireAll, whichever state its last toggle set.
            CancelInvoke("FireAll");
            DragonFrameCollostion.SetActive(false);
        }

    }
    /// <summary>
    /// Runs every 0.1 s while burning and flips the collider each call, so it is on 0.1 s and off
    /// 0.1 s: fifteen pulses in a three-second phase.
    /// </summary>
    void FireAll()
    {
        if(DragonFrameCollostion.activeSelf == false)
        {
            DragonFrameCollostion.SetActive(true);
        }
        else
        {
            DragonFrameCollostion.SetActive(false);
        }
    }
    void OnDisable()
    {
        CancelInvoke();
    }
    public void StopFire()
    {
        // Cancels every schedule but leaves the collider and flame objects as they were. PS is
        // touched only when FireEffect_On is set.
        CancelInvoke();
        if (FireEffect_On == true)
        {
            PS.Stop();
        }
    }
    void Update()
    {
        transform.position = Root.transform.position;
        transform.rotation = Root.transform.rotation;
        // With no ammo or an inactive player, the player's own flame is shut down; enemy and
        // support copies keep their schedules running, so they need no restart.
        if(GM.Bullet <= 0 || PC_Ctrl.PC_Transfrom.gameObject.activeSelf == false)
        {
            if (Enemy_Fire == false && SupportUnit_Fire == false)
            {
                CancelInvoke();
                DragonFrameCollostion.SetActive(false);
                DragonFrameEff.SetActive(false);
                if (FireEffect_On == true)
                {
                    PS.Stop();
                }
                Bullet_Ammo = false;
            }
        }
        // Bullet_Ammo is cleared only in the player branch above. This block runs once when ammo
        // and player are back, and resetting the latch stops later frames from queuing more
        // StartInvoke calls.
        if(Bullet_Ammo == false && GM.Bullet > 0 && PC_Ctrl.PC_Transfrom.gameObject.activeSelf == true)
        {
            Invoke("StartInvoke", FirstFireTime);
            Bullet_Ammo = true;
        }


    }

    /// <summary>
    /// Spawns one pooled bullet per fire position, from 1 up to Bullet_Amount1to5. Values above 5
    /// act as 5, and 0 or less spawn none, though the effect and sound still play.
    /// </summary>
    void Fire()
    {
    

        if (FireEffect_Single == true)
        {
            FireEff_Single();
        }

        if(FireSound!= null)
        {
            Sound_Manager.instance.Sound_Source.PlayOneShot(FireSound);
        }

        if (Bullet_Amount1to5 >= 1) //1탄 발사
        {
            GameObject Bullet1 = Bullet1_ObjectPool.current.GetpooledObject();
            // An empty pool ends the whole volley. With Bullet_Amount1to5 = 3 and two free
            // bullets, positions 1 and 2 fire and position 3 returns.
            if (Bullet1 == null) return;
            Bullet1.transform.position = Bullet_FirePosition1.transform.position;
            Bullet1.transform.rotation = Bullet_FirePosition1.transform.rotation;
            Bullet1.SetActive(true);
        }
        if (Bullet_Amount1to5 >= 2) // 2탄 발사
        {
            GameObject Bullet2 = Bullet1_ObjectPool.current.GetpooledObject();
            if (Bullet2 == null) return;
            Bullet2.transform.position = Bullet_FirePosition2.transform.position;
            Bullet2.transform.rotation = Bullet_FirePosition2.transform.rotation;
            Bullet2.SetActive(true);
        }
        if (Bullet_Amount1to5 >= 3) // 3탄 발사
        {
            GameObject Bullet3 = Bullet1_ObjectPool.current.GetpooledObject();
            if (Bullet3 == null) return;
            Bullet3.transform.position = Bullet_FirePosition3.transform.position;
            Bullet3.transform.rotation = Bullet_FirePosition3.transform.rotation;
            Bullet3.SetActive(true);

        }
        if (Bullet_Amount1to5 >= 4) // 4탄 발사
        {
            GameObject Bullet4 = Bullet1_ObjectPool.current.GetpooledObject();
            if (Bullet4 == null) return;
            Bullet4.transform.position = Bullet_FirePosition4.transform.position;
            Bullet4.transform.rotation = Bullet_FirePosition4.transform.rotation;
            Bullet4.SetActive(true);
        }
        if (Bullet_Amount1to5 >= 5) // 5탄 발사
        {
            GameObject Bullet5 = Bullet1_ObjectPool.current.GetpooledObject();
            if (Bullet5 == null) return;
            Bullet5.transform.position = Bullet_FirePosition5.transform.position;
            Bullet5.transform.rotation = Bullet_FirePosition5.transform.rotation;
            Bullet5.SetActive(true);
        }
     


    }
}
