using System;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class Lobby_UI_ShopAds_TimeChecker : MonoBehaviour
{
	public int ShopAds_HeartTime;
	public int ShopAds_CoinTime;

	public UILabel ShopAds_HeartLabel;
	public UILabel ShopAds_CoinLabel;

	public GameObject ShopAds_HeartTime_Button;
	public GameObject ShopAds_CoinTime_Button;

	float t;
	bool isPause = false;
	
	void Awake()
	{

	}

	public string TimeString(int time)
	{
		var t = TimeSpan.FromSeconds(time);
		// Only minutes and seconds are shown, so an hour or more wraps: 3700 seconds shows as
		// "01:40".
		return string.Format("{0:D2}:{1:D2}", t.Minutes, t.Seconds);
	}

	/// <summary>
	/// Once a second copies the shared timers, clamps them at 0 and swaps the countdown label for
	/// the ad button when one runs out.
	/// </summary>
	void Update()
	{
		t += Time.deltaTime;
		// The accumulator is reset to 0 rather than reduced by 1, so a slow frame moves the next
		// tick later.
		if (t > 1f)
		{
			ShopAds_HeartTime = Lobby_TimeCheck.instance.ShopAds_HeartTime;
			ShopAds_CoinTime = Lobby_TimeCheck.instance.ShopAds_CoinTime;

			if(ShopAds_HeartTime <= 0)
			{
				ShopAds_HeartTime = 0;
				// The activeSelf check lets the button show and tween only once, not every second.
				if(!ShopAds_HeartTime_Button.activeSelf)
				{
					ShopAdsHeart_ButtonShow ();
					ShopAds_HeartLabel.gameObject.SetActive(false); 
				}
			}

			if(ShopAds_CoinTime <= 0)
			{
				ShopAds_CoinTime = 0;
				if(!ShopAds_CoinTime_Button.activeSelf)
				{
					ShopAds_CoinTime_ButtonShow ();
					ShopAds_CoinLabel.gameObject.SetActive (false);
				}
			}
				

			t = 0f;
			ShopAds_HeartLabel.text = TimeString(ShopAds_HeartTime);
			ShopAds_CoinLabel.text = TimeString(ShopAds_CoinTime);
		}
	}

	void ShopAdsHeart_ButtonShow()
	{
		ShopAds_HeartTime_Button.SetActive (true);
		TweenManager.instance.Scale (ShopAds_HeartTime_Button, 1.0f, 0.2f);
	}

	void ShopAds_CoinTime_ButtonShow()
	{
		ShopAds_CoinTime_Button.SetActive (true);
		TweenManager.instance.Scale (ShopAds_CoinTime_Button, 1.0f, 0.2f);
	}

	//하트 라벨 재출력
	public void ShopAdsHeartLabel_ReShow()
	{
		ShopAds_HeartLabel.gameObject.SetActive (true);
		// Scale is reset to 0 so the next show tween grows the button from nothing.
		ShopAds_HeartTime_Button.transform.localScale = new Vector3 (0f,0f,0f);
		ShopAds_HeartTime_Button.SetActive(false);
	}

	//코인 라벨 재출력
	public void ShopAdsCoinLabel_ReShow()
	{
		ShopAds_CoinLabel.gameObject.SetActive (true);
		ShopAds_CoinTime_Button.transform.localScale = new Vector3 (0f,0f,0f);
		ShopAds_CoinTime_Button.SetActive(false);
	}


	void OnApplicationQuit()
	{
		//앱을 종료하면서 저장한다.
		// Not after the hard reset: Lobby_TimeCheck's quit has erased the saved data, which stays empty.
		if (Game_Manager.HardReset) return;
		ObscuredPrefs.SetInt("ShopAds_HeartTime", ShopAds_HeartTime);
		ObscuredPrefs.SetInt("ShopAds_CoinTime", ShopAds_CoinTime);
	}

	/// <summary>
	/// On pause the timers are saved; on resume Lobby_TimeCheck takes the time spent away off the
	/// shared timers, and Update picks the new values up on its next tick.
	/// </summary>
	void OnApplicationPause(bool pauseStatus)
	{
		if (pauseStatus)
		{//종료시 저장
			isPause = true;
			ObscuredPrefs.SetInt("ShopAds_HeartTime", ShopAds_HeartTime);
			ObscuredPrefs.SetInt("ShopAds_CoinTime", ShopAds_CoinTime);
		}
		else if (isPause)
		{//재시작
			Debug.Log ("Return");
		}
	}
}
