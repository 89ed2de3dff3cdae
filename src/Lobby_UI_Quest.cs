/*
 * Runs the lobby quest board and keeps its round state in PlayerPrefs. A round has three different
 * quest kinds out of six. Each kind has a target of 1 to 9, a progress count and a completion
 * flag, and the round keeps a count of completed quests. QuestBoard loads this state and rolls a
 * new round when QuestOn is 0. QuestCheck then shows progress while QuestOn is 2, or the countdown
 * held by the TimeChecker object's Lobby_TimeCheck while it is 1. Completions light stars one per
 * second by Invoke, and at three completions QuestComplete pays gold, sets QuestOn to 1 and
 * restarts the countdown.
 */
using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Random = UnityEngine.Random;

public class Lobby_UI_Quest : MonoBehaviour
{
    public GameObject QuestWindow;
    /// <summary>
    /// Shows the wait for new quests as hh:mm:ss from TimeString, and is set only while QuestOn is
    /// 1.
    /// </summary>
    public UILabel QuestNextTime;
    /// <summary>
    /// One label per kind, which QuestCheck writes as progress/target; a kind not picked this round
    /// reads 0/0.
    /// </summary>
    public UILabel QuestTimePrgUI;
    public UILabel QuestCoinPrgUI;
    public UILabel QuestEnemyPrgUI;
    public UILabel QuestItemPrgUI;
    public UILabel QuestBossPrgUI;
    public UILabel QuestBulletPrgUI;
    /// <summary>
    /// Per-kind markers that QuestCheck switches on when that kind's progress reaches its target.
    /// </summary>
    public GameObject QuestTimeBoardOn;
    public GameObject QuestCoinBoardOn;
    public GameObject QuestEnemyBoardOn;
    public GameObject QuestItemBoardOn;
    public GameObject QuestBossBoardOn;
    public GameObject QuestBulletBoardOn;
    public GameObject QuestB1; //코인
    public GameObject QuestB2; //시간
    public GameObject QuestB3; //에너미
    public GameObject QuestB4; //아이템
    public GameObject QuestB5; //총알
    public GameObject QuestB6; //보스

    /// <summary>
    /// Targets are loaded from the bare kind keys. QuestDice writes 1 to 9 for the three picked
    /// kinds and leaves the other keys deleted, so those load as 0 and QuestCheck skips them.
    /// </summary>
    public int QuestTime;
    public int QuestCoin;
    public int QuestEnemy;
    public int QuestItem;
    public int QuestBoss;
    public int QuestBullet;
    //퀘스트 진행도
    public int QuestTimePrg;
    /// <summary>
    /// Progress per kind, read from the &lt;kind&gt;Progress keys; QuestCheck caps a reached value
    /// at its target and saves it back.
    /// </summary>
    public int QuestCoinPrg;
    public int QuestEnemyPrg;
    public int QuestItemPrg;
    public int QuestBossPrg;
    public int QuestBulletPrg;
    //퀘스트 포지션 상자
    public GameObject Quest1_Position;
    /// <summary>
    /// QuestPosition copies the world positions of these slot anchors onto the boards of the picked
    /// kinds.
    /// </summary>
    public GameObject Quest2_Position;
    public GameObject Quest3_Position;
    /// <summary>
    /// Kind indices that QuestDice draws for slots 1 to 3, mapped as 0 time, 1 coin, 2 enemy, 3
    /// item, 4 boss, 5 bullet. After the draw, the slots are tracked by the QuestNType name strings
    /// instead.
    /// </summary>
    public int Quest1;
    public int Quest2;
    public int Quest3;
    //퀘스트 별
    public GameObject QuestStar1;
    public GameObject QuestStar2;
    public GameObject QuestStar3;
    private int QstarCheck;
    //새로운 퀘스트 갱신
    public GameObject NewQuest;
    /// <summary>
    /// 2 (quests active, show progress) and 1 (waiting for new quests, show countdown) are shown;
    /// 0 (no quests) makes QuestBoard roll a new round first.
    /// </summary>
    public int QuestOn; //퀘스트 갱신 완료 유무

    /// <summary>
    /// Found by name on every QuestLoad; its Lobby_TimeCheck component supplies the countdown read
    /// in QuestCheck and is reset by QuestComplete.
    /// </summary>
    public GameObject TimeScript;
    /// <summary>
    /// Completed-quest count for the round, mirrored from the QuestComplete key. Only picked kinds
    /// can raise it, each one once, so this class's increments take it to 3 at most.
    /// </summary>
    public int QuestQC;
    /// <summary>The gold that three completed quests pay (QuestComplete).</summary>
    public int QuestReward;

