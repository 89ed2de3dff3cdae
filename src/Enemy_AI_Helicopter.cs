/*
 * A pooled enemy that heads for a Target picked at random from TargetArray and is deactivated,
 * never destroyed, when it dies or leaves play. Each frame Update runs one of three movement
 * modes: straight flight, helicopter mode (fly ahead, then latch into homing), or plain homing.
 * Distance is measured as |dx|+|dz| on the ground plane; inside DistantLimit, speed and turn speed
 * fall toward zero, and outside it they climb back. Start must run first, because it records the
 * caps and reset values that SpeedUp and Reset rely on.
 */
using UnityEngine;

public class Enemy_AI_Helicopter : MonoBehaviour {
    public bool HelicopterMode_OffTimer;
    public float HelicopterMode_OffTime;
    public Transform Target;
    public bool Target_RandomChange;
    public float Target_RandomChange_Time;
    public GameObject[] TargetArray;
    public float Life;
    public float Speed;
    public float HomingTurnSpeed;
    public float HomingTurnSpeedDown;
    public bool HomingType_Straight;
    public bool HomingType_HelicopterMode;
    bool Homing = false;
    public Vector3 disvec;
    float Distant_x;
    float Distant_z;
    float Distant_P;
    public float Distant;
    public float DistantLimit;
    public float Timer;
    float TurnTimer;
    public int Score;
    public Play_Manager GM;
    float SpeedMax;
    float HomingTurnSpeedMax;
    Transform PC;
    public float PC_DistantLimit;
    public bool SpeedD;
    public GameObject TargetPos;
    public bool PC_LimitCheck;
    public float SpeedDownfloat;
    float DamagePoint;
    float LifeReset;
    bool HomingType_StraightReset;
    bool HomingType_HelicopterModeReset;
    public bool ItemDrop;
    public int Coin_Chance;
    public DestorySound_Type DestorySoundType;
    public enum DestorySound_Type {
        Set1,
        Set2,
        Set3,
        Set4
    }
    void Start() {
        // In game mode 3 Life is scaled before LifeReset records it, so every later life keeps the
        // scaled value; for example, Life 10 with EnemyLife 1.5 gives 15.
        if(Data_Singleton.instance.GameMode == 3) {
            Life *= Data_Singleton.instance.EnemyLife;
        }
        LifeReset = Life;
        // These copies are the ceilings SpeedUp climbs back to and the values Reset restores.
        HomingTurnSpeedMax = HomingTurnSpeed;
        SpeedMax = Speed;
        HomingType_StraightReset = HomingType_Straight;
        HomingType_HelicopterModeReset = HomingType_HelicopterMode;
        PC = GameObject.FindGameObjectWithTag("Now_Player").transform;
        // Once parented and snapped to the player, TargetPos follows the player from then on.
        TargetPos.transform.parent = PC;
        TargetPos.transform.position = PC.transform.position;
        // TargetArray must hold at least one entry, or the index lookup in TargetDice throws.
        TargetDice();
        GM = GameObject.Find("GameManager").GetComponent<Play_Manager>();
    }
    void OnEnable() {
        // Each life, the pooled enemy's own timers start again; OnDisable cancels the last life's.
        if(Target_RandomChange == true) {
            Target_Random_Change();
        }
        if(HelicopterMode_OffTimer == true) {
            Invoke("HelicopterMode_Off", HelicopterMode_OffTime);
        }
    }
    void OnDisable() {
        CancelInvoke();
    }
    /// <summary>
    /// Cancelling TargetDice freezes the current Target; with Homing false and straight mode on,
    /// the enemy only flies ahead on its current heading.
    /// </summary>
    void HelicopterMode_Off() {
        CancelInvoke("TargetDice");
        HomingType_HelicopterMode = false;
        HomingType_Straight = true;
        Homing = false;
    }
    void Target_Random_Change() {
        // The first retarget comes after 1 second, then one every Target_RandomChange_Time seconds
        // until a CancelInvoke stops it.
        InvokeRepeating("TargetDice", 1f,Target_RandomChange_Time);
    }
    void TargetDice() {
        // The integer Random.Range excludes its maximum, so every index from 0 to Length-1 can be
        // picked.
        int Dice1 = UnityEngine.Random.Range(0, TargetArray.Length);
        Target = TargetArray[Dice1].transform;
    }

