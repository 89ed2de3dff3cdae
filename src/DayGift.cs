/*
 * Runs a once-per-day login reward when the scene starts. Awake loads today's date, the last claim
 * date and the day counter WhatDay. Start, if no gift was taken this session and the dates differ,
 * shows the reward UI and schedules DayGetIcon, which pops the current day's icon and then calls
 * giveToGold and CloseUI on timers. giveToGold pays gold for the day, saves it and moves WhatDay
 * through 1 to 7, so DayGetIcon must read WhatDay before giveToGold changes it.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using System;
using System.Text;

public class DayGift : MonoBehaviour
{
    public int RemainDayGiftTime,RemainDayGiftTimeBase,passedTime,WhatDay,Day1,Day2,Day3,Day4,Day5,Day6,Day7;
    public GameObject giveToGoldUI;
    public Game_Manager GM;
    public GameObject[] DayGet;
    public GameObject Block;
    public string NowDate, GiftGetDate;
    bool isPause = false;
    float t = 0f;

     void Awake()
    {
        NowDate = System.DateTime.Now.ToString("yyyyMMdd");
        GiftGetDate = ObscuredPrefs.GetString("GiftGetDate");
        WhatDay = ObscuredPrefs.GetInt("WhatDay");
        // A stored 0 counts as day 1, so the cycle starts at day 1.
        if(WhatDay == 0)
        {
            WhatDay = 1;
        }
        Debug.Log("GiftGetDate" + GiftGetDate + "NowDate" + NowDate + "WhatDay" + WhatDay);
    }
    // Start is called before the first frame update
    void Start()
    {
        if(Data_Singleton.instance.didDayGift == false 
            && NowDate != GiftGetDate
            )
        {
            ObscuredPrefs.SetString("GiftGetDate", NowDate);
            giveToGoldUI.SetActive(true);
            if(WhatDay != 0)
            {
                // Turns on markers 0 to WhatDay-1; for WhatDay 3 that is indices 0, 1 and 2.
                for(int i = 0; i< WhatDay; i++)
                {
                    DayGet[i].gameObject.SetActive(true);
                }
            }
            Invoke("DayGetIcon", 2f);
            GM.DayGiftOn = true;
            Block.gameObject.SetActive(true);


        }
    }

    void giveToGoldNow()
    {
        giveToGold();
    }
    void ReSet()
    {
        ObscuredPrefs.SetInt("Gold", 0);
        Debug.Log(GM.Gold);
        GM.GoldT.text = GM.Gold.ToString();
    }
    
    public void DayGetIcon()
    {
        int DG = WhatDay;
        if(DG>= 8)
        {
            DG = 1;
        }       
        DayGet[DG].gameObject.SetActive(true);
        DayGet[DG].gameObject.transform.localScale = new Vector3(0f, 0f, 0f);
        Vector3 toEndScale = new Vector3(1.1f, 1.1f, 1.1f);
        AnimationCurve curve = new AnimationCurve(new Keyframe(0f, 0f, 1f, 1f), new Keyframe(0.5f, 2.5f, 1f, 1f),
            new Keyframe(1f, 1f, 1f, 0f)
            );
        TweenScale ts = TweenScale.Begin(DayGet[WhatDay], 0.8f, toEndScale);
        ts.delay = 3f;
        ts.animationCurve = curve;

        // Both delays count from this call: gold comes at 2 s and the UI hides at 5 s, which is 4
        // s and 7 s after Start.
        Invoke("giveToGold", 2f);
        Invoke("CloseUI", 5f);
    }
    public void CloseUI()
    {
        giveToGoldUI.SetActive(false);
        Block.gameObject.SetActive(false);
    }
    public void giveToGold()
    {
        
        Data_Singleton.instance.didDayGift = true;
        // Day 3 gives 3*50+50 = 200; days 6 and 7 are overridden below to 400 and 500.
        long RewardGold = WhatDay * 50 + 50;
        if(WhatDay == 7)
        {
            RewardGold = 500;
        }
        else if(WhatDay == 6)
        {
            RewardGold = 400;
        }
        GM.Gold += RewardGold;
        GM.GoldT.text = GM.Gold.ToString();
        ObscuredPrefs.SetInt("Gold", (int)GM.Gold);

        // After day 7 the counter wraps back to 1, so the weekly cycle restarts.
        WhatDay += 1;
        if(WhatDay >= 8)
        {
            WhatDay = 1;
        }
        ObscuredPrefs.SetInt("WhatDay", WhatDay);
    }
}