    //퀘스트 갱신 시간
    public UILabel FreeGoldTimeString;

    //퀘스트 시간 로드
    private void QuestLoad()
    {
        // Looked up on every load, so the TimeChecker object must exist in the scene before the
        // board opens; otherwise Find returns null and the later GetComponent calls throw.
        TimeScript = GameObject.Find("TimeChecker");
        // Missing keys read as 0, so a fresh install starts with QuestOn 0 and QuestBoard rolls
        // the first round.
        QuestOn = PlayerPrefs.GetInt("QuestOn");
        QuestTime = PlayerPrefs.GetInt("QuestTime");
        QuestCoin = PlayerPrefs.GetInt("QuestCoin");
        QuestEnemy = PlayerPrefs.GetInt("QuestEnemy");
        QuestItem = PlayerPrefs.GetInt("QuestItem");
        QuestBoss = PlayerPrefs.GetInt("QuestBoss");
        QuestBullet = PlayerPrefs.GetInt("QuestBullet");
        QuestTimePrg = PlayerPrefs.GetInt("QuestTimeProgress");
        QuestCoinPrg = PlayerPrefs.GetInt("QuestCoinProgress");
        QuestEnemyPrg = PlayerPrefs.GetInt("QuestEnemyProgress");
        QuestItemPrg = PlayerPrefs.GetInt("QuestItemProgress");
        QuestBossPrg = PlayerPrefs.GetInt("QuestBossProgress");
        QuestBulletPrg = PlayerPrefs.GetInt("QuestBulletProgress");
    }


    public void QuestBoard()
    {
        QuestLoad();
        // No quests (first open, or the countdown after the last round has ended): roll a new
        // round and clear the last round's targets, completions and progress.
        if (QuestOn == 0)
        {
            // Each kind uses three keys: its target under the bare name, a 0/1 flag under
            // <kind>Complete and a count under <kind>Progress.
            foreach (var kind in new[] { "QuestTime", "QuestCoin", "QuestEnemy", "QuestItem", "QuestBoss", "QuestBullet" })
            {
                PlayerPrefs.DeleteKey(kind);
                PlayerPrefs.DeleteKey(kind + "Complete");
                PlayerPrefs.DeleteKey(kind + "Progress");
            }
            PlayerPrefs.DeleteKey("QuestComplete");
            NewQuest.SetActive(false);
            // Must come after the deletions: QuestDice writes targets only for its three picks,
            // and the deleted keys are what make the other three read 0.
            QuestDice();
            PlayerPrefs.SetInt("QuestOn", 2);
            // The second load pulls the new targets and the zeroed progress into the fields before
            // QuestCheck reads them.
            QuestLoad();
        }
        QuestCheck();
    }

    public void QuestBoardOff()
    {
        // Stars are cleared on close so the next QuestCheck can bring them in one by one again.
        if (QuestStar1.activeSelf)
            QuestStar1.SetActive(false);
        if (QuestStar2.activeSelf)
            QuestStar2.SetActive(false);
        if (QuestStar3.activeSelf)
            QuestStar3.SetActive(false);
        QuestWindow.SetActive(false);
    }