    void Update() {
        // SetActive(false) does not end this method, so the movement below still runs for this one
        // frame.
        if(Target.gameObject.activeSelf == false) {
            Reset();
            this.gameObject.SetActive(false);
        }
        // Straight mode wins over helicopter mode. In straight mode Homing never becomes true, so
        // Move does nothing and only STmove advances the enemy.
        if(HomingType_Straight == true) {
            Move();
            DistantCheck();
            if(Homing == false) {
                STmove();
            }
        }
        else
        if(HomingType_HelicopterMode == true) {
            // Both checks can touch speed in one frame: near the player but far from the target,
            // SpeedDown and SpeedUp roughly cancel, while near both, speed only falls.
            Move();
            DistantCheckPC();
            DistantCheck();
            if(Homing == false) {
                turnningMove();
            }
        }
        else {
            // Plain homing steers every frame with a Slerp factor of HomingTurnSpeed*deltaTime,
            // then moves along its own facing.
            Vector3 targetToPlayer = Target.position - transform.position;
            targetToPlayer.Normalize();
            Quaternion rotation = Quaternion.LookRotation(targetToPlayer);
            transform.rotation = Quaternion.Slerp(transform.rotation, rotation,HomingTurnSpeed * Time.deltaTime);
            transform.Translate(Vector3.forward * Speed * Time.deltaTime);
        }
        // SpeedD adds an extra slowdown every frame, whatever the mode.
        if(SpeedD == true) {
            SpeedDown();
        }
    }

    void turnningMove() {
        transform.Translate(Vector3.forward * Speed * Time.deltaTime);
        TurnTimer += Time.deltaTime;
        // With Timer 2, Homing latches after 2 s of accumulated time; turnningMove stops being
        // called until Reset clears Homing.
        if(TurnTimer > Timer) {
            Homing = true;
            TurnTimer = 0;
        }
    }
    void STmove() {
        transform.Translate(Vector3.forward * Speed * Time.deltaTime);
    }
    void DistantCheckPC() {
        float PC_x = PC.transform.position.x - transform.position.x;
        float PC_z = PC.transform.position.z - transform.position.z;
        if(PC_x < 0) {
            PC_x *= -1f;
        }
        if(PC_z < 0){
            PC_z *= -1f;
        }
        // Manhattan distance that ignores height: dx -3 and dz 4 give 7.
        float PC_P = PC_x + PC_z;
        float PC_Distant;
        if(PC_P < 0) {
            PC_Distant = PC_P * -1f;
        }
        else {
            PC_Distant = PC_P;
        }
        // PC_LimitCheck only records the result; inside the radius the enemy also slows down.
        if(PC_Distant < PC_DistantLimit) {
            PC_LimitCheck = true;
            SpeedDown();
        }
        else {
            PC_LimitCheck = false;
        }
    }
    void DistantCheck() {
        Distant_x = Target.transform.position.x - transform.position.x;
        Distant_z = Target.transform.position.z - transform.position.z;
        if(Distant_x < 0) {
            Distant_x *= -1f;
        }
        if(Distant_z < 0){
            Distant_z *= -1f;
        }
        Distant_P = Distant_x + Distant_z;
        if(Distant_P < 0) {
            Distant = Distant_P * -1f;
        }
        else {
            Distant = Distant_P;
        }
        // With DistantLimit 5, a distance of 7 calls SpeedUp and 4 calls SpeedDown.
        if(Distant < DistantLimit) {
            SpeedDown();
        }
        else {
            SpeedUp();
        }
    }
    void SpeedUp() {
        // The cap is checked before adding, so a value can end up one frame's step above its
        // maximum.
        if(Speed < SpeedMax) {
            Speed += Time.deltaTime * SpeedDownfloat;
        }
        if(HomingTurnSpeed < HomingTurnSpeedMax) {
            HomingTurnSpeed += Time.deltaTime * HomingTurnSpeedDown;
        }
    }
    void SpeedDown() {
        // Both values fall at a fixed rate per second and are clamped at 0; Speed 10 with
        // SpeedDownfloat 5 reaches 0 after 2 s.
        if(Speed > 0) {
            Speed -= Time.deltaTime * SpeedDownfloat;
        }
        if(Speed < 0){
            Speed = 0;
        }
        if(HomingTurnSpeed > 0) {
            HomingTurnSpeed -= Time.deltaTime * HomingTurnSpeedDown;
        }
        if(HomingTurnSpeed < 0){
            HomingTurnSpeed = 0;
        }
    }
    void Move() {
        // At a HomingTurnSpeed of 0 the Slerp factor is 0, so the heading stays frozen while the
        // enemy still moves.
        if(Homing == true) {
            Vector3 targetToPlayer = Target.position - transform.position;
            targetToPlayer.Normalize(); 
            Quaternion rotation = Quaternion.LookRotation(targetToPlayer);
            transform.rotation = Quaternion.Slerp(transform.rotation, rotation,HomingTurnSpeed * Time.deltaTime);
            transform.Translate(Vector3.forward * Speed * Time.deltaTime);
        }
    }
    void OnTriggerEnter(Collider other) {
        // A bullet's damage comes from its Bullet_Power. Touching Ground or PC_Super removes the
        // enemy without adding score.
        GetComponent<Rigidbody>().WakeUp();
        if(other.gameObject.tag == "Bullet") {
            DamagePoint = other.GetComponent<Bullet_Power>().Power;
            Damage();
        }            
        if(other.gameObject.tag == "Ground" || other.gameObject.tag == "PC_Super") {
            Reset();
            this.gameObject.SetActive(false);
        }
    }

