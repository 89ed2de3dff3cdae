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
    public int RivalNum;

    public UISprite MissionTarget_LifeUI;
    public GameObject MissionTarget_OBJ;

    /// <summary>The round's counts that go to the lobby's daily quests at game over.</summary>
    public int ItemExp;
    public int BossKillExp;
    public int BulletExp;
    /// <summary>Support units called and boosters used, for the useboom and usedash challenges.</summary>
    public int UseBoomExp;
    public int UseDashExp;
    public bool TimeBonus;
    public bool BonusStage;
    public GameObject Hit_Text;
    public GameObject ReLoad_Text;

    /// <summary>The weapon set of each unit by its number (Game_Manager.Selected_GachaNum); entry 0 is
    /// the default set, which flies when the chosen unit is not owned.</summary>
    public GameObject[] Gacha_Weapon;

    int bulletSeen;
    bool resultSaved;

    void Awake()
    {
        GameMode = Data_Singleton.instance.GameMode;
        Gold = ObscuredPrefs.GetInt("Gold");
        GoldT.text = Gold.ToString();
        BulletLabel.text = Bullet.ToString("N0") + "/" + bulletmax.ToString("N0");
        bulletSeen = Bullet;
    }

    /// <summary>The lobby's chosen unit, if the player owns it ("Chr_n" = 1), flies with its own weapon set.</summary>
    void Start()
    {
        int unit = Data_Singleton.instance.Selected_GachaNum;
        if (PlayerPrefs.GetInt("Chr_" + unit) == 1)
        {
            Gacha_Weapon[0].SetActive(false);
            Gacha_Weapon[unit].SetActive(true);
            PC_Ctrl.pc_ctrl.Gacha_Number = unit;
        }
    }

    void Update()
    {
        if (GamePlay && TimeBonus)
        {
            SurviveTime = SurviveTime + Time.deltaTime;
        }
        if (GamePlay && GameMode == 3 && ChallengeCount() >= Data_Singleton.instance.ChallengeClear_Score)
        {
            ChallengeClear();
        }
    }

    /// <summary>The guns lower Bullet: what they spent goes to the bullet quest, and the label follows.</summary>
    void LateUpdate()
    {
        if (Bullet == bulletSeen)
        {
            return;
        }
        if (Bullet < bulletSeen)
        {
            BulletExp = BulletExp + bulletSeen - Bullet;
        }
        bulletSeen = Bullet;
        BulletLabel.text = Bullet.ToString("N0") + "/" + bulletmax.ToString("N0");
    }

    /// <summary>The count a challenge of a count type is won at (Data_Singleton.ChallengeClear_Score); other types never reach it.</summary>
    float ChallengeCount()
    {
        switch (Data_Singleton.instance.CT)
        {
            case Data_Singleton.Challenge_Type.enemykill: return EnemyKillExp;
            case Data_Singleton.Challenge_Type.getcoin: return CoinExp;
            case Data_Singleton.Challenge_Type.survival: return SurviveTime;
            case Data_Singleton.Challenge_Type.useboom: return UseBoomExp;
            case Data_Singleton.Challenge_Type.usedash: return UseDashExp;
            case Data_Singleton.Challenge_Type.StageClear: return Score;
            default: return float.MinValue;
        }
    }

    /// <summary>Starts the round: play is on and the stage is built.</summary>
    public void Play()
    {
        GamePlay = true;
        StageDeadLine_Manager stage = FindObjectOfType<StageDeadLine_Manager>();
        if (stage != null)
        {
            stage.Make_Stage_Setting();
        }
        Mission_Make();
    }

    /// <summary>Saves the round's gold and adds its counts to the lobby's quest progress, once a round
    /// (a won challenge's later death saves nothing more).</summary>
    public void GameOver()
    {
        GamePlay = false;
        if (resultSaved)
        {
            return;
        }
        resultSaved = true;
        ObscuredPrefs.SetInt("Gold", (int)Gold);
        AddProgress("QuestTimeProgress", (int)SurviveTime);
        AddProgress("QuestCoinProgress", CoinExp);
        AddProgress("QuestEnemyProgress", EnemyKillExp);
        AddProgress("QuestItemProgress", ItemExp);
        AddProgress("QuestBossProgress", BossKillExp);
        AddProgress("QuestBulletProgress", BulletExp);
        // One more round towards the bonus stage, which comes once "BonusStage" reaches "BonusStageCount".
        ObscuredPrefs.SetInt("BonusStage", ObscuredPrefs.GetInt("BonusStage") + 1);
    }

    void AddProgress(string key, int count)
    {
        PlayerPrefs.SetInt(key, PlayerPrefs.GetInt(key) + count);
    }

    /// <summary>The survival clock runs while the craft is out: on when it is enabled, off when it goes.</summary>
    public void TimeBonusStart()
    {
        TimeBonus = !TimeBonus;
    }

    public void Hit_TextAni()
    {
        Replay(Hit_Text);
    }

    /// <summary>In a challenge the enemies hit as hard as the stage says; otherwise EnemyDamage stays as set.</summary>
    public void EnemyDamagePhase()
    {
        if (GameMode == 3)
        {
            EnemyDamage = Data_Singleton.instance.EnemyPower;
        }
    }

    /// <summary>Called for each bullet item picked up.</summary>
    public void ReLoad_Ani()
    {
        ItemExp = ItemExp + 1;
        Replay(ReLoad_Text);
    }

    // The text's animation plays each time it is enabled.
    void Replay(GameObject text)
    {
        text.SetActive(false);
        text.SetActive(true);
    }

    public void BonusStageMode()
    {
        BonusStage = true;
    }

    /// <summary>Outside mode 0 the bonus stage's end keeps the round going on a new stage.</summary>
    public void BonusStage_Tag_Timeover()
    {
        GameOver();
        UnityEngine.SceneManagement.SceneManager.LoadScene("0_Scene/2_Play");
    }

    /// <summary>Each kill that calls it (Enemy0_AI, the bosses) raises the round's kill bonus.</summary>
    public void KillBonusUp()
    {
        KillBonus = KillBonus + 1;
    }

    public void BigBossClear()
    {
        BossKillExp = BossKillExp + 1;
        ChallengeClear();
    }

    public void BigBossModeNext()
    {
        BossKillExp = BossKillExp + 1;
        FindObjectOfType<GameMode_Manager>().Make_BigBossMode();
    }

    /// <summary>A challenge rival is beaten: the stage's next rival comes, or after the last the round is won.</summary>
    public void RivalNext()
    {
        BossKillExp = BossKillExp + 1;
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
        BossKillExp = BossKillExp + 1;
        FindObjectOfType<GameMode_Manager>().Make_RivalMode();
    }

    /// <summary>The challenge round is won: the gold reward is added, the next stage opens (saved), and the round ends with its results saved.</summary>
    public void ChallengeClear()
    {
        if (Data_Singleton.instance.ChallengeClear_BonusTypeGold)
        {
            Gold = Gold + Data_Singleton.instance.ChallengeClear_BonusGold;
        }
        Data_Singleton.instance.ChallengeStage_Win();
        GameOver();
    }

    /// <summary>The protect or cannon time held, or the goal reached, while the round is on: the round is won.</summary>
    public void protectClear()
    {
        if (GamePlay)
        {
            ChallengeClear();
        }
    }

    public void ProtectFail()
    {
        GameOver();
    }

    public void DefenceClear()
    {
        ChallengeClear();
    }

    public void DefenseFail()
    {
        GameOver();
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

    /// <summary>The shop's no-ads purchase in the play scene: the caller has saved "noads"; the play
    /// scene shows no ad offer to hide.</summary>
    public void RemoveADS()
    {
    }
}