    private void QuestCheck()
    {
        var Q_Cool = TimeScript.GetComponent<Lobby_TimeCheck>().Quest_CountDownStart;
        QuestWindow.SetActive(true);
        // 2 means a round is running. Any value other than 2 or 1 only shows the window and
        // updates nothing.
        if (QuestOn == 2)
        {
            // Flags are read before the checks so that each kind adds to QuestComplete only the
            // first time it is seen finished; later openings just show its marker.
            var QTimeComplete = PlayerPrefs.GetInt("QuestTimeComplete");
            var QCoinComplete = PlayerPrefs.GetInt("QuestCoinComplete");
            var QEnemyComplete = PlayerPrefs.GetInt("QuestEnemyComplete");
            var QItemComplete = PlayerPrefs.GetInt("QuestItemComplete");
            var QBossComplete = PlayerPrefs.GetInt("QuestBossComplete");
            var QBulletComplete = PlayerPrefs.GetInt("QuestBulletComplete");


            // A kind with target 0 was not picked this round and is skipped.
            if (0 < QuestTime && QuestTime <= QuestTimePrg)
            {
                // Caps any overshoot: with target 5 and saved progress 7, the label shows 5/5 and
                // 5 is saved back.
                QuestTimePrg = QuestTime;
                if (QTimeComplete == 0)
                {
                    PlayerPrefs.SetInt("QuestTimeComplete", 1);
                    // The count is read from prefs, not from the field, so it carries across
                    // openings. For example, a board closed at 1 completion and reopened after a
                    // second kind finishes reads 1 and saves 2.
                    QuestQC = PlayerPrefs.GetInt("QuestComplete");
                    QuestQC = QuestQC + 1;
                    PlayerPrefs.SetInt("QuestComplete", QuestQC);
                }
                PlayerPrefs.SetInt("QuestTimeComplete", 1);
                QuestTimeBoardOn.SetActive(true);
            }
            // Same steps as for time; the blocks below repeat them for enemy, item, boss and
            // bullet.
            if (0 < QuestCoin && QuestCoin <= QuestCoinPrg)
            {
                QuestCoinPrg = QuestCoin;
                if (QCoinComplete == 0)
                {
                    PlayerPrefs.SetInt("QuestCoinComplete", 1);
                    QuestQC = PlayerPrefs.GetInt("QuestComplete");
                    QuestQC = QuestQC + 1;
                    PlayerPrefs.SetInt("QuestComplete", QuestQC);
                }
                PlayerPrefs.SetInt("QuestCoinComplete", 1);
                QuestCoinBoardOn.SetActive(true);
            }
            if (0 < QuestEnemy && QuestEnemy <= QuestEnemyPrg)
            {
                QuestEnemyPrg = QuestEnemy;
                if (QEnemyComplete == 0)
                {
                    PlayerPrefs.SetInt("QuestEnemyComplete", 1);
                    QuestQC = PlayerPrefs.GetInt("QuestComplete");
                    QuestQC = QuestQC + 1;
                    PlayerPrefs.SetInt("QuestComplete", QuestQC);
                }
                PlayerPrefs.SetInt("QuestEnemyComplete", 1);
                QuestEnemyBoardOn.SetActive(true);
            }
            if (0 < QuestItem && QuestItem <= QuestItemPrg)
            {
                QuestItemPrg = QuestItem;
                if (QItemComplete == 0)
                {
                    PlayerPrefs.SetInt("QuestItemComplete", 1);
                    QuestQC = PlayerPrefs.GetInt("QuestComplete");
                    QuestQC = QuestQC + 1;
                    PlayerPrefs.SetInt("QuestComplete", QuestQC);
                }
                PlayerPrefs.SetInt("QuestItemComplete", 1);
                QuestItemBoardOn.SetActive(true);
            }
            if (0 < QuestBoss && QuestBoss <= QuestBossPrg)
            {
                QuestBossPrg = QuestBoss;
                if (QBossComplete == 0)
                {
                    PlayerPrefs.SetInt("QuestBossComplete", 1);
                    QuestQC = PlayerPrefs.GetInt("QuestComplete");
                    QuestQC = QuestQC + 1;
                    PlayerPrefs.SetInt("QuestComplete", QuestQC);
                }
                PlayerPrefs.SetInt("QuestBossComplete", 1);
                QuestBossBoardOn.SetActive(true);
            }
            if (0 < QuestBullet && QuestBullet <= QuestBulletPrg)
            {
                QuestBulletPrg = QuestBullet;
                if (QBulletComplete == 0)
                {
                    PlayerPrefs.SetInt("QuestBulletComplete", 1);
                    QuestQC = PlayerPrefs.GetInt("QuestComplete");
                    QuestQC = QuestQC + 1;
                    PlayerPrefs.SetInt("QuestComplete", QuestQC);
                }
                PlayerPrefs.SetInt("QuestBulletComplete", 1);
                QuestBulletBoardOn.SetActive(true);
            }

            // N0 adds the current culture's group separator, so 1234 shows as 1,234 in English
            // locales.
            QuestTimePrgUI.text = QuestTimePrg.ToString("N0") + "/" + QuestTime.ToString("N0");
            QuestCoinPrgUI.text = QuestCoinPrg.ToString("N0") + "/" + QuestCoin.ToString("N0");
            QuestEnemyPrgUI.text = QuestEnemyPrg.ToString("N0") + "/" + QuestEnemy.ToString("N0");
            QuestItemPrgUI.text = QuestItemPrg.ToString("N0") + "/" + QuestItem.ToString("N0");
            QuestBossPrgUI.text = QuestBossPrg.ToString("N0") + "/" + QuestBoss.ToString("N0");
            QuestBulletPrgUI.text = QuestBulletPrg.ToString("N0") + "/" + QuestBullet.ToString("N0");
            // Saving the capped values leaves a finished kind's stored progress equal to its
            // target.
            PlayerPrefs.SetInt("QuestTimeProgress", QuestTimePrg);
            PlayerPrefs.SetInt("QuestCoinProgress", QuestCoinPrg);
            PlayerPrefs.SetInt("QuestEnemyProgress", QuestEnemyPrg);
            PlayerPrefs.SetInt("QuestItemProgress", QuestItemPrg);
            PlayerPrefs.SetInt("QuestBossProgress", QuestBossPrg);
            PlayerPrefs.SetInt("QuestBulletProgress", QuestBulletPrg);
            QuestPosition();
            // Re-read after all six checks so it includes any increments made above.
            QuestQC = PlayerPrefs.GetInt("QuestComplete");
            Debug.Log("QuestEnemyComplete" + QuestQC);
            //별 갯수
            if (QuestQC == 1)
            {
                // Invoke calls by method name after the given seconds, so stars appear 1, 2 and 3
                // s after opening. Renaming a Star method breaks this without a compile error.
                Invoke("StarQ1up", 1);
            }
            else if (QuestQC == 2)
            {
                Invoke("StarQ1up", 1);
                Invoke("StarQ2up", 2);
            }
            else if (QuestQC >= 3)
            {
                Invoke("StarQ1up", 1);
                Invoke("StarQ2up", 2);
                // QuestComplete is scheduled at the same 3 s mark, so the gold is paid as the
                // third star appears.
                Invoke("StarQ3up", 3);
            }

            //별 보상
            if (QuestQC >= 3)
                Invoke("QuestComplete", 3);
        }
        else if (QuestOn == 1)
        {
            // The round is over: only the new-quest panel and the countdown are shown.
            NewQuest.gameObject.SetActive(true);
            // RECheck settles the gift and free-gold timers; Quest_Time is ticked by
            // Lobby_TimeCheck's Update.
            TimeScript.GetComponent<Lobby_TimeCheck>().RECheck();
            // Read once per opening, so the label is not refreshed while the board stays open.
            var Q_Time = TimeScript.GetComponent<Lobby_TimeCheck>().Quest_Time;
            QuestNextTime.text = TimeString(Q_Time);
        }
    }

