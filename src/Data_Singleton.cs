using UnityEngine;

/// <summary>
/// The values that pass from scene to scene: one persistent instance, made in the Logo scene.
/// </summary>
public class Data_Singleton : MonoBehaviour
{
    public static Data_Singleton instance;

    public enum Challenge_Type
    {
        enemykill,
        survival,
        bigboss,
        rival,
        getcoin,
        useboom,
        usedash,
        StageClear,
        defence,
        protect,
        goal,
        cannon,
    }

    public string lang;
    public int GameMode;
    public bool didDayGift;
    public bool Loading_Mode;

    [Header("Challenge")]
    public int ChallengeStage_Clear;
    public int ChallengeStageNow;
    public GameObject ChallengeStage_Pref;
    public GameObject ChallengeDeadLine_Pref;
    public AudioClip ChallengeSound;
    public Challenge_Type CT;
    public float ChallengeClear_Score;
    public bool ChallengeClear_BonusTypeGold;
    public int ChallengeClear_BonusGold;
    public int ChallengeClear_BonusFatNum;

    [Header("Enemies")]
    public float EnemyLife;
    public float EnemyPower;
    public float Phase1_time;
    public float Phase2_time;
    public float Phase3_time;
    public float Phase4_time;
    public float Phase5_time;
    public float Phase1_life;
    public float Phase2_life;
    public float Phase3_life;
    public float Phase4_life;
    public float Phase5_life;

    [Header("Rival and big boss")]
    public GameObject[] Rival = new GameObject[10];
    public int RivalLenth;
    public float RivalLife;
    public float RivalDamage;
    public GameObject BigBoss;
    public float BigBossLife;
    public float BigBossDamage;

    [Header("Mission units")]
    public GameObject DefenseUnit;
    public float DefenseUnitLife;
    public GameObject protectUnit;
    public float protectUnitLife;
    public float protectSecond;
    public GameObject cannonUnit;
    public float cannonUnitLife;
    public float cannonProtectTime;

    void Awake()
    {
        instance = this;
        lang = Application.systemLanguage.ToString();
    }
}
