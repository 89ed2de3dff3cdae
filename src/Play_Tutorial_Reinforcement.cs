/*
 * Moves a tutorial support unit forward from beside the player, slows it for a set time, and
 * flashes a hit texture while losing one life per enemy contact. Activation marks the support unit
 * as out and places it. OnDisable restores texture, timer, life, speed and position and marks the
 * unit as gone, so death, ground contact and GameOver all end in the same reset.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Play_Tutorial_Reinforcement : MonoBehaviour
{
    public float _MoveSpeed;
    public float Life;
    public float _RotationSpeed;
    public float BaseLife;
    public GameObject DontTouch_BaseLife;
    public GameObject Support_UnitRoot;
    public Play_Tutorial_SupportUnit SU;
    private Rigidbody rigidbody;
    public Material Base;
    public Texture Normal;
    public Texture Hit;
    bool hitEffectOn;
    public GameObject Support_Unit_StartPoint;
    public GameObject Gacha_Mesh;
#region SupportUnitSpeedDown
    private float SpeedTimer_Reset;
    private float _MoveSpeed_Reset;
    public float Change_Speed;
    public float SpeedTimer;
    public float MinSpeed;
#endregion
    /// <summary>
    /// Swaps to the hit texture for 0.1 seconds, and hitEffectOn keeps a second hit from starting
    /// another flash while one is running.
    /// </summary>
    public IEnumerator HitEff()
    {
        Base.mainTexture = Hit;
        hitEffectOn = true;
        yield return new WaitForSeconds(0.1f);
        Base.mainTexture = Normal;
        hitEffectOn = false;
    }
    void OnEnable()
    {
        SU.SupportUnitOn = true;
        // Places the unit 5 units lower on x than the player, keeping its own height and taking
        // the player's z.
        transform.position = new Vector3(PC_Ctrl_Tutorial.PC_Transfrom.position.x - 5f, transform.position.y, PC_Ctrl_Tutorial.PC_Transfrom.position.z);



    }

    void OnDisable()
    {
        Base.mainTexture = Normal;
        hitEffectOn = false;
        SpeedTimer = SpeedTimer_Reset;
        this.Life = BaseLife;
        _MoveSpeed = _MoveSpeed_Reset;
        transform.position = Support_Unit_StartPoint.transform.position;
        SU.SupportUnitOn = false;


    }
    private void Damage()
    {

    }
    private void Awake()
    {
        SU = Support_UnitRoot.GetComponent<Play_Tutorial_SupportUnit>();
    }
    void Start()
    {
        // Renderer.material returns this renderer's own material instance, so the texture swaps
        // leave other objects using the same asset unchanged.
        Base = Gacha_Mesh.GetComponent<Renderer>().material; 
        // Reset values are read once from the Inspector settings, before any slowdown or damage.
        SpeedTimer_Reset = SpeedTimer;
        

        BaseLife = Life;
        _MoveSpeed_Reset = _MoveSpeed;
        rigidbody = GetComponent<Rigidbody>();
    }
    void SpeedDown()
    {
        _MoveSpeed = _MoveSpeed - Change_Speed * Time.deltaTime;
    }
    void Update()
    {
        Move();

        // Example: _MoveSpeed 10, Change_Speed 2 and SpeedTimer 3 slow the unit by 2 per second
        // for 3 seconds, to about 4, unless MinSpeed stops it first. The last step can dip
        // slightly below MinSpeed, because the check comes before the subtraction.
        SpeedTimer -= Time.deltaTime;

        if (SpeedTimer > 0 && _MoveSpeed > MinSpeed)
        {
            SpeedDown();
        }

    }
    void OnCollisionEnter(Collision col)
    {
         

    }

    void OnTriggerEnter(Collider other)
    {
        GetComponent<Rigidbody>().WakeUp();
        if (other.gameObject.tag == "Enemy")
        {
            Damage();
            // Every enemy contact costs one life whatever the enemy; no flash starts on the
            // killing hit, since that branch disables the unit instead.
            Life = Life - 1;
            if (Life <= 0)
            {



                this.GetComponent<Effect_Destroy>().Destroy_Effect();
                GameOver();



            }
            else if (hitEffectOn == false)
            {
                StartCoroutine("HitEff");
                
            }

          
        }
        if (other.gameObject.tag == "Ground")
        {
            this.transform.gameObject.SetActive(false);
            
        }
    }
    public void GameOver()
    {

        this.transform.gameObject.SetActive(false);
    }


    void Move()
    {



        transform.Translate(Vector3.forward * (_MoveSpeed) * Time.deltaTime);
    }




}