    /// <summary>
    /// Formats seconds as hh:mm:ss, so 3725 gives 01:02:05. TimeSpan.Hours drops whole days, so
    /// 90061 s (1 day 1:01:01) shows 01:01:01.
    /// </summary>
    private string TimeString(int time)
    {
        var t = TimeSpan.FromSeconds(time);
        return string.Format("{0:D2}:{1:D2}:{2:D2}", t.Hours, t.Minutes, t.Seconds);
    }

    /// <summary>
    /// Draws three different kinds without replacement: each draw picks a 1-based position in what
    /// is left of Lot and removes it. For example, rolls of 3, 1 and 4 give Lot[2] = 2 (enemy),
    /// leaving 0,1,3,4,5; then 0 (time), leaving 1,3,4,5; then 5 (bullet).
    /// </summary>
    private void QuestDice()
    {
        List<int> Lot = new List<int>();
        Lot.Add(0);
        Lot.Add(1);
        Lot.Add(2);
        Lot.Add(3);
        Lot.Add(4);
        Lot.Add(5);
        // Random.Range with int arguments excludes the upper bound, giving 1 to 6 here, then 1 to
        // 5 and 1 to 4 below, matching the shrinking list.
        var Quest_Lot = Random.Range(1, 7); //1~6
        Debug.Log("QuestDice1=" + Quest_Lot);
        Quest1 = Lot[Quest_Lot - 1];
        // The same QuestNType key is written again below with the kind's name as a string, and
        // QuestPosition reads that string.
        PlayerPrefs.SetInt("Quest1Type", Quest1);
        Lot.RemoveAt(Quest_Lot - 1);
        Debug.Log("Quest1=" + Quest1);

        Quest_Lot = Random.Range(1, 6); //1~5
        Debug.Log("QuestDice2=" + Quest_Lot);
        Quest2 = Lot[Quest_Lot - 1];
        PlayerPrefs.SetInt("Quest2Type", Quest2);
        Lot.RemoveAt(Quest_Lot - 1);
        Debug.Log("Quest2=" + Quest2);

        Quest_Lot = Random.Range(1, 5); //1~4
        Debug.Log("QuestDice3=" + Quest_Lot);
        Quest3 = Lot[Quest_Lot - 1];
        PlayerPrefs.SetInt("Quest3Type", Quest3);
        Lot.RemoveAt(Quest_Lot - 1);
        Debug.Log("Quest3=" + Quest3);
        // Each slot writes its kind's name and a target from 1 to 9. The three kinds differ, so no
        // target key is written twice.
        if (Quest1 == 0)
        {
            PlayerPrefs.SetString("Quest1Type", "QuestTime");
            var Quest_Time = Random.Range(1, 10); //랜덤.1~9
            PlayerPrefs.SetInt("QuestTime", Quest_Time);
        }
        else if (Quest1 == 1)
        {
            PlayerPrefs.SetString("Quest1Type", "QuestCoin");
            var Quest_Time = Random.Range(1, 10);
            PlayerPrefs.SetInt("QuestCoin", Quest_Time);
        }
        else if (Quest1 == 2)
        {
            PlayerPrefs.SetString("Quest1Type", "QuestEnemy");
            var Quest_Time = Random.Range(1, 10);
            PlayerPrefs.SetInt("QuestEnemy", Quest_Time);
        }
        else if (Quest1 == 3)
        {
            PlayerPrefs.SetString("Quest1Type", "QuestItem");
            var Quest_Time = Random.Range(1, 10);
            PlayerPrefs.SetInt("QuestItem", Quest_Time);
        }
        else if (Quest1 == 4)
        {
            PlayerPrefs.SetString("Quest1Type", "QuestBoss");
            var Quest_Time = Random.Range(1, 10);
            PlayerPrefs.SetInt("QuestBoss", Quest_Time);
        }
        else if (Quest1 == 5)
        {
            PlayerPrefs.SetString("Quest1Type", "QuestBullet");
            var Quest_Time = Random.Range(1, 10);
            PlayerPrefs.SetInt("QuestBullet", Quest_Time);
        }

        if (Quest2 == 0)
        {
            PlayerPrefs.SetString("Quest2Type", "QuestTime");
            var Quest_Time = Random.Range(1, 10); //랜덤.1~9
            PlayerPrefs.SetInt("QuestTime", Quest_Time);
        }
        else if (Quest2 == 1)
        {
            PlayerPrefs.SetString("Quest2Type", "QuestCoin");
            var Quest_Time = Random.Range(1, 10);
            PlayerPrefs.SetInt("QuestCoin", Quest_Time);
        }
        else if (Quest2 == 2)
        {
            PlayerPrefs.SetString("Quest2Type", "QuestEnemy");
            var Quest_Time = Random.Range(1, 10);
            PlayerPrefs.SetInt("QuestEnemy", Quest_Time);
        }
        else if (Quest2 == 3)
        {
            PlayerPrefs.SetString("Quest2Type", "QuestItem");
            var Quest_Time = Random.Range(1, 10);
            PlayerPrefs.SetInt("QuestItem", Quest_Time);
        }
        else if (Quest2 == 4)
        {
            PlayerPrefs.SetString("Quest2Type", "QuestBoss");
            var Quest_Time = Random.Range(1, 10);
            PlayerPrefs.SetInt("QuestBoss", Quest_Time);
        }
        else if (Quest2 == 5)
        {
            PlayerPrefs.SetString("Quest2Type", "QuestBullet");
            var Quest_Time = Random.Range(1, 10);
            PlayerPrefs.SetInt("QuestBullet", Quest_Time);
        }

        if (Quest3 == 0)
        {
            PlayerPrefs.SetString("Quest3Type", "QuestTime");
            var Quest_Time = Random.Range(1, 10); //랜덤.1~9
            PlayerPrefs.SetInt("QuestTime", Quest_Time);
        }
        else if (Quest3 == 1)
        {
            PlayerPrefs.SetString("Quest3Type", "QuestCoin");
            var Quest_Time = Random.Range(1, 10);
            PlayerPrefs.SetInt("QuestCoin", Quest_Time);
        }
        else if (Quest3 == 2)
        {
            PlayerPrefs.SetString("Quest3Type", "QuestEnemy");
            var Quest_Time = Random.Range(1, 10);
            PlayerPrefs.SetInt("QuestEnemy", Quest_Time);
        }
        else if (Quest3 == 3)
        {
            PlayerPrefs.SetString("Quest3Type", "QuestItem");
            var Quest_Time = Random.Range(1, 10);
            PlayerPrefs.SetInt("QuestItem", Quest_Time);
        }
        else if (Quest3 == 4)
        {
            PlayerPrefs.SetString("Quest3Type", "QuestBoss");
            var Quest_Time = Random.Range(1, 10);
            PlayerPrefs.SetInt("QuestBoss", Quest_Time);
        }
        else if (Quest3 == 5)
        {
            PlayerPrefs.SetString("Quest3Type", "QuestBullet");
            var Quest_Time = Random.Range(1, 10);
            PlayerPrefs.SetInt("QuestBullet", Quest_Time);
        }
    }

