using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

/// <summary>
/// The play scene's manager, on the object named "GameManager" and tagged "Play_Manager": the
/// round's mode, state, gold, bullets, score and results, and the mode and mission outcomes.
/// </summary>
public class Play_Manager : MonoBehaviour
{
    public ObscuredInt GameMode;
    public bool GamePlay;

    public GameObject Life1;
    public GameObject Life2;
    public GameObject Life3;
    public GameObject Life4;
    public GameObject Life5;

    public long Gold;
    public UILabel GoldT;
    public int CoinExp;
    public float EnemyDamage;
    public Transform Survival_LastPos;

    public int Bullet;
    public int bulletmax;
    public int Item_Bullet;
    public UILabel BulletLabel;

    public System.SecureInt64 Score;
    public int EnemyKillExp;
    public int KillBonus;
    public float SurviveTime;

    public int BossGaugeCount;
    public float BossGaugeNow;
    public bool BossOn;
    public BossDirection BossDirection;

    public UISprite MissionTarget_LifeUI;
    public GameObject MissionTarget_OBJ;

    public void Play()
    {
    }

    public void GameOver()
    {
    }

    public void TimeBonusStart()
    {
    }

    public void Hit_TextAni()
    {
    }

    public void EnemyDamagePhase()
    {
    }

    public void ReLoad_Ani()
    {
    }

    public void BonusStageMode()
    {
    }

    public void BonusStage_Tag_Timeover()
    {
    }

    /// <summary>Each kill that calls it (Enemy0_AI, the bosses) raises the round's kill bonus.</summary>
    public void KillBonusUp()
    {
        KillBonus = KillBonus + 1;
    }

    public void BigBossClear()
    {
    }

    public void BigBossModeNext()
    {
    }

    public void RivalNext()
    {
    }

    public void RivalModeNext()
    {
    }

    public void protectClear()
    {
    }

    public void ProtectFail()
    {
    }

    public void DefenceClear()
    {
    }

    public void DefenseFail()
    {
    }

    public void RemoveADS()
    {
    }
}
