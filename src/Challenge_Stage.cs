/*
 * Sets up one stage card of the challenge list and, for the stage the player has reached, hands
 * its settings to the game. Start compares the stored progress, ChallengeStage_Clear, with
 * StageNow. Passed stages show GiftIcon and the others reveal their reward. Only the card whose
 * number equals the progress copies its enemy, boss, rival, unit and bonus values, plus a mapped
 * challenge type, into Data_Singleton, and then labels the goal through LocalKey. One card shows
 * an end-of-content message instead.
 */
using UnityEngine;

public class Challenge_Stage : MonoBehaviour {

    public Transform Root;
    public int StageNow;
    public int Recommanded_Lv;
    public UILabel RecommandedLv;
    public Challenge_Type CT;
    /// <summary>
    /// Start maps each kind to the same-named Data_Singleton.Challenge_Type, except defense, which
    /// maps to defence.
    /// </summary>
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
        defense,
        protect,
        goal,
        cannon,
    }

    /// <summary>
    /// Target count copied for enemykill, survival, getcoin, useboom, usedash and StageClear. Other
    /// kinds leave the singleton's score as it was.
    /// </summary>
    [Header("enemykill/getcoin/useboom/usedash/surviaval Clear count")]
    public float ChallengeClear_Score;

    [Header("--------------------------------------------------------")]

    public GameObject Stage;
    public GameObject Stage_Goal;
    public UILabel StageCount;
    public UILabel Stage_GoalUI;
    public GameObject StageClear_Check;
    /// <summary>
    /// Picks the reward openGift shows and the value written to ChallengeClear_BonusTypeGold: gold
    /// (BonusGold) when set, otherwise the sub weapon (SubWeaponNum).
    /// </summary>
    public bool GoldGift;
    public GameObject GiftIcon;
    public GameObject Gold;
    public int BonusGold;
    public GameObject SubWeapon;
    public int SubWeaponNum;
    public UILabel CoinBonusText;
    public GameObject ChallengeStage_Pref;
    public GameObject ChallengeDeadLine_Pref;

    [Header("NormalEnemy")]
    public float EnemyLife;
    public float EnemyPower;

    [Header("BigBoss")]
    public GameObject BigBoss;
    public float BigBossLife;
    public float BigBossDamage;

    [Header("Rival")]
    public GameObject[] Rival;
    public float RivalLife;
    public float RivalDamage;

    [Header("Defense")]
    public GameObject DefenseUnit;
    public float DefenseUnitLife;
    [Header("Protect")]
    public GameObject protectUnit;
    public float protectUnitLife;
    public float protectSecond;

    [Header("cannon")]
    public float cannonUnitLife;
    public float cannonProtectTime;
    public GameObject cannonUnit;

    public AudioClip ChallengeSound;

    [Header("StageEndMessage")]
    public GameObject RecommandText;

    void Start () {
        // A boss card gets this text in every card state, not only on the current stage.
        if(CT == Challenge_Type.bigboss)
        {
            Stage_GoalUI.text = "boss";
        }

       int StageClear= Data_Singleton.instance.ChallengeStage_Clear;

        // Progress above this stage means it is passed, so only GiftIcon shows; progress at or
        // below it reveals the reward. With progress 10, stage 9 shows GiftIcon and stages 10 and
        // 11 show the reward.
        if (StageClear > StageNow)
        {
            GiftIcon.SetActive(true);

        }
        else
        {
            openGift();
        }





        // Stage 102 with progress 103 is the end of the list. It shows the goal label and switches
        // the recommended-level label to a localized end message; GiftIcon was already shown
        // above, since 103 > 102.
        if (StageClear == 103 &&StageNow == 102)
        {
            Stage_GoalUI.gameObject.SetActive(true);
            RecommandedLv.transform.position = new Vector3(transform.position.x, RecommandedLv.transform.position.y, RecommandedLv.transform.position.z);
            // Attaches NGUI's UILocalize, which sets the label's text from the key assigned two
            // lines below.
            RecommandedLv.gameObject.AddComponent<UILocalize>();
            uilocalKey.key = "updatecomingsoon";
            RecommandedLv.GetComponent<UILocalize>().key = "StageEnd";
            RecommandText.gameObject.SetActive(false);
        }
        else if(StageClear == StageNow)
        {
            openGift();
            RecommandedLv.transform.position = new Vector3(transform.position.x, RecommandedLv.transform.position.y, RecommandedLv.transform.position.z);
            // The label is first lined up on this card's world x, then moved 20 local units right.
            RecommandedLv.transform.localPosition = new Vector3(RecommandedLv.transform.localPosition.x+ 20, RecommandedLv.transform.localPosition.y, RecommandedLv.transform.localPosition.z);

            // The newline and spaces put the level number on a second, indented line.
            RecommandedLv.text= "\n                          "+Recommanded_Lv.ToString();
            Stage_GoalUI.gameObject.SetActive(true);

            // From here the card's prefabs, sound, enemy values, rival and boss values and bonuses
            // go into Data_Singleton.instance, whatever the challenge type.
            Data_Singleton.instance.ChallengeStage_Pref = ChallengeStage_Pref;
            Data_Singleton.instance.ChallengeDeadLine_Pref = ChallengeDeadLine_Pref;
            Data_Singleton.instance.ChallengeSound = ChallengeSound;

            Data_Singleton.instance.EnemyLife = EnemyLife;
            Data_Singleton.instance.EnemyPower = EnemyPower;
            Data_Singleton.instance.RivalDamage = RivalDamage;
            Data_Singleton.instance.RivalLife = RivalLife;
            Data_Singleton.instance.BigBossDamage = BigBossDamage;
            Data_Singleton.instance.BigBossLife = BigBossLife;
            Data_Singleton.instance.ChallengeStageNow = StageNow;
            if (GoldGift)
            {
                Data_Singleton.instance.ChallengeClear_BonusTypeGold = true;

            }
            else
            {
                Data_Singleton.instance.ChallengeClear_BonusTypeGold = false;
            }
            Data_Singleton.instance.ChallengeClear_BonusGold = BonusGold;
            Data_Singleton.instance.ChallengeClear_BonusFatNum = SubWeaponNum;
        
                // Only enemykill also turns on Stage_Goal. Each branch writes just the fields its
                // kind uses, so other singleton fields keep their earlier values.
                if (CT == Challenge_Type.enemykill)
                {
                Stage_Goal.SetActive(true);
                Data_Singleton.instance.CT = Data_Singleton.Challenge_Type.enemykill;
                Data_Singleton.instance.ChallengeClear_Score = ChallengeClear_Score;
                }
                else if (CT == Challenge_Type.survival)
                {
                    Data_Singleton.instance.CT = Data_Singleton.Challenge_Type.survival;

                Data_Singleton.instance.ChallengeClear_Score = ChallengeClear_Score;
            }

                else if (CT == Challenge_Type.bigboss)
                {
                Data_Singleton.instance.CT = Data_Singleton.Challenge_Type.bigboss;
                Data_Singleton.instance.BigBoss = BigBoss;
            }
                else if(CT == Challenge_Type.rival)
                {
                    Data_Singleton.instance.CT = Data_Singleton.Challenge_Type.rival;
                    // RivalLenth holds the last index, e.g. 2 for three rivals. Entries are
                    // written into the singleton's Rival array one by one, so it must already have
                    // at least Rival.Length slots.
                    if (Rival != null)
                    {
                        Data_Singleton.instance.RivalLenth = Rival.Length-1;
                        for (int i = 0; i < Rival.Length; i++)
                        {
                          Data_Singleton.instance.Rival[i] = Rival[i];
                        }

                    }
                }
                else if (CT == Challenge_Type.getcoin)
                {
                    Data_Singleton.instance.CT = Data_Singleton.Challenge_Type.getcoin;
                    Data_Singleton.instance.ChallengeClear_Score = ChallengeClear_Score;

                }
                else if (CT == Challenge_Type.useboom)
                {
                    Data_Singleton.instance.CT = Data_Singleton.Challenge_Type.useboom;
                    Data_Singleton.instance.ChallengeClear_Score = ChallengeClear_Score;
                }
                else if (CT == Challenge_Type.usedash)
                {
                     Data_Singleton.instance.CT = Data_Singleton.Challenge_Type.usedash;
                    Data_Singleton.instance.ChallengeClear_Score = ChallengeClear_Score;
               }
            else if (CT == Challenge_Type.StageClear)
            {
                Data_Singleton.instance.CT = Data_Singleton.Challenge_Type.StageClear;
                Data_Singleton.instance.ChallengeClear_Score = ChallengeClear_Score;
            }
            else if (CT == Challenge_Type.defense)
            {
                Data_Singleton.instance.CT = Data_Singleton.Challenge_Type.defence;
                Data_Singleton.instance.DefenseUnit = DefenseUnit;
                Data_Singleton.instance.DefenseUnitLife = DefenseUnitLife;
            }else if (CT == Challenge_Type.protect)
            {
                Data_Singleton.instance.CT = Data_Singleton.Challenge_Type.protect;
                Data_Singleton.instance.protectUnit = protectUnit;
                Data_Singleton.instance.protectUnitLife = protectUnitLife;
                Data_Singleton.instance.protectSecond = protectSecond;
            }
            else if (CT == Challenge_Type.goal)
            {
                // goal copies nothing beyond the type.
                Data_Singleton.instance.CT = Data_Singleton.Challenge_Type.goal;
            }
            else if (CT == Challenge_Type.cannon)
            {
                Data_Singleton.instance.CT = Data_Singleton.Challenge_Type.cannon;
                Data_Singleton.instance.cannonUnit = cannonUnit;
                Data_Singleton.instance.cannonUnitLife = cannonUnitLife;
                Data_Singleton.instance.cannonProtectTime = cannonProtectTime;
            }
            // Only the current stage sets the goal key; other cards keep whatever key uilocalKey
            // already has.
            LocalKey();

        }


        }
    /// <summary>
    /// Reveals one reward object, gold when GoldGift is set and the sub weapon otherwise; it never
    /// hides the other.
    /// </summary>
    void openGift()
    {
        if (GoldGift)
        {
            Gold.gameObject.SetActive(true);
        }
        else
        {
            SubWeapon.gameObject.SetActive(true);
        }
    }
    public UILocalize uilocalKey;
    public string lang;
    /// <summary>
    /// Maps each of the twelve challenge kinds to a localization key on uilocalKey. Every enum
    /// member has a branch, so the key is always replaced.
    /// </summary>
    public void LocalKey()
    {
       
            if (CT == Challenge_Type.enemykill)
            {
                uilocalKey.key = "enemyhunt";
            }
            else if (CT == Challenge_Type.survival)
            {
                uilocalKey.key = "survival";

            }

            else if (CT == Challenge_Type.bigboss)
            {
                uilocalKey.key = "boss";
            }
            else if (CT == Challenge_Type.rival)
            {
                uilocalKey.key = "dogfight";
            }
            else if (CT == Challenge_Type.getcoin)
            {
                uilocalKey.key = "coincollect";
            }
            else if (CT == Challenge_Type.useboom)
            {
                uilocalKey.key = "reinforcementcall";
            }
            else if (CT == Challenge_Type.usedash)
            {
            uilocalKey.key = "smash";
        }
            else if (CT == Challenge_Type.StageClear)
            {
            uilocalKey.key = "stageclear";
        }
            else if (CT == Challenge_Type.defense)
            {
            uilocalKey.key = "defense";
        }
        else if (CT == Challenge_Type.cannon)
        {
            uilocalKey.key = "cannon";
        }
        else if (CT == Challenge_Type.goal)
        {
            uilocalKey.key = "goal";
        }
        else if (CT == Challenge_Type.protect)
        {
            uilocalKey.key = "protect";
        }



    }


	
	// Update is called once per frame
	void Update () {
	
	}
}