    /// <summary>
    /// Called by Invoke in QuestCheck after the third star: the reward is paid in gold, the round
    /// ends and the countdown to the next quests starts. A board opened again within the 3 s
    /// invokes it once more; only the call that finds the round open pays.
    /// </summary>
    private void QuestComplete()
    {
        if (QuestOn != 2)
            return;
        // Requires a scene object tagged GameManager that carries Game_Manager. The in-memory
        // gold, its label and the obscured Gold key are updated together, with Gold cast to int
        // for saving.
        var GM = GameObject.FindGameObjectWithTag("GameManager").GetComponent<Game_Manager>();
        GM.Gold += QuestReward;
        GM.GoldT.text = GM.Gold.ToString();
        ObscuredPrefs.SetInt("Gold", (int)GM.Gold);
        // With QuestOn saved as 1, the next QuestBoard shows the countdown; it rolls a new round
        // only after reading 0.
        QuestOn = 1;
        PlayerPrefs.SetInt("QuestOn", QuestOn);
        TimeScript.GetComponent<Lobby_TimeCheck>().Quest_Reset();
    }

    private void StarQ1up()
    {
        QuestStar1.SetActive(true);
    }

    private void StarQ2up()
    {
        QuestStar2.SetActive(true);
    }

    private void StarQ3up()
    {
        QuestStar3.SetActive(true);
    }

