/*
 * An enemy that keeps its distance from the player, tagged "Now_Player". Beyond DistantLimit,
 * measured as |dx|+|dz|, it turns to face away and runs; within the limit it keeps its heading.
 * Turn, triggered by its ground checker, makes it spin for Timer seconds while moving. Every
 * bullet hit drops a coin, and at zero Life it adds score and deactivates for reuse.
 */
using UnityEngine;

public class Enemy_AI_Runner : MonoBehaviour {
    public float Life;
    public float Speed;
    public float HomingTurnSpeed;
    public float RotationSpeed;
    public Transform Target;
    public bool Distant_Close;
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
    float LifeReset;
    public bool Turn360;
    float DamagePoint;
    void OnEnable() {
        
    }
    void Start() {
        LifeReset = Life;
        Target = GameObject.FindGameObjectWithTag("Now_Player").transform;
        GM = GameObject.Find("GameManager").GetComponent<Play_Manager>();
    }

    void Update() {
        // Measuring first means the movement below acts on this frame's Distant_Close.
        DistantCheck();
        if(Target.gameObject.activeSelf == false) {
            Reset();
            this.gameObject.SetActive(false);
        }
        if(Distant_Close == false) {
            if(Turn360 == false) {
                Vector3 targetToPlayer = Target.position - transform.position;
                targetToPlayer.Normalize(); 
                // Negating the direction makes the enemy face away from the player, so moving
                // forward increases the distance.
                Quaternion rotation = Quaternion.LookRotation(-targetToPlayer);
                transform.rotation = Quaternion.Slerp(transform.rotation, rotation,HomingTurnSpeed * Time.deltaTime);
                transform.Translate(Vector3.forward * Speed * Time.deltaTime);            
            }
            else {
                transform.Translate(Vector3.forward * Speed * Time.deltaTime);
                // RotationSpeed 90 at a deltaTime of 0.02 turns it 1.8 degrees this frame about
                // its local up axis.
                float frameDeg = RotationSpeed * Time.deltaTime;
                transform.rotation *= Quaternion.AngleAxis(frameDeg, Vector3.up);
            }
        }
        else {
            transform.Translate(Vector3.forward * Speed * Time.deltaTime);
        }
    }
    public void Turn() {
        Turn360 = true;
        // Each call schedules its own TurnOff, so overlapping calls end the spin at the earliest
        // one.
        Invoke("TurnOff", Timer);
    }
    public void TurnOff() {
        Turn360 = false;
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
        // A distance exactly equal to DistantLimit counts as close.
        if(Distant > DistantLimit) {
            Distant_Close = false;
        }
        else {
            Distant_Close = true;
        }
    }
    void OnTriggerEnter(Collider other) {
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
        // A coin is placed on every hit while the pool has one, before life is reduced.
        GoldObjectPool pool = GameObject.Find("GoldManager").GetComponent<GoldObjectPool>();
        GameObject gold = pool.current.GetpooledObject();
        if(gold != null) {
            gold.transform.position = this.gameObject.transform.position;
            gold.SetActive(true);
        }
        Life -= DamagePoint;
        if(Life <= 0) {
            GetComponent<Effect_Destroy>().Destroy_Effect();
            GM.Score = (int)GM.Score + Score;
            Reset();
            this.gameObject.SetActive(false);
        }
    }
    void Reset() {
        // Only Life is restored; heading and Turn360 carry into the next activation.
        Life = LifeReset;
    }
}
