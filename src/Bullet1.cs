using UnityEngine;

/// <summary>
/// Moves forward every frame and loses one durability per hit on the opposing side. At zero or
/// below it restores durability and deactivates, which returns it to the pool.
/// </summary>
public class Bullet1 : MonoBehaviour
{
    //Public
    public bool Player_Fire;    //플레이어 총알 여부
    public bool Enemy_Fire; //적군 총알 여부
    public float Bullet_Speed;   //총알 이동 속도
    public int Bullet_Life; //총알 내구도

    // Private
    // 1. 무적판정(적군,아군)
    private int Collider_Check;
    /// <summary>
    /// Captured in Start, which runs only on first activation, so the inspector value is kept
    /// across every reuse.
    /// </summary>
    private int bullet_LifeMax;

    public float BulletBounce_Force = 150f;
    void Start()    //초기화
    {
        //1. Collider_Check = 1 (활성화(판정 가능))
        Collider_Check = 1;
        //2. Bullet_Life => bullet_LifeMax초기화
        bullet_LifeMax = Bullet_Life;
    }

    //총알과의 충돌
    void OnTriggerEnter(Collider other) //활성 콜라이더와 다른 비활성 콜라이더가 들어올 때 1회 호출(충돌체크를 위함) //Other : 충돌체
    {
        //1-2. 적군(적군 플레이어의 총알)이 나(적군)와 충돌체크를 하지 않는 상태 + 2. 플레이어(나의 플레이어)의 총을 받았을 때,
        if (other.gameObject.tag == "Enemy" && Player_Fire == true && Collider_Check == 1)
        {//1. Collider_Check = 2;  2. Bullet_Life -1;
            Bullet_Life = Bullet_Life - 1; //내구도 감소
            // A value of 2 blocks further hits until OnTriggerExit (or the removal below) sets it
            // back to 1.
            Collider_Check = 2; //Collider_Check 를 2로 활성화
        }

        //2-2. 아군(현재 플레이어)이 나(아군 플레이어)와 충돌체크를 하지 않는 상태 + 2. 적군(다른 적군)의 총을 받았을 때
        if (other.gameObject.tag == "Now_Player" && Enemy_Fire == true && Collider_Check == 1)
        {//1. Collider_Check = 2;  2. Bullet_Life -1;
            Bullet_Life = Bullet_Life - 1;
            Collider_Check = 2;

            //넉백
            PC_Ctrl.PC_RB.AddForce(transform.forward * BulletBounce_Force);
        }

        //3-2. 적군(적군 플레이어의 총알)이 1. 플레이어(나의 플레이어), 바닥, 자신(적군 플레이어의 총알)과 충돌하였고 + 2. Bullet_Life <= 0일 때
        if (other.gameObject.tag == "Enemy" && Player_Fire == true && Bullet_Life <= 0)
        {//1. Bullet_Life = bullet_LifeMax; 2. gameObject SetActive false(총알 이부 풀드)
            // This runs after the decrement in the same call, so the hit that takes durability
            // from 1 to 0 also removes the bullet. A bullet with Bullet_Life 3 vanishes on its
            // third hit. No exit comes once it is gone, so the hit guard is opened here.
            Bullet_Life = bullet_LifeMax;
            Collider_Check = 1;
            gameObject.SetActive(false);
        }
        //4-2. 아군(현재 플레이어)이 1. 적군A(적군 플레이어), 적군B(적군 클론), 적군미사일(Boss 1,2), PC_And_Bullet(Boss3) 또는 바닥과 충돌했을 때
        if (other.gameObject.tag == "Now_Player" && Enemy_Fire == true && Bullet_Life <= 0)
        {//1. Bullet_Life = bullet_LifeMax; //2. gameObject SetActive false(총알 이부 풀드)
            // On the last hit the player is pushed twice with BulletBounce_Force: once above and
            // once below.
            Bullet_Life = bullet_LifeMax;
            Collider_Check = 1;
            gameObject.SetActive(false);

            //넉백
            PC_Ctrl.PC_RB.AddForce(transform.forward * BulletBounce_Force);
        }
    }

    //2. OnTripperExit(활성 Collider가 비활성 Collider를 벗어났을 때 1회 호출)
    void OnTriggerExit(Collider other)
    {//2-1. Collider_Check = 1;
        Collider_Check = 1;
    }

    /// <summary>
    /// Translate uses the bullet's own forward axis, scaled by frame time. At speed 10 and 0.02 s
    /// per frame, the bullet moves 0.2 units.
    /// </summary>
    void Update()
    {
        //총알 이동=
        transform.Translate(Vector3.forward * Bullet_Speed * Time.deltaTime);   //나이갈 방향 * 총알 이동 속도 * 프레임 속도     
    }
}