    /// <summary>
    /// Moves the board of each slot's kind to that slot's anchor by world position. Boards of the
    /// three unpicked kinds are not moved and stay where the scene or an earlier round left them.
    /// An empty or unknown name moves nothing.
    /// </summary>
    private void QuestPosition()
    {
        string A = PlayerPrefs.GetString("Quest1Type");
        string B = PlayerPrefs.GetString("Quest2Type");
        string C = PlayerPrefs.GetString("Quest3Type");
        if (A == "QuestTime")
        {
            QuestB2.transform.position = Quest1_Position.transform.position;
        }
        else if (A == "QuestCoin")
        {
            QuestB1.transform.position = Quest1_Position.transform.position;
        }
        else if (A == "QuestEnemy")
        {
            QuestB3.transform.position = Quest1_Position.transform.position;
        }
        else if (A == "QuestBullet")
        {
            QuestB5.transform.position = Quest1_Position.transform.position;
        }
        else if (A == "QuestItem")
        {
            QuestB4.transform.position = Quest1_Position.transform.position;
        }
        else if (A == "QuestBoss")
        {
            QuestB6.transform.position = Quest1_Position.transform.position;
        }

        if (B == "QuestTime")
        {
            QuestB2.transform.position = Quest2_Position.transform.position;
        }
        else if (B == "QuestCoin")
        {
            QuestB1.transform.position = Quest2_Position.transform.position;
        }
        else if (B == "QuestEnemy")
        {
            QuestB3.transform.position = Quest2_Position.transform.position;
        }
        else if (B == "QuestBullet")
        {
            QuestB5.transform.position = Quest2_Position.transform.position;
        }
        else if (B == "QuestItem")
        {
            QuestB4.transform.position = Quest2_Position.transform.position;
        }
        else if (B == "QuestBoss")
        {
            QuestB6.transform.position = Quest2_Position.transform.position;
        }

        if (C == "QuestTime")
        {
            QuestB2.transform.position = Quest3_Position.transform.position;
        }
        else if (C == "QuestCoin")
        {
            QuestB1.transform.position = Quest3_Position.transform.position;
        }
        else if (C == "QuestEnemy")
        {
            QuestB3.transform.position = Quest3_Position.transform.position;
        }
        else if (C == "QuestBullet")
        {
            QuestB5.transform.position = Quest3_Position.transform.position;
        }
        else if (C == "QuestItem")
        {
            QuestB4.transform.position = Quest3_Position.transform.position;
        }
        else if (C == "QuestBoss")
        {
            QuestB6.transform.position = Quest3_Position.transform.position;
        }
    }
}
