using UnityEngine;

/// <summary>
/// Fires bursts on a repeating timer, spends one player ammo per cycle, and halts while ammo is
/// out.
/// </summary>
public class Bullet1_Fire : MonoBehaviour
{
    public float FirstFireTime;  //최초 총알 생성 시간
    public float fireRepeatingTime; //총알 생성 반복 시간

    //총알 발사
    public GameObject bullet;   //bullet 소환하기 위한 Prefab Bullet
    public Play_Manager GM; //Play_Manager로 스크립트 변수 보내기 위한 선언
    public int Bullet_Amount1to5;   //몇 개의 총알을 소환할 것인가? //5개 까지
    public int Bullet_Rapid1to5;    //총알을 몇 회 연발하는가? //3회 까지
    public float Bullet_Rapid_IntervalTime; //연발 시간 간격
    public GameObject Bullet_FirePosition1; //총알이 나갈 수 있는 공간1
    public GameObject Bullet_FirePosition2; //총알이 나갈 수 있는 공간2
    public GameObject Bullet_FirePosition3; //총알이 나갈 수 있는 공간3
    public GameObject Bullet_FirePosition4; //총알이 나갈 수 있는 공간4
    public GameObject Bullet_FirePosition5; //총알이 나갈 수 있는 공간5
    public Bullet1_ObjectPool Bullet1_ObjectPool;
    private float Timer;    //총알 발사 추가
    public bool Bullet_Ammo;    //총알이 있는지? 없는지?

    //Muzzle Flash
    public bool FireEffect_On;  //총알 발사 시 FireEffect가 있는지? 없는지?
    public bool FireEffect_Single;  //총알 각각에 FireEffect가 있는지, 총에 FireEffect가 있는지?
    public ParticleSystem PS;   //Particle System 호출
    public float FireEffect_Time;   //FireEffect가 호출되는 시간

    //적군 총알 발사 시 필요한 변수
    public bool Enemy_Fire; //Bullet 발사를 담당하는 스크립트(bullet1_fire,2,3,4,5 등)에서 사용
    public bool SupportUnit_Fire;   //Support 우파루파의 총알이 무한인데 GM.Bullet 차감 안 시키기 위해서 사용

    //FireSound
    private bool InvokeCheck;   //InvokeRepeating 중복 호출 방지
    public AudioClip FireSound; //FireSound



    private void FireEffect()
    {
        PS.Play();  //Particle System 활성화
        Invoke("FireEffectStop", FireEffect_Time);  //전체 총 발사 시 FireEffect_Time동안 FireEffect 실행
    }

    private void FireEff_Single()
    {
        PS.Play();  //Particle System 활성화
    }

    private void FireEffectStop()
    {
        PS.Stop();  //FireEffect 종료
    }


    void OnEnable()    //활성화 임무
    {
        //Bullet_Ammo = true로 변경하여 첫 총알 발사
        Bullet_Ammo = true;
        //총알 생성 반복하기
        InvokeRepeating("StartInvoke", FirstFireTime, fireRepeatingTime);
    }

    /// <summary>
    /// CancelInvoke also drops any burst shots and FireEffectStop calls that are still pending.
    /// </summary>
    void OnDisable()    //비활성화 임무 (재사용을 위해 활성화 임무를 설정)
    {      
        CancelInvoke(); //InvokeRepeating 취소
    }

    /// <summary>
    /// The values found here replace any set in the inspector. An object named GameManager with a
    /// Play_Manager must exist when this wakes.
    /// </summary>
    void Awake()
    {
        //1. GM게임 오브젝트 찾는다.
        GM = GameObject.Find("GameManager").GetComponent<Play_Manager>();

        //3. bullet에 싸움붙은 스크립트 가져와서 컨트롤하기
        Bullet1_ObjectPool = GetComponent<Bullet1_ObjectPool>();
    }

    /// <summary>
    /// This adds a cycle without cancelling the current one. Call it only after StopFire, or
    /// StartInvoke runs twice per period.
    /// </summary>
    public void ReStart_Fire()  //일정 시간 총알 멈추었다가 다시 발사
    {//총알 생성 반복하기
        InvokeRepeating("StartInvoke", FirstFireTime, fireRepeatingTime);
    }
    public void ReStart_Fire_Booster()  //일정 시간 총알 멈추었다가 다시 발사
    {//총알 생성 반복하기
        // The first cycle comes after 0.9 s, whatever FirstFireTime is.
        InvokeRepeating("StartInvoke", 0.9f, fireRepeatingTime);
    }

