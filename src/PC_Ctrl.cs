/*
 * Controls the player's craft and publishes it through static fields that other scripts use. On
 * enable it sets life from the game mode and the saved "lvLife" level, and Awake raises turn speed
 * from "lvSpd". Each frame it clamps velocity, drives the craft forward, turns it with arrow keys
 * or touch, and runs the bounce off "DeadLine" objects through the LineTouch states. Trigger
 * contacts collect coins and bullets, or take damage from enemies unless boosting. When life
 * reaches 0, GameOver captures the screen and disables the object.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class PC_Ctrl : MonoBehaviour
{
    public bool BoosterMode;
    public GameObject Booster_Obj;
    /// <summary>
    /// LineTouch holds the bounce state. At 0 the craft drives forward. A DeadLine hit sets 1,
    /// which applies one push and schedules LineTouch0. At 2 the craft does not drive until
    /// LineTouch0 or Moving_Obj sets it back to 0.
    /// </summary>
    public int LineTouch;

    public int Gacha_Number;

    public int BossCount;

    public float DeadLineBounce_Force = 300;
    public float Rigidbody_Velocity_Limit = 4;
    /// <summary>
    /// Each coin is worth this many gold.
    /// </summary>
    ObscuredLong goldPerCoin = 1L;
    /// <summary>
    /// These are set in Awake, so the PC_Ctrl that woke most recently is the one other scripts
    /// reach.
    /// </summary>
    public static PC_Ctrl pc_ctrl;
    public static Rigidbody PC_RB;
    public static Transform PC_Transfrom;
    public static GameObject PC;

    float Rigidbody_VelocityX;
    float Rigidbody_VelocityZ;

    public float _MoveSpeed;

    public float StunTime;

    /// <summary>
    /// The life bar shows Life * 0.1, so a Life of 10 fills it.
    /// </summary>
    public float Life;
    public GameObject Shield;
    public Play_Manager GM;

    public float _RotationSpeed;

    public GameObject Start_Position;
    public GameObject LifeObj1;
    public GameObject LifeObj2;
    public GameObject LifeObj3;
    public GameObject LifeObj4;
    public GameObject LifeObj5;
    public GameObject LifeObj6;
    /// <summary>
    /// BaseLife is the cap for HpUP, and GameOver restores Life to it.
    /// </summary>
    public float BaseLife;

    public GameObject DontTouch_BaseLife;
    new Rigidbody rigidbody;

    public GameObject Camera;
    public CameraFollow Camera_Follow;

    Play_BoosterBullet_Manager Play_BoosterBullet_Manager;
    public UISprite LifeUI;

    public GameObject Gacha_Mesh;
    public PC_turn PC_turn;
    public GameObject ScreenShot;

    public bool SpeedChange_Mode;
    public float Change_MaxSpeed;
    public float Change_Speed;
    public float SpeedUp_Time;
    public float SpeedDown_Time;

    float _MoveSpeed_Reset;
    /// <summary>
    /// Life_Reset is the inspector Life, captured in Awake before OnEnable adds the level bonus, so
    /// enabling the craft again does not stack the bonus.
    /// </summary>
    float Life_Reset;

    bool SpeedUPM;
    public float SpeedTimer;

    public bool MoveObjOff;

    public GameObject BoundEffectGameObj;
    public ParticleSystem BoundEffect;
    public GameObject Enemy_Spawn;

    private void OnEnable()
    {
        if (Shield != null)
        {
            Shield.SetActive(true);
        }
        GM = GameObject.Find("GameManager").GetComponent<Play_Manager>();
        Play_BoosterBullet_Manager = GameObject.FindGameObjectWithTag("BoosterBonus").GetComponent<Play_BoosterBullet_Manager>();

        // Game mode 1 fixes life at 1 and ignores the life level.
        if (GM.GameMode == 1)
        { BaseLife = 1; Life = 1; }
        else
        {
            float boostLife = ObscuredPrefs.GetFloat("lvLife");
            // Each life level adds 0.1 to the craft's own Life; for example, Life 3 with lvLife 5
            // gives 3.5.
            BaseLife = Life_Reset + boostLife / 10f; Life = Life_Reset + boostLife / 10f;
        }

        GM.TimeBonusStart();
        transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));
        LifeObj1 = GM.Life1; LifeObj2 = GM.Life2; LifeObj3 = GM.Life3; LifeObj4 = GM.Life4; LifeObj5 = GM.Life5;
        LifeUI = GM.Life2.GetComponent<UISprite>();
        // For example, a Life of 3.5 fills the bar to 0.35.
        LifeUI.fillAmount = (Life * 0.1f);

        if (GM.GameMode == 1)
        {
            // Game mode 1 keeps the spawner so that it can be detached from the craft when the
            // craft dies.
            Enemy_Spawn = GameObject.Find("Enemy_Spawn");
        }
    }

    private void OnDisable()
    {
        if (Shield != null)
        {
            Shield.SetActive(false);
        }
        GM.TimeBonusStart();
    }

    void Damage()
    {
        GM.Hit_TextAni();
        if (Gacha_Mesh != null)
        {
            PC_turn.DamageShake();
        }
    }

    void Awake()
    {
        pc_ctrl = this.GetComponent<PC_Ctrl>();
        PC_RB = GetComponent<Rigidbody>();
        PC_Transfrom = gameObject.GetComponent<Transform>();
        PC = this.gameObject;
        StunTime = 0.8f;
        Life_Reset = Life;

        //lv Up//
        float boostSpeed = ObscuredPrefs.GetFloat("lvSpd");
        // Each speed level adds 2 to the turn rate, so 90 with lvSpd 5 becomes 100.
        _RotationSpeed = _RotationSpeed + boostSpeed * 2;
    }

    // Use this for initialization
    void Start()
    {
        Booster_Obj = GameObject.Find("Booster");
        Booster_Obj.transform.position = transform.position;
        Booster_Obj.transform.rotation = transform.rotation;
        Booster_Obj.transform.parent = transform;
        // The booster effect is parented to the craft and stays hidden until BoosterMode_On.
        Booster_Obj.SetActive(false);
        BoundEffectGameObj = GameObject.Find("Bound_Eff");
        BoundEffect = BoundEffectGameObj.GetComponent<ParticleSystem>();
        ScreenShot = GameObject.Find("Screenshot");
        rigidbody = GetComponent<Rigidbody>();
        _MoveSpeed_Reset = _MoveSpeed;
        if (SpeedChange_Mode)
        {
            SpeedUPM = true;
        }
        if (Gacha_Mesh != null)
        {
            PC_turn = Gacha_Mesh.GetComponent<PC_turn>();
        }
        GameObject PC_Life = GameObject.Find("Life");
        GameObject Camera_Life = GameObject.Find("Main Camera");
        Camera_Follow = GameObject.Find("Main Camera").GetComponent<CameraFollow>();
    }

    /// <summary>
    /// Runs after Move in Update. When GamePlay is true, Move has already driven the craft and
    /// advanced LineTouch 1 to 2, so this drive and bounce only act while GamePlay is false.
    /// </summary>
    void MobileMove()
    {
        if (LineTouch == 0 && GM.GamePlay == false)
        {
            transform.Translate(Vector3.forward * _MoveSpeed * Time.deltaTime);
        }
        else if (LineTouch == 1)
        {
            rigidbody.AddRelativeForce(0, 0, DeadLineBounce_Force);
            Invoke("LineTouch0", StunTime);
            LineTouch++;
        }
        if(Input.touchCount > 0)
        {
            float x = Screen.width * 0.5f;
            // The touch x is measured from the centre of the screen and then compared with the
            // craft's local x. With a width of 1080, a touch at 700 gives 160, and a craft at x =
            // 100 gives 60. That is above 0, so the angle is negative. A difference of exactly 0
            // does not turn the craft.
            float touchPos = Input.GetTouch(0).position.x - x;
            float directionPos = touchPos - transform.localPosition.x;

            if (directionPos < 0f)
            {
                var _rot = _RotationSpeed * Time.deltaTime;
                transform.rotation *= Quaternion.AngleAxis(_rot, Vector3.down);
            }
            else if (directionPos > 0f)
            {
                var _rot = -1f * _RotationSpeed * Time.deltaTime;
                transform.rotation *= Quaternion.AngleAxis(_rot, Vector3.down);
            }

        }
    }

    /// <summary>
    /// Speed rises by Change_Speed per second while it is below Change_MaxSpeed, and the last step
    /// can pass the maximum by up to one frame's increase.
    /// </summary>
    void SpeedUp()
    {
        if (_MoveSpeed < Change_MaxSpeed)
        {
            _MoveSpeed = _MoveSpeed + Change_Speed * Time.deltaTime;
        }
    }

    /// <summary>
    /// Speed falls by Change_Speed per second back toward the speed captured in Start.
    /// </summary>
    void SpeedDown()
    {
        if (_MoveSpeed > _MoveSpeed_Reset)
        {
            _MoveSpeed = _MoveSpeed - Change_Speed * Time.deltaTime;
        }
    }

    void Velocity_Check()
    {
        Rigidbody_VelocityX = PC_RB.velocity.x;
        Rigidbody_VelocityZ = PC_RB.velocity.z;
        Vector3 tempVelocity = PC_RB.velocity;
        PC_RB.velocity = tempVelocity;
        // Limits speed to Rigidbody_Velocity_Limit and keeps the direction, so (3, 0, 4) with a
        // limit of 4 becomes (2.4, 0, 3.2).
        rigidbody.velocity = Vector3.ClampMagnitude(rigidbody.velocity, Rigidbody_Velocity_Limit);
    }

    void FixedUpdate()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // The clamp runs on every frame, so the bounce push added in Move is held to the velocity
        // limit on the frames after it.
        Velocity_Check();
        Move();
        MobileMove();
        

        // Speed alternates between SpeedUp_Time seconds of rising and SpeedDown_Time seconds of
        // falling. A timer exactly equal to a limit matches neither branch and waits one more
        // frame.
        if (SpeedChange_Mode)
        {
            SpeedTimer = SpeedTimer + Time.deltaTime;
            if (SpeedUPM)
            {
                if (SpeedTimer < SpeedUp_Time)
                {
                    SpeedUp();
                }
                else if (SpeedTimer > SpeedUp_Time)
                {
                    SpeedUPM = false;
                    SpeedTimer = 0;
                }
            }
            else if (!SpeedUPM)
            {
                if (SpeedTimer < SpeedDown_Time)
                {
                    SpeedDown();
                }
                else if (SpeedTimer > SpeedDown_Time)
                {
                    SpeedUPM = true;
                    SpeedTimer = 0;
                }
            }
        }

        // Any speed above the base loses 0.5 per second, so during the rising phase the net gain
        // is Change_Speed - 0.5 per second.
        if (_MoveSpeed > _MoveSpeed_Reset)
        {
            _MoveSpeed = _MoveSpeed - 0.5f * Time.deltaTime;
        }
    }

    /// <summary>
    /// Moving_Obj calls this when its pad finishes.
    /// </summary>
    public void MoveObjEnd() {
        MoveObjOff = true;

    }

    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "DeadLine")
        {
            BoundEffectGameObj.transform.position = transform.position;
            BoundEffect.Play();
            if (LineTouch != 1)
            {
                // A new hit sets the state to 1 even from 2, so a second hit during the stun
                // starts another push. The stay handler below only starts one from 0.
                LineTouch = 1;
            }
            // BoundSound blocks the bounce sound for 0.1 s after each play, so repeated contacts
            // do not stack the sound.
            if (BoundSound)
            {
                BoundSound = false;
                Invoke("BoundSoundOn", 0.1f);
                Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.Bound_Sound);
            }
        }
    }
    public void EnemyRespawn() {
        Enemy_Spawn = GameObject.Find("Enemy_Spawn");
    }

    void OnCollisionStay(Collision col)
    {
        if (col.gameObject.tag == "DeadLine")
        {
            BoundEffectGameObj.transform.position = transform.position;
            BoundEffect.Play();
            if (LineTouch == 0)
            {
                LineTouch = 1;
            }
        }
    }
    /// <summary>
    /// The boost lasts 2 s and adds one to GM.UseDashExp. While it is on, enemy contacts refill
    /// bullets instead of doing damage.
    /// </summary>
    public void BoosterMode_On()
    {
        BoosterMode = true;
        GM.UseDashExp++;
        Booster_Obj.gameObject.SetActive(true);
        // The craft's guns hold fire while it boosts and start again after it.
        BroadcastMessage("StopFire", SendMessageOptions.DontRequireReceiver);
        Invoke("BoosterMode_Off", 2f);
    }

    void BoosterMode_Off()
    {
        BoosterMode = false;
        Booster_Obj.gameObject.SetActive(false);
        BroadcastMessage("ReStart_Fire_Booster", SendMessageOptions.DontRequireReceiver);
    }

    public void Gold_Get()
    {
        Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.ItemCoinSound);
        // With Gacha_Number 109 a coin gives double gold, but CoinExp still grows by a single
        // coin's worth.
        if(Gacha_Number == 109)
        {
            GM.Gold += goldPerCoin;
        }
        GM.Gold += goldPerCoin;
        GM.GoldT.text = GM.Gold.ToString();
        GM.CoinExp = (int)(GM.CoinExp + goldPerCoin);
    }
    void OnTriggerEnter(Collider other)
    {
        GetComponent<Rigidbody>().WakeUp();
        // Each tag is checked on its own, so one collider can match only its own branch.
        if (other.gameObject.tag == "DeadLine")
        {
            LineTouch = 1;
        }
        if (other.gameObject.tag == "Coin")
        {
            Gold_Get(); 
            other.gameObject.SetActive(false);
        }
        if (other.gameObject.tag == "Enemy")
        {
            if (!BoosterMode)
            {
                Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.PC_Damage);
                Damage();
                GM.EnemyDamagePhase();
                // GM.EnemyDamage is read after GM.EnemyDamagePhase() has run.
                Life = Life - GM.EnemyDamage;
                LifeUI.fillAmount = (Life * 0.1f);
                if (Life <= 0)
                {
                    // In mode 1, the spawner is detached and the craft's transform is stored
                    // before GameOver disables the craft.
                    if(GM.GameMode == 1)
                    {
                        Enemy_Spawn.transform.parent = null;
                        GM.Survival_LastPos = transform;
                    }
                    GameOver();
                }
            }
            else
            {
                // A hit while boosting gives 2 bullets, up to bulletmax. The label then shows, for
                // example, "12/30".
                GM.Bullet = GM.Bullet + 2;
                Play_BoosterBullet_Manager.Play();
                if (GM.Bullet > GM.bulletmax)
                {
                    GM.Bullet = GM.bulletmax;
                }
                GM.BulletLabel.text = GM.Bullet.ToString("N0") + "/" + GM.bulletmax.ToString("N0");
            }

        }
        if (other.gameObject.tag == "Enemy_Bullet")
        {
            BoundEffectGameObj.transform.position = transform.position;
            if (BoundSound)
            {
                BoundSound = false;
                Invoke("BoundSoundOn", 0.1f);
                Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.Bound_Sound);
            }
            BoundEffect.Play();
        }
        if (other.gameObject.tag == "Item_Bullet")
        {
            GM.ReLoad_Ani();
            Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.ItemBulletSound);
            // Adds GM.Item_Bullet bullets, capped at bulletmax.
            GM.Bullet += GM.Item_Bullet;
            if (GM.Bullet > GM.bulletmax)
            {
                GM.Bullet = GM.bulletmax;
            }
            GM.BulletLabel.text = GM.Bullet.ToString("N0") + "/" + GM.bulletmax.ToString("N0");
        }
        if (other.gameObject.tag == "MiniBullet")
        {
            GM.ReLoad_Ani();
            Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.ItemBulletSound);
            GM.Bullet = GM.Bullet + 3;
            if (GM.Bullet > GM.bulletmax)
            {
                GM.Bullet = GM.bulletmax;
            }
            GM.BulletLabel.text = GM.Bullet.ToString("N0") + "/" + GM.bulletmax.ToString("N0");
            other.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Adds one life, capped at BaseLife, so a BaseLife of 3.5 with Life 3 gives 3.5.
    /// </summary>
    public void HpUP() {
        Life = Life + 1;
        if (Life > BaseLife)
        {
            Life = BaseLife;
        }
        LifeUI.fillAmount = (Life * 0.1f);
    }

    public void GameOver()
    {
        ScreenShot.GetComponent<RenderCamera>().CaptureScreen();
        Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.GameOver);
        // The tag "Now_Player" is what Moving_Obj checks for.
        gameObject.tag = "Now_Player";
        Life = BaseLife;
        GM.GamePlay = false;
        GM.GetComponent<Play_Manager>().GameOver();
        // The craft is disabled last, which runs OnDisable, hiding the shield and calling
        // GM.TimeBonusStart.
        transform.gameObject.SetActive(false);
    }

    /// <summary>
    /// Called by name after StunTime. It zeroes velocity so the bounce stops, lets the craft drive
    /// forward again, and calls Camera_Follow.SpeedUp.
    /// </summary>
    void LineTouch0()
    {
        LineTouch = 0;

        rigidbody.velocity = new Vector3(0f, 0f, 0f);
        Camera_Follow.SpeedUp();
    }

    bool BoundSound = true;

    void Move()
    {
        // Keyboard steering and the first bounce handling run only while GM.GamePlay is true.
        if (GM.GamePlay == true)
        {
            if (LineTouch == 0)
            {
                transform.Translate(Vector3.forward * _MoveSpeed * Time.deltaTime);
            }
            else if (LineTouch == 1)
            {
                rigidbody.AddRelativeForce(0, 0, DeadLineBounce_Force);
                Invoke("LineTouch0", StunTime);
                // The camera follow speed is set to 1 for the stun, and LineTouch0 later calls
                // Camera_Follow.SpeedUp.
                Camera_Follow.Speed = 1.0f;
                LineTouch++;

            }
            if (Input.GetKey(KeyCode.LeftArrow))
            {
                var _rot = _RotationSpeed * Time.deltaTime;
                transform.rotation *= Quaternion.AngleAxis(_rot, Vector3.down);

            }
            else if (Input.GetKey(KeyCode.RightArrow))
            {
                var _rot = -1f * _RotationSpeed * Time.deltaTime;
                transform.rotation *= Quaternion.AngleAxis(_rot, Vector3.down);
            }
        }
    }
    void BoundSoundOn()
    {
        BoundSound = true;
    }
}
