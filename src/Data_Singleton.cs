using CodeStage.AntiCheat.ObscuredTypes;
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
    /// <summary>The lobby's chosen unit (Game_Manager.Selected_GachaNum).</summary>
    public int Selected_GachaNum;
    public bool didDayGift;
    public bool Loading_Mode;
    public bool Shop_Purchaser_Restore;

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
    // Enemy_AI_Circle: an enemy that comes back from its pool after PhaseN_time seconds of play
    // gets PhaseN_life more life.
    public float Phase1_time = 30f;
    public float Phase2_time = 60f;
    public float Phase3_time = 90f;
    public float Phase4_time = 120f;
    public float Phase5_time = 180f;
    public float Phase1_life = 1f;
    public float Phase2_life = 2f;
    public float Phase3_life = 3f;
    public float Phase4_life = 4f;
    public float Phase5_life = 5f;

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
        ChallengeStage_Clear = ObscuredPrefs.GetInt("ChallengeStage_Clear", 1);
    }

    /// <summary>A won challenge round: the next stage becomes the current one (103 = all done), saved.</summary>
    public void ChallengeStage_Win()
    {
        ChallengeStage_Clear++;
        ObscuredPrefs.SetInt("ChallengeStage_Clear", ChallengeStage_Clear);
    }
}