    void StartInvoke()    //InvokeRepeating
    {
        //1. 적군과 부수 요소들의 발사가 아닐 경우
        if (GM.Bullet > 0 && Enemy_Fire == false && SupportUnit_Fire == false)
        {//1. GM.Bullet(계속 손실) =  GM.Bullet(총알 개수, Bullet_Ammo == true) - 1;
            // Ammo is spent per cycle, not per bullet: 3 muzzles with 3 shots spend 1 and launch 9
            // bullets. Enemy and support launchers never spend ammo.
            GM.Bullet = GM.Bullet - 1;
        }

        //2. FireEffect의 활성화와 비활성화
        if (FireEffect_On == true)
        {//2-1. 총 자체에서 불빛이 나온다면?
            PS.Play();  //Particle System 활성화
            Invoke("FireEffectStop", FireEffect_Time); //FireEffect_Time 후 FireEffectStop 호출
        }

        //매개변수 X&&반환값 X
        //N초 뒤에 총이 생성됨
        for (int rapid = 0; rapid < Bullet_Rapid1to5; rapid++)
        {//rapid <= Bullet_Rapid //연발 반복: 0,1,2까지 3회(if문 쓸 필요 X)
            // Shot k leaves at interval × k, so 0.1 s with 3 shots gives 0, 0.1 and 0.2 s. Keep
            // the last delay under fireRepeatingTime so bursts don't overlap. A value of 0 or less
            // schedules no shots, yet ammo is still spent.
            float delayfire = Bullet_Rapid_IntervalTime * rapid;//delay : 얼마나 발사하는 간격을 둘 것인지 => equalfire : 같은 시간 간격으로 발사
            Invoke("Fire", delayfire);//Invoke (가운데 원하는 시간 쓰기)//Fire() 메소드 설정
        }
    }

    public void StopFire()  //StartInvoke()를 이용한 Fire()을 정지
    {
        CancelInvoke(); //Bullet1_Fire[발사 담당] 스크립트 작동 중지
        if (FireEffect_On == true)
        {//2-2. 총 발사해서 PlayerBullet이 떨어질 때 불빛을 없앤다.
            PS.Stop();
        }
    }

    void Update()    //총알 수에 따른 발사 여부
    {
        // Checked every frame. Only the cycle stops: the last cycle's burst shots, already paid
        // for, still leave.
        if (GM.Bullet <= 0) //2. soket에 총알 개수가 0이거나 그 이하일 때
        {//1. 적군과 부수 요소들의 발사가 아닐 경우
            if (Enemy_Fire == false && SupportUnit_Fire == false)
            {//1. InvokeRepeating 정지
                CancelInvoke("StartInvoke");

                //2. FireEffect = false
                if (FireEffect_On == true)
                {//2-2. 총 발사해서 PlayerBullet이 떨어질 때 불빛을 없앤다.
                    PS.Stop();
                }

                // Works as a latch, so the restart below runs once per refill instead of every
                // frame. Enemy and support launchers never stop, so they need no restart.
                Bullet_Ammo = false;    //총알이 없다고 판단
            }
        }

        //새로 교체됐을 시 총알 발사 가능
        if (Bullet_Ammo == false && GM.Bullet > 0) //1. bullet_ammo = false(총알 개수가 없을 때)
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

        //총알 각각에 FireEffect
        if (FireEffect_Single == true)
            FireEff_Single();

        // 효과음 재생
        if(FireSound != null)
            Sound_Manager.instance.Sound_Source.PlayOneShot(FireSound);

        // Muzzles are used in order: 3 uses positions 1–3, and anything above 5 acts as 5. A value
        // of 0 or less fires nothing, but sound and flash still play. Every muzzle up to the count
        // must be assigned.
        if (Bullet_Amount1to5 >= 1)
        {
            //bulletsoket 발사 가능
            GameObject bulletsoket = Bullet1_ObjectPool.current.GetpooledObject();
            // When the pool returns nothing, the shot ends here and the remaining muzzles are
            // skipped.
            if (bulletsoket == null)
                return;
            // Placed before SetActive, so the bullet activates at the muzzle and faces along the
            // forward axis that Bullet1 travels.
            bulletsoket.transform.position = Bullet_FirePosition1.transform.position;
            bulletsoket.transform.rotation = Bullet_FirePosition1.transform.rotation;
            bulletsoket.SetActive(true);
        }
        if (Bullet_Amount1to5 >= 2)
        {
            //bulletsoket 발사 가능
            GameObject bulletsoket = Bullet1_ObjectPool.current.GetpooledObject();
            if (bulletsoket == null)
                return;
            bulletsoket.transform.position = Bullet_FirePosition2.transform.position;
            bulletsoket.transform.rotation = Bullet_FirePosition2.transform.rotation;
            bulletsoket.SetActive(true);
        }
        if (Bullet_Amount1to5 >= 3)
        {
            //bulletsoket 발사 가능
            GameObject bulletsoket = Bullet1_ObjectPool.current.GetpooledObject();
            if (bulletsoket == null)
                return;
            bulletsoket.transform.position = Bullet_FirePosition3.transform.position;
            bulletsoket.transform.rotation = Bullet_FirePosition3.transform.rotation;
            bulletsoket.SetActive(true);
        }
        if (Bullet_Amount1to5 >= 4)
        {
            //bulletsoket 발사 가능
            GameObject bulletsoket = Bullet1_ObjectPool.current.GetpooledObject();
            if (bulletsoket == null)
                return;
            bulletsoket.transform.position = Bullet_FirePosition4.transform.position;
            bulletsoket.transform.rotation = Bullet_FirePosition4.transform.rotation;
            bulletsoket.SetActive(true);
        }
        if (Bullet_Amount1to5 >= 5)
        {
            //bulletsoket 발사 가능
            GameObject bulletsoket = Bullet1_ObjectPool.current.GetpooledObject();
            if (bulletsoket == null)
                return;
            bulletsoket.transform.position = Bullet_FirePosition5.transform.position;
            bulletsoket.transform.rotation = Bullet_FirePosition5.transform.rotation;
            bulletsoket.SetActive(true);
        }
    }
}
