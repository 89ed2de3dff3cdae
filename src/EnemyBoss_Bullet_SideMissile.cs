/*
 * Drives one side missile that follows a boss. A detached root copies the boss's pose each late
 * frame. The missile first eases toward Phase2Pos, and after Phase1EndTime it flies straight ahead
 * at MssileSpeed on its own. Every MissleReFireTime seconds it is reparented, reactivated and put
 * back at Phase1Pos, with an optional fire sound. While the boss is inactive the missile is
 * hidden.
 */
using UnityEngine;

public class EnemyBoss_Bullet_SideMissile : MonoBehaviour
{
    public bool FireSoundOn;

    public GameObject Root;
    public GameObject Missile;


    //2페이즈 위치
    public GameObject Phase2Pos;
    //1페이즈 위치
    public GameObject Phase1Pos;

    //1페이즈 움직이는 속도
    public float Phase1Speed;
    //2페이즈 적용 체크
    public bool PhaseChange;


    public GameObject Boss;
    public GameObject PC;

    //미사일 이동 속도
    public float MssileSpeed;
    public float Phase1EndTime;
    private float Phase1Time;


    /// <summary>
    /// 1페이즈-> 2페이즈 에서 다시 총알 생성하는 타이머
    /// </summary>
    public float MissleReFireTime;
    private float MissleDestroyTime;

    private void OnEnable()
    {
        Missile.transform.position = Phase1Pos.transform.position;
        Missile.transform.rotation = Phase1Pos.transform.rotation;

    }
    private void Start()
    {
        // With the root unparented, it follows the boss only through the explicit pose copy in
        // LateUpdate.
        Root.transform.parent = null;

    }
    private void LateUpdate()
    {
        if (Boss.activeSelf)
        {
            MissleDestroyTime += Time.deltaTime;
            Root.transform.position = Boss.transform.position;
            Root.transform.rotation = Boss.transform.rotation;

            if (Phase1Time > Phase1EndTime)
            {
                PhaseChange = true;
                Phase1Time = 0;
            }
            if (!PhaseChange)
            {
                // Lerp with a per-frame fraction covers a share of the remaining gap, so the
                // missile slows as it nears Phase2Pos; for example, Phase1Speed 5 at 0.02 s per
                // frame moves it 10% of the gap.
                Missile.transform.position = Vector3.Lerp(Missile.transform.position, Phase2Pos.transform.position, Time.deltaTime * Phase1Speed);

                Phase1Time += Time.deltaTime;
            }
            else
            {
                // Once detached, the missile's straight flight no longer follows further root
                // movement.
                if (Missile.transform.parent != null)
                    Missile.transform.parent = null;
                Missile.transform.Translate(Vector3.forward * MssileSpeed * Time.deltaTime);

            }
            if (MissleDestroyTime > MissleReFireTime)
            {
                MissleDestroyTime = 0;

                if (MissleDestroyTime == 0 && FireSoundOn)
                {
                    Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.SideMissileFireSound);
                }

                if (!Missile.gameObject.activeSelf)
                {
                    Missile.gameObject.SetActive(true);
                }
                Missile.transform.parent = Root.transform;
                PhaseChange = false;

                Missile.transform.position = Phase1Pos.transform.position;
                Missile.transform.rotation = Phase1Pos.transform.rotation;
            }
        }
        else
        {
            Missile.SetActive(false);
        }
        
        
    }


}