    public void Damage() {
        // Damage uses whatever DamagePoint was last set, and a Life of exactly 0 counts as dead.
        Life -= DamagePoint;
        if(Life <= 0) {
            if(ItemDrop == true) {
                DropItem();
            }
            GM.Score = (int)GM.Score + Score;
            GetComponent<Effect_Destroy>().Destroy_Effect();
            Reset();
            this.gameObject.SetActive(false);
        }
    }
    void Reset() {
        Life = LifeReset;
        // The pooled enemy's next life starts with Start's speeds and mode, Homing not yet latched.
        Speed = SpeedMax;
        HomingTurnSpeed = HomingTurnSpeedMax;
        Homing = false;
        TurnTimer = 0;
        HomingType_Straight = HomingType_StraightReset;
        HomingType_HelicopterMode = HomingType_HelicopterModeReset;
    }

    void DropItem() {
        GoldObjectPool pool = GameObject.Find("GoldManager").GetComponent<GoldObjectPool>();
        // Dice runs from 0 to 99, so Coin_Chance works as a percentage: 30 drops a coin on dice 0
        // to 29. If the pool has no free object, no coin drops.
        int Dice = UnityEngine.Random.Range(0 , 100);
        if(Dice < Coin_Chance) {
            GameObject gold = pool.current.GetpooledObject();
            if(gold == null) return;
            gold.transform.position = this.gameObject.transform.position;
            gold.SetActive(true);
        }
    }

    void Destory_Sound() {
        // Dice 0 to 2 selects one of three clips in the chosen set, and each branch returns right
        // after playing.
        int Dice = UnityEngine.Random.Range(0, 3);
        if(DestorySoundType == DestorySound_Type.Set1) {
            if(Dice == 0) {
                Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet1_1);
                return;
            }
            if(Dice == 1) {
                Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet1_2);
                return;
            }
            if(Dice == 2) {
                Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet1_3);
                return;
            }
        }
        if(DestorySoundType == DestorySound_Type.Set2) {
            if(Dice == 0) {
                Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet2_1);
                return;
            }
            if(Dice == 1) {
                Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet2_2);
                return;
            }
            if(Dice == 2) {
                Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet3_3);
                return;
            }
        }
        if(DestorySoundType == DestorySound_Type.Set3) {
            if(Dice == 0) {
                Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet3_1);
                return;
            }
            if(Dice == 1) {
                Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet3_2);
                return;
            }
            if(Dice == 2) {
                Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet3_3);
                return;
            }
        }
          
    }
}
