using UnityEngine;

/// <summary>
/// A launcher with no muzzle flash and no support exemption that draws from Bullet1_ObjectPool3. It
/// halts, enemy or not, whenever ammo is exactly zero.
/// </summary>
public class Bullet1_Fire3 : MonoBehaviour
{
    public float FirstFireTime;  //최초 총알 생성 시간
    public float fireRepeatingTime; //총알 생성 반복 시간

    //총알 발사
    public GameObject bullet;   //bullet 소환하기 위한 Prefab Bullet
    public Play_Manager GM; //Play_Manager로 스크립트 변수 보내기 위한 선언
    public int Bullet_Amount1to5;   //몇 개의 총알을 소환할 것인가? //3개 까지
    public int Bullet_Rapid1to5;    //총알을 몇 회 연발하는가? //3회 까지
    public float Bullet_Rapid_IntervalTime; //연발 시간 간격
    public GameObject Bullet_FirePosition1; //총알이 나갈 수 있는 공간1
    public GameObject Bullet_FirePosition2; //총알이 나갈 수 있는 공간2
    public GameObject Bullet_FirePosition3; //총알이 나갈 수 있는 공간3
    public GameObject Bullet_FirePosition4; //총알이 나갈 수 있는 공간4
    public GameObject Bullet_FirePosition5; //총알이 나갈 수 있는 공간5
    public Bullet1_ObjectPool3 Bullet1_ObjectPool3;
    private float Timer;
    public bool Bullet_Ammo;    //총알이 있는지? 없는지?

    //Muzzle Flash
    //필요 없음

    //적군 총알 발사 시 필요한 변수
    public bool Enemy_Fire; //Bullet 발사를 담당하는 스크립트(bullet1_fire,2,3,4,5 등)에서 사용
    public AudioClip FireSound;



    void OnEnable()    //활성화 임무
    {
        //Bullet_Ammo = true로 변경하여 첫 총알 발사
        Bullet_Ammo = true;
        //총알 생성 반복하기
        InvokeRepeating("StartInvoke", FirstFireTime, fireRepeatingTime);
    }

    /// <summary>
    /// CancelInvoke also drops burst shots that are still pending.
    /// </summary>
    void OnDisable()    //비활성화 임무 (재사용을 위해 활성화 임무를 설정)
    {
        CancelInvoke(); //InvokeRepeating 취소
    }

    /// <summary>
    /// Overrides inspector values. GameManager with a Play_Manager must exist when this wakes.
    /// </summary>
    void Awake()
    {
        //1. GM게임 오브젝트 찾는다.
        GM = GameObject.Find("GameManager").GetComponent<Play_Manager>();

        //3. bullet에 싸움붙은 스크립트 가져와서 컨트롤하기
        Bullet1_ObjectPool3 = GetComponent<Bullet1_ObjectPool3>();
    }

    void StartInvoke()    //InvokeRepeating
    {
        //1. 적군과 부수 요소들의 발사가 아닐 경우
        if (GM.Bullet > 0 && Enemy_Fire == false)
        {//1. GM.Bullet(계속 손실) =  GM.Bullet(총알 개수, Bullet_Ammo == true) - 1;
            // One ammo per cycle regardless of bullet count: 3 muzzles with 2 shots spend 1 and
            // launch 6 bullets.
            GM.Bullet = GM.Bullet - 1;
        }

        //2. FireEffect의 활성화와 비활성화
        //필요 없음

        //매개변수 X&&반환값 X
        //N초 뒤에 총이 생성됨
        for (int rapid = 0; rapid < Bullet_Rapid1to5; rapid++)
        {//rapid <= Bullet_Rapid
            // Shot k leaves at interval × k, so 0.1 s with 3 shots gives 0, 0.1 and 0.2 s. Keep
            // the last delay under fireRepeatingTime.
            float delayfire = Bullet_Rapid_IntervalTime * rapid;//delay : 얼마나 발사하는 간격을 둘 것인지 => equalfire : 같은 시간 간격으로 발사
            Invoke("Fire", delayfire);//Invoke (가운데 원하는 시간 쓰기)//Fire() 메소드 설정
        }
    }

