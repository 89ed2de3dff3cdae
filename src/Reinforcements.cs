/*
 * Moves a support unit forward from beside the player, slows it for a set time, and deactivates it
 * on its last enemy hit or on touching ground. Start saves speed, slow-down timer and life as a
 * baseline, and OnDisable writes them back so the object can be enabled again fresh. Its active
 * state is mirrored into SupportUnitOn on the component that Awake fetches.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class Reinforcements : MonoBehaviour
{
    public float _MoveSpeed;
    public float Life;
    public float _RotationSpeed;
    
    //최대체력 (PC와 통신체력을 공유하기에 따로 저장)
    public float BaseLife;

    //최대체력 1GameObject (부모형)
    public GameObject DontTouch_BaseLife;


    //현재 활성화 지원병력 1GameObject
    public GameObject Support_UnitRoot;

    //haul root에 있는 Support_Unit 스크립트
    public Play_Tutorial_SupportUnit SU;

    //itemSet으로 부터 받아온 스크립트(그 지원병력이랑 데이터)
    public Play_Tutorial_SupportUnit S;

    Rigidbody rigidbody;
    public Material Base;
    public Texture Normal;
    public Texture Hit;

    bool hitEffectActive = false;
    public GameObject Support_Unit_StartPoint;

    public GameObject Gacha_Mesh;

    float SpeedTimer_Reset;
    float _MoveSpeed_Reset;

    public float Change_Speed;
    public float SpeedTimer;
    public float MinSpeed;

    //Effect Default Setting
    public IEnumerator HitEff()
    {
        // Base is the material instance from Start, so the swap changes only this mesh, for 0.1 s.
        Base.mainTexture = Hit;
        hitEffectActive = true;
        yield return new WaitForSeconds(0.1f);
        Base.mainTexture = Normal;
        hitEffectActive = false;

    }

    void OnEnable()
    {


        SU.SupportUnitOn = true;
        // Spawns 5 units behind the player on x, level with its z, at this object's own height.
        this.transform.position = new Vector3(PC_Ctrl.PC_Transfrom.position.x - 5.0f, this.transform.position.y, PC_Ctrl.PC_Transfrom.position.z);



    }

    void OnDisable()
    {
        Base.mainTexture = Normal;
        hitEffectActive = false;
        // Deactivation by death or by ground contact lands here and restores the values Start
        // saved.
        SpeedTimer = SpeedTimer_Reset;
        Life = BaseLife;
        _MoveSpeed = _MoveSpeed_Reset;
        this.transform.position = Support_Unit_StartPoint.transform.position;
        SU.SupportUnitOn = false;
    }

    void Damage()
    {

    }

    void Awake()
    {
        SU = Support_UnitRoot.GetComponent<Play_Tutorial_SupportUnit>();

    }
    // Use this for initialization
    void Start()
    {
        Base = Gacha_Mesh.GetComponent<Renderer>().material;

        SpeedTimer_Reset = SpeedTimer;
        BaseLife = Life;

        _MoveSpeed_Reset = _MoveSpeed;
        rigidbody = GetComponent<Rigidbody>();

    }

    void SpeedDown()
    {
        _MoveSpeed -= Change_Speed * Time.deltaTime;
    }
    // Update is called once per frame
    void Update()
    {

        Move();
        SpeedTimer -= Time.deltaTime;
        // Example: speed 10, Change_Speed 2, a 1.5 s timer and MinSpeed 5 give about 7 once the
        // timer runs out.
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
            Life -= 1;
            // Life counts whole enemy touches, so a BaseLife of 3 means the third touch
            // deactivates the unit.
            if (Life <= 0)
            {
                GetComponent<Effect_Destroy>().Destroy_Effect();
                GameOver();
            }

            else if (!hitEffectActive)
            {
                // Skipped while a flash is running, so repeated hits don't restart it.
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
        // Translate uses local space, so the unit moves along its own facing.
        this.transform.Translate(Vector3.forward * _MoveSpeed * Time.deltaTime);
    }



}
