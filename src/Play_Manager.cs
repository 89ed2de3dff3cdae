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
    public float SurviveTime;

    public int BossGaugeCount;
    public float BossGaugeNow;
    public bool BossOn;
    public BossDirection BossDirection;
    public int RivalNum;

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

    public void KillBonusUp()
    {
    }

    public void BigBossClear()
    {
        ChallengeClear();
    }

    public void BigBossModeNext()
    {
        FindObjectOfType<GameMode_Manager>().Make_BigBossMode();
    }

    public void RivalNext()
    {
        RivalNum = RivalNum + 1;
        if (RivalNum > Data_Singleton.instance.RivalLenth)
        {
            ChallengeClear();
        }
        else
        {
            Instantiate(Data_Singleton.instance.Rival[RivalNum], new Vector3(0, 3.77f, 20), Quaternion.Euler(0, -180, 0));
        }
    }

    public void RivalModeNext()
    {
        FindObjectOfType<GameMode_Manager>().Make_RivalMode();
    }

    /// <summary>The challenge round is won: the gold reward is kept, the next stage opens and is saved, and the round ends.</summary>
    public void ChallengeClear()
    {
        if (Data_Singleton.instance.ChallengeClear_BonusTypeGold)
        {
            Gold = Gold + Data_Singleton.instance.ChallengeClear_BonusGold;
        }
        Data_Singleton.instance.ChallengeStage_Clear = Data_Singleton.instance.ChallengeStageNow + 1;
        ObscuredPrefs.SetInt("ChallengeStage_Clear", Data_Singleton.instance.ChallengeStage_Clear);
        GameOver();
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
