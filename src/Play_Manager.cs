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
        ChallengeWin();
    }

    public void ProtectFail()
    {
        GameOver();
    }

    public void DefenceClear()
    {
        ChallengeWin();
    }

    public void DefenseFail()
    {
        GameOver();
    }

    /// <summary>A challenge's mission done while the round is on: the stage's gold gift is added and the round ends.</summary>
    void ChallengeWin()
    {
        if (GamePlay)
        {
            if (Data_Singleton.instance.ChallengeClear_BonusTypeGold)
            {
                Gold = Gold + Data_Singleton.instance.ChallengeClear_BonusGold;
            }
            GameOver();
        }
    }

    /// <summary>A defence, protect or cannon challenge's unit comes out; protect and cannon are won when it is held for the stage's time.</summary>
    void Mission_Make()
    {
        Data_Singleton data = Data_Singleton.instance;
        if (GameMode != 3)
        {
            return;
        }
        if (data.CT == Data_Singleton.Challenge_Type.defence)
        {
            Instantiate(data.DefenseUnit);
        }
        else if (data.CT == Data_Singleton.Challenge_Type.protect)
        {
            Instantiate(data.protectUnit);
            Invoke("protectClear", data.protectSecond);
        }
        else if (data.CT == Data_Singleton.Challenge_Type.cannon)
        {
            Instantiate(data.cannonUnit);
            Invoke("protectClear", data.cannonProtectTime);
        }
    }

    public void RemoveADS()
    {
    }
}