    void Update()    //총알 수에 따른 발사 여부
    {
        // Only an exact zero stops the cycle; negative counts do not. There is no Enemy_Fire check
        // here.
        if (GM.Bullet == 0) //2. soket에 총알 개수가 0일 때
        {//1. InvokeRepeating 정지
            CancelInvoke("StartInvoke");

            // A latch, so the restart below runs once per refill.
            Bullet_Ammo = false;    //총알이 없다고 판단
        }

        //새로 교체됐을 시 총알 발사 가능
        if (Bullet_Ammo == false && GM.Bullet > 0)  //1. bullet_ammo = false(총알 개수가 없을 때)
        {//2. bullet_ammo = true(총알 개수가 있을 때)SS
            //StartInvoke을 FirstFireTime 후 fireRepeatingTime 동안 자동 호출
            InvokeRepeating("StartInvoke", FirstFireTime, fireRepeatingTime);

            //Bullet_Ammo = true로 변경하여 첫 총알 발사
            Bullet_Ammo = true;
        }
    }
    void Fire() //Bullet 생성
    {
        //Bullet으로 Object Polling
        //오브젝트 풀에게 "야, 비활성화된 프리팹 하나만 줘봐."

        // 효과음 재생
        if(FireSound != null)
            Sound_Manager.instance.Sound_Source.PlayOneShot(FireSound);

        // Muzzles are used in order up to the count, and anything above 5 acts as 5. Each muzzle
        // used must be assigned.
        if (Bullet_Amount1to5 >= 1)
        {
            //bulletsoket 발사 가능
            GameObject bulletsoket = Bullet1_ObjectPool3.current.GetpooledObject();
            // An empty pool ends the shot and skips the later muzzles.
            if (bulletsoket == null)
                return;
            // Set before SetActive, so the bullet starts at the muzzle facing its forward
            // direction.
            bulletsoket.transform.position = Bullet_FirePosition1.transform.position;
            bulletsoket.transform.rotation = Bullet_FirePosition1.transform.rotation;
            bulletsoket.SetActive(true);
        }
        if (Bullet_Amount1to5 >= 2)
        {
            //bulletsoket 발사 가능
            GameObject bulletsoket = Bullet1_ObjectPool3.current.GetpooledObject();
            if (bulletsoket == null)
                return;
            bulletsoket.transform.position = Bullet_FirePosition2.transform.position;
            bulletsoket.transform.rotation = Bullet_FirePosition2.transform.rotation;
            bulletsoket.SetActive(true);
        }
        if (Bullet_Amount1to5 >= 3)
        {
            //bulletsoket 발사 가능
            GameObject bulletsoket = Bullet1_ObjectPool3.current.GetpooledObject();
            if (bulletsoket == null)
                return;
            bulletsoket.transform.position = Bullet_FirePosition3.transform.position;
            bulletsoket.transform.rotation = Bullet_FirePosition3.transform.rotation;
            bulletsoket.SetActive(true);
        }
        if (Bullet_Amount1to5 >= 4)
        {
            //bulletsoket 발사 가능
            GameObject bulletsoket = Bullet1_ObjectPool3.current.GetpooledObject();
            if (bulletsoket == null)
                return;
            bulletsoket.transform.position = Bullet_FirePosition4.transform.position;
            bulletsoket.transform.rotation = Bullet_FirePosition4.transform.rotation;
            bulletsoket.SetActive(true);
        }
        if (Bullet_Amount1to5 >= 5)
        {
            //bulletsoket 발사 가능
            GameObject bulletsoket = Bullet1_ObjectPool3.current.GetpooledObject();
            if (bulletsoket == null)
                return;
            bulletsoket.transform.position = Bullet_FirePosition5.transform.position;
            bulletsoket.transform.rotation = Bullet_FirePosition5.transform.rotation;
            bulletsoket.SetActive(true);
        }
    }
}
