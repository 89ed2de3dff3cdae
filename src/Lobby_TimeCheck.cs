/*
 * Keeps the free-gold, gift-ad, daily-quest and shop-ad countdowns and a regenerating heart count
 * running across scenes and while the app is closed. Awake loads the saved values from
 * ObscuredPrefs and advances them by the real seconds since the last saved timestamp (passedTime).
 * Update then ticks everything once per second of frame time. OnApplicationPause and
 * OnApplicationQuit write the values and the timestamp back, and resuming from a pause repeats the
 * same catch-up on the in-memory values. Other scripts read the public fields and call the reset
 * methods to restart a wait.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System;
using UnityEngine;

public class Lobby_TimeCheck : MonoBehaviour
{
    /// <summary>
    /// Set in Awake; the first instance survives scene loads and later copies destroy their
    /// GameObject.
    /// </summary>
    public static Lobby_TimeCheck instance = null;

    public string lang;



    public Lobby_UI_ShopAds_TimeChecker Lobby_UI_ShopAds_TimeChecker;
    //게임
    public int Play_Heart;
    public int Play_HeartTimeCount;
    /// <summary>
    /// Seconds per regenerated heart; the offline catch-up divides elapsed seconds by it.
    /// </summary>
    public int Play_HeartTimeCountLimit;
    public int Play_HeartLimit;
    /// <summary>
    /// True when hearts were at or above Play_HeartLimit at the last tick or save; while set, the
    /// offline catch-up adds no hearts.
    /// </summary>
    public bool Play_HeartLimitOver;
    //게임끝

    //프리 골드
    public int GiftADS_Time;
    public string GiftADS_TimeToString;
    public int GiftADS_Time_Reset;
    public bool GiftADS_Open;

    public int FreeGold_Time;
    public string FreeGold_TimeToString;
    public int FreeGold_Time_Reset;

    int lastPlayTimeSecond;//받아온 초
    /// <summary>
    /// Whole seconds between the saved SaveLastTime and now, filled by passedTime and subtracted
    /// from the running timers.
    /// </summary>
    public int passedTimeSecond;//시간차이
    public DateTime lastPlayTime;//받아온 시간;

    public bool FreeGold_Open;

    public GameObject Dont_Destory_This;
    //프리골드끝

    //데일리 퀘스트

    public int Quest_Time;
    public string Quest_TimeToString;
    int Quest_Time_Reset = 86400; //하루
    int lastQuestCompleteTime;
    public bool Quest_CountDownStart;
    //데일리 퀘스트

    private float t;

    public int ShopAds_HeartTime;
    public int ShopAds_CoinTime;


    // Start is called before the first frame update
    void Start()
    {
        lang = Data_Singleton.instance.lang;
        // An absent key reads as 0, so on first launch the reset intervals default to 180 and 360
        // seconds; otherwise the fields keep their Inspector values.
        if (ObscuredPrefs.GetInt("FirstSetting") == 0)
        {
            ObscuredPrefs.SetInt("GiftADS_Time_Reset", 180);
            ObscuredPrefs.SetInt("FreeGold_Time_Reset", 360);

            FreeGold_Time_Reset = 360;
            GiftADS_Time_Reset = 180;
        }


        
    }

    /// <summary>
    /// Uses only TimeSpan's Minutes and Seconds components, so hours drop out: 3725 seconds (1 h 2
    /// min 5 s) shows as 02:05.
    /// </summary>
    public string TimeString(int time)
    {
        TimeSpan t = TimeSpan.FromSeconds(time);
        return string.Format("{0:D2}:{1:D2}",
                        t.Minutes,
                        t.Seconds);
    }

    /// <summary>
    /// Clamps the gift and free-gold timers at zero and opens each reward once its timer has run
    /// out.
    /// </summary>
    public void RECheck()
    {
        if (GiftADS_Time <= 0)
        {
            GiftADS_Time = 0;
            GiftADS_Open = true;
        }

        if (FreeGold_Time < 0)
        {
            FreeGold_Time = 0;
        }

        DontDestroyOnLoad(Dont_Destory_This);

        if (FreeGold_Time <= 0)
        {
            FreeGold_Open = true;
        }

    }

    public void passedTime() //경과된 시간
    {
        string _last = PlayerPrefs.GetString("SaveLastTime");
        System.DateTime _conv2;
        // A missing or unparseable timestamp falls back to now, giving zero elapsed seconds;
        // parsing uses the current culture, like the DateTime.Now.ToString used when saving.
        if (!DateTime.TryParse(_last, out _conv2))
        {
            _conv2 = DateTime.Now;
        }

        System.TimeSpan _time = DateTime.Now - _conv2;
        // The cast truncates, so 90.7 seconds counts as 90.
        passedTimeSecond = (int)_time.TotalSeconds;

        Debug.Log("compareTime" + passedTimeSecond);
    }

    public void HeartBuyTest()
    {
        Play_Heart = Play_Heart + 10;
    }
    public void HeartUseTest()
    {
        Play_Heart = Play_Heart - 3;
    }

    void Awake()
    {
        if (instance == null)
        {
            DontDestroyOnLoad(gameObject);
            instance = this;
        }
        else { Destroy(gameObject); }

        //시간 계산=======
         passedTime();

        FreeGold_Time = ObscuredPrefs.GetInt("FreeGold_Time");
        Debug.Log("FreeGold_Time" + FreeGold_Time);

        GiftADS_Time = ObscuredPrefs.GetInt("GiftADS_Time");
        Debug.Log("GiftADS_TimeGet" + GiftADS_Time);

        Quest_Time = ObscuredPrefs.GetInt("Quest_Time");
        Quest_CountDownStart = ObscuredPrefs.GetBool("Quest_CountDownStart");

        Play_Heart = ObscuredPrefs.GetInt("Play_Heart");
        Debug.Log("Play_HeartGet" + Play_Heart);

        Play_HeartTimeCount = ObscuredPrefs.GetInt("Play_HeartTimeCount");
        Debug.Log("Play_Heart_TimeGet" + Play_HeartTimeCount);
        Play_HeartLimitOver = ObscuredPrefs.GetBool("Play_HeartLimitOver");
        Debug.Log("Play_HeartLimitOver_TimeGet" + Play_HeartLimitOver);

        FreeGold_Time -= passedTimeSecond;
        GiftADS_Time -= passedTimeSecond;
        if (Quest_CountDownStart) Quest_Time -= passedTimeSecond;

        if (!Play_HeartLimitOver)
        {
            // Away at least one interval: add whole intervals as hearts, e.g. 1000 s with a 300 s
            // interval gives 3, then cap at Play_HeartLimit; the in-progress count stays as saved.
            if (passedTimeSecond >= Play_HeartTimeCountLimit)
            {
                int gainedHearts = passedTimeSecond / Play_HeartTimeCountLimit;
                Debug.Log("a=" + gainedHearts);

                if (Play_Heart < Play_HeartLimit)
                {
                    Play_Heart = Play_Heart + gainedHearts;
                }
                if (Play_Heart > Play_HeartLimit)
                {
                    Play_Heart = Play_HeartLimit;
                }
            }
            else
            {
                int gainedHearts = passedTimeSecond / Play_HeartTimeCountLimit;
                Debug.Log("a=" + gainedHearts);

                // Away less than one interval: shorten the current countdown, keeping at least 1
                // so Update's next tick grants the heart.
                Play_HeartTimeCount -= passedTimeSecond;

                if (Play_HeartTimeCount < 1)
                {
                    Play_HeartTimeCount = 1;
                }
            }
        }



        ShopAds_HeartTime = ObscuredPrefs.GetInt("ShopAds_HeartTime");
        ShopAds_CoinTime = ObscuredPrefs.GetInt("ShopAds_CoinTime");
        // These two timers are never clamped, so they keep counting below zero.
        ShopAds_HeartTime -= passedTimeSecond;
        ShopAds_CoinTime -= passedTimeSecond;

        //시간 계산 끝

    }

    void Update()
    {
        t = t + Time.deltaTime;

        // One tick per second of frame time; t is reset to 0 afterwards, so the excess over one
        // second is not carried over.
        if (t > 1)
        {
            ShopAds_HeartTime = ShopAds_HeartTime - 1;
            ShopAds_CoinTime = ShopAds_CoinTime - 1;

            FreeGold_Time = FreeGold_Time - 1;
            GiftADS_Time = GiftADS_Time - 1;
            Play_HeartTimeCount = Play_HeartTimeCount - 1;

            if (FreeGold_Time <= 0)
            {
                FreeGold_Time = 0;
                FreeGold_Open = true;
            }

            if (GiftADS_Time <= 0)
            {
                GiftADS_Time = 0;
                GiftADS_Open = true;
            }

            // When the countdown after a finished round ends, the next open of the board rolls
            // new quests.
            if (Quest_CountDownStart)
            {
                Quest_Time = Quest_Time - 1;
                if (Quest_Time <= 0)
                {
                    Quest_Time = 0;
                    Quest_CountDownStart = false;
                    PlayerPrefs.SetInt("QuestOn", 0);
                }
            }

            // Below the cap, each expiry of the heart countdown adds one heart and restarts the
            // interval; at or above the cap the count is held at 0 and the flag is set.
            if (Play_Heart < Play_HeartLimit)
            {              
                if (Play_HeartTimeCount <= 0)
                {
                    if (Play_Heart < Play_HeartLimit)
                    {
                        Play_Heart = Play_Heart + 1;
                    }                   
                    Play_HeartTimeCount = Play_HeartTimeCountLimit;                   
                }
                Play_HeartLimitOver = false;
            }
            else
            {
                Play_HeartLimitOver = true;
                Play_HeartTimeCount = 0;
            }

            

            t = 0;
        }


        // Display strings are rebuilt every frame from the current timers.
        GiftADS_TimeToString = TimeString(GiftADS_Time);
        FreeGold_TimeToString = TimeString(FreeGold_Time);
    }

    public void FreeGold_Reset()
    {
        FreeGold_Time = FreeGold_Time_Reset;
    }

    /// <summary>
    /// Starts a one-day (86400 s) countdown that Update and the offline catch-up both advance.
    /// </summary>
    public void Quest_Reset()
    {
        Quest_Time = Quest_Time_Reset;
        Quest_CountDownStart = true;
    }


    /// <summary>
    /// Saves both reward timers without a timestamp, so elapsed time is still measured from the
    /// last pause or quit.
    /// </summary>
    public void SaveFreeGold_Time()
    {
        ObscuredPrefs.SetInt("FreeGold_Time", FreeGold_Time);
        ObscuredPrefs.SetInt("GiftADS_Time", GiftADS_Time);
    }

    void OnApplicationQuit()
    {
        // Local time in the current culture's format, read back by passedTime on the next launch.
        PlayerPrefs.SetString("SaveLastTime", DateTime.Now.ToString());

        // Recomputed so the next Awake knows whether hearts were full and skips offline
        // regeneration.
        if (Play_Heart < Play_HeartLimit)
        {
            Play_HeartLimitOver = false;
        }
        else
        {
            Play_HeartLimitOver = true;
        }
        
        ObscuredPrefs.SetInt("FreeGold_Time", FreeGold_Time);
        Debug.Log("FreeGold_Time" + FreeGold_Time);
        ObscuredPrefs.SetInt("GiftADS_Time", GiftADS_Time);
        Debug.Log("GiftADS_TimeSet" + GiftADS_Time);
        ObscuredPrefs.SetInt("Play_Heart", Play_Heart);
        Debug.Log("Play_Heart" + Play_Heart);
        ObscuredPrefs.SetInt("Play_HeartTimeCount", Play_HeartTimeCount);
        Debug.Log("Play_HeartTimeCount" + Play_HeartTimeCount);
        ObscuredPrefs.SetBool("Play_HeartLimitOver", Play_HeartLimitOver);
        Debug.Log("Play_HeartLimitOver" + Play_HeartLimitOver);
        ObscuredPrefs.SetInt("Quest_Time", Quest_Time);
        ObscuredPrefs.SetBool("Quest_CountDownStart", Quest_CountDownStart);

        // The wipe comes after the saves above, so it also removes the keys just written.
        if (Game_Manager.HardReset)
        {
            ObscuredPrefs.DeleteAll();
            PlayerPrefs.DeleteAll();
            Debug.Log("HardRest");
        }

    }


    bool isPaused;


    private void OnApplicationFocus(bool hasFocus)
    {
        isPaused = !hasFocus;
    }

    bool isPause;
    void OnApplicationPause(bool pauseStatus)
    {
        // Going to the background saves the same state as quitting, timestamp included, except the
        // shop-ad timers.
        if (pauseStatus == true)
        {
            isPause = true;
            PlayerPrefs.SetString("SaveLastTime", DateTime.Now.ToString());
            ObscuredPrefs.SetInt("FreeGold_Time", FreeGold_Time);
            ObscuredPrefs.SetInt("GiftADS_Time", GiftADS_Time);
            ObscuredPrefs.SetInt("Play_Heart", Play_Heart);
            Debug.Log("Play_Heart" + Play_Heart);
            ObscuredPrefs.SetInt("Play_HeartTimeCount", Play_HeartTimeCount);
            Debug.Log("Play_HeartTimeCount" + Play_HeartTimeCount);
            ObscuredPrefs.SetBool("Play_HeartLimitOver", Play_HeartLimitOver);
            Debug.Log("Play_HeartLimitOver" + Play_HeartLimitOver);
            ObscuredPrefs.SetInt("Quest_Time", Quest_Time);
            ObscuredPrefs.SetBool("Quest_CountDownStart", Quest_CountDownStart);
        }
        else if (isPause == true)
        {
            isPaused = false;
            // Resuming after a recorded pause advances the in-memory values by the time away, with
            // the same heart rules as Awake.
            passedTime();
            FreeGold_Time -= passedTimeSecond;
            GiftADS_Time -= passedTimeSecond;
            if (Quest_CountDownStart) Quest_Time -= passedTimeSecond;
            // In every scene, as in Awake (the lobby's shop-ad checker only shows them).
            ShopAds_HeartTime -= passedTimeSecond;
            ShopAds_CoinTime -= passedTimeSecond;

            if (!Play_HeartLimitOver)
            {
                if (passedTimeSecond >= Play_HeartTimeCountLimit)
                {
                    int gainedHearts = passedTimeSecond / Play_HeartTimeCountLimit;
                    Debug.Log("a=" + gainedHearts);

                    if (Play_Heart < Play_HeartLimit)
                    {
                        Play_Heart = Play_Heart + gainedHearts;
                    }
                    if (Play_Heart > Play_HeartLimit)
                    {
                        Play_Heart = Play_HeartLimit;
                    }
                }
                else
                {
                    int gainedHearts = passedTimeSecond / Play_HeartTimeCountLimit;
                    Debug.Log("a=" + gainedHearts);

                    Play_HeartTimeCount -= passedTimeSecond;

                    if (Play_HeartTimeCount < 1)
                    {
                        Play_HeartTimeCount = 1;
                    }
                }
            }
        }
       
    }


    /// <summary>
    /// Restarts the gift-ad wait, saves it, reads it back into the field and closes the gift until
    /// Update reopens it at zero.
    /// </summary>
    public void Gift_Time_Reset()
    {
        GiftADS_Time = GiftADS_Time_Reset;
        ObscuredPrefs.SetInt("GiftADS_Time", GiftADS_Time);
        Debug.Log("GiftADS_TimeSet" + GiftADS_Time);
        GiftADS_Time = ObscuredPrefs.GetInt("GiftADS_Time");
        Debug.Log("GiftADS_TimeGet" + GiftADS_Time);
        GiftADS_Open = false;
    }
}
