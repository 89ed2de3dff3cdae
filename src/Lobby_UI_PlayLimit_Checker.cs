/*
 * Gates the lobby's play buttons on a heart count kept by a Lobby_TimeCheck found by tag, and
 * sells extra hearts for gold. Update mirrors that checker's heart count and countdown into the
 * labels. Each play method either spends hearts and disables its button's collider or, when hearts
 * are short, shows HeartMessage and opens the store two seconds later. HeartBuy1/2/3 pick a pack,
 * and then HeartBuyOK pays for it or HeartBuyMode_Off backs out.
 */
using UnityEngine;

public class Lobby_UI_PlayLimit_Checker : MonoBehaviour {
	public string lang;

	public int PlayHeart;

	public Game_Manager GM;
	public Lobby_TimeCheck TimeCheck;

	public UILabel Play_HeartTimeCount_Label;
	public UILabel Play_Heart_Label;
	public UILabel Play_HeartTimeCountFull;

	GameObject TimeCheckerOBJ;

	public BoxCollider PlayButton_Col;
	public BoxCollider TagButton_Col;
	public BoxCollider BossButton_Col;
	public BoxCollider BigBossButton_Col;
	public BoxCollider RivalButton_Col;

	public GameObject HeartMessage;

	public bool Pushed_PlayButton;

	public bool HeartBuyMode;

	public int HeartBuyModeType;
	public UILabel HeartBuyText;

	public GameObject HeartSet;
	public GameObject HeartBuy;

	public GameObject CoinX; 

	bool CoinXScaleAni;

	void Start()
	{
		// The time checker is enabled once found so the heart count and timer keep running while
		// this screen is open.
		TimeChecker_Connect ();

		if (TimeCheck == null) 
		{
			// TimeChecker_Connect, ShowShop and CoinX_Message are run by name through Invoke and
			// CancelInvoke, so renaming any of them breaks those calls without a compile error.
			InvokeRepeating ("TimeChecker_Connect", 1f, 1f);

		}
		lang = Data_Singleton.instance.lang;
	}

	void TimeChecker_Connect()
	{
		TimeCheckerOBJ = GameObject.FindGameObjectWithTag("TimeChecker");
		// If no object carries the tag yet, TimeCheck stays null and the one-second retry keeps
		// going.
		TimeCheck = TimeCheckerOBJ == null ? null : TimeCheckerOBJ.GetComponent<Lobby_TimeCheck>();

		if (TimeCheck != null && !TimeCheck.enabled) {

			TimeCheck.enabled = true;
		}

		if (TimeCheck != null) 
		{

			// Stops the retry once the checker is found. If Start found it on the first try, no
			// retry was scheduled and this cancel has nothing to stop.
			CancelInvoke ("TimeChecker_Connect");

		}



	}

	void Update()
	{
		// Nothing to show until the time checker is found.
		if (TimeCheck == null)
			return;
		PlayHeart = TimeCheck.Play_Heart;

		// While Play_HeartLimitOver is false, the countdown is shown and the full label is hidden.
		// Once it is set, the countdown text is blanked and the full label is shown. The
		// activeSelf checks avoid calling SetActive every frame.
		if (!TimeCheck.Play_HeartLimitOver) 
		{
			Play_HeartTimeCount_Label.text = Lobby_TimeCheck.instance.TimeString (Lobby_TimeCheck.instance.Play_HeartTimeCount);  

			if (Play_HeartTimeCountFull.gameObject.activeSelf) {
				Play_HeartTimeCountFull.gameObject.SetActive (false);
			}

		} else 
		{
			Play_HeartTimeCount_Label.text =string.Empty;

			if (!Play_HeartTimeCountFull.gameObject.activeSelf) {
				Play_HeartTimeCountFull.gameObject.SetActive (true);
			}

		}
		Play_Heart_Label.text = PlayHeart.ToString();
	}




	void PlayChallenge_Heart()
	{
		// When ChallengeStage_Clear equals 103, the button does nothing and spends no heart.
		if (Data_Singleton.instance.ChallengeStage_Clear == 103) 
		{

			return;

		}
		if (PlayHeart < 1) 
		{
			// Pushed_PlayButton keeps repeated presses from queuing several ShowShop calls;
			// ShowShop clears it two seconds later.
			if (!Pushed_PlayButton) 
			{


			TweenManager.instance.Scale (HeartMessage, 1f, 0.1f);


					GM.ChallengeModeOff ();
			Invoke ("ShowShop", 2f);


			Pushed_PlayButton = true;
		}

		} else 
		{
			
			Data_Singleton.instance.Loading_Mode = true;

			GM.Challenge_Play ();

			TimeCheck.Play_Heart = TimeCheck.Play_Heart -1;

			// If the countdown is idle at 0, spending restarts it at 180; a running countdown is
			// left alone.
			if (TimeCheck.Play_HeartTimeCount == 0) 
			{
				TimeCheck.Play_HeartTimeCount = 180;
			}
			PlayButton_Col.enabled = false;

		}
	}
	void PlayGame_Heart()
	{
		// This costs one heart like the challenge button, but a shortfall here does not call
		// ChallengeModeOff.
		if (PlayHeart < 1) 
		{
			if (!Pushed_PlayButton) {

				TweenManager.instance.Scale (HeartMessage, 1f, 0.1f);

				Invoke ("ShowShop", 2f);

				Pushed_PlayButton = true;
			}

		} else 
		{

			Data_Singleton.instance.Loading_Mode = true;

			GM.GamePlay_Button ();

			TimeCheck.Play_Heart = TimeCheck.Play_Heart -1;

			if (TimeCheck.Play_HeartTimeCount == 0) 
			{
				TimeCheck.Play_HeartTimeCount = 180;
			}
			PlayButton_Col.enabled = false;

		}
	}
	void PlayTag_Heart()
	{
		// Tag, boss, rival and big boss each cost two hearts, so PlayHeart 1 shows the message and
		// the store instead of starting. These paths also leave Loading_Mode unset.
		if (PlayHeart < 2) 
		{
			if (!Pushed_PlayButton) {

				TweenManager.instance.Scale (HeartMessage, 1f, 0.1f);
				Invoke ("ShowShop", 2f);

				Pushed_PlayButton = true;
			}

		} else 
		{

			GM.TagPlay ();

			TimeCheck.Play_Heart = TimeCheck.Play_Heart -2;

			if (TimeCheck.Play_HeartTimeCount == 0) 
			{
				TimeCheck.Play_HeartTimeCount = 180;
			}
			TagButton_Col.enabled = false;
		}
	}
	void PlayBoss_Heart()
	{
		if (PlayHeart < 2) 
		{
			if (!Pushed_PlayButton) {

				TweenManager.instance.Scale (HeartMessage, 1f, 0.1f);

				Invoke ("ShowShop", 2f);

				Pushed_PlayButton = true;
			}

		} else 
		{

			GM.BossPlay ();

			TimeCheck.Play_Heart = TimeCheck.Play_Heart -2;

			if (TimeCheck.Play_HeartTimeCount == 0) 
			{
				TimeCheck.Play_HeartTimeCount = 180;
			}
			BossButton_Col.enabled = false;
		}
	}
	void PlayRival_Heart()
	{
		if (PlayHeart < 2) 
		{
			if (!Pushed_PlayButton) {

				TweenManager.instance.Scale (HeartMessage, 1f, 0.1f);
				Invoke ("ShowShop", 2f);

				Pushed_PlayButton = true;
			}

		} else 
		{

			GM.RivalPlay ();

			TimeCheck.Play_Heart = TimeCheck.Play_Heart -2;

			if (TimeCheck.Play_HeartTimeCount == 0) 
			{
				TimeCheck.Play_HeartTimeCount = 180;
			}
			RivalButton_Col.enabled = false;
		}
	}

	void PlayBigBoss_Heart()
	{
		if (PlayHeart < 2) 
		{
			if (!Pushed_PlayButton) {

				TweenManager.instance.Scale (HeartMessage, 1f, 0.1f);

				Invoke ("ShowShop", 2f);

				Pushed_PlayButton = true;
			}

		} else 
		{

			GM.BigBossPlay ();

			TimeCheck.Play_Heart = TimeCheck.Play_Heart -2;

			if (TimeCheck.Play_HeartTimeCount == 0) 
			{
				TimeCheck.Play_HeartTimeCount = 180;
			}

			BigBossButton_Col.enabled = false;

		}
	}

	/// <summary>
	/// Hides the message, leaves game mode, opens the store, and re-arms the shortfall response for
	/// the next press.
	/// </summary>
	void ShowShop()
	{
		TweenManager.instance.Scale (HeartMessage, 0f, 0.1f);
		GM.GameMode_Off ();

		GM.Store_On ();
		Pushed_PlayButton = false;
	
	}

	void HeartBuy1()
	{	
		// The pack methods only record the choice and show the heart count on the confirm panel.
		// Gold is taken later in HeartBuyOK: pack 1 gives 9 hearts for 150 gold, pack 2 gives 14
		// for 250, and pack 3 gives 20 for 300.
		HeartBuyModeType = 1;
		HeartBuyMode = true;
		HeartBuyText.text = "9";
		TweenManager.instance.Scale (HeartSet, 0f, 0.1f);
		TweenManager.instance.Scale (HeartBuy, 1f, 0.1f);
	}
	void HeartBuy2()
	{	
		HeartBuyModeType = 2;
		HeartBuyMode = true;
		HeartBuyText.text = "14";
		TweenManager.instance.Scale (HeartSet, 0f, 0.1f);
		TweenManager.instance.Scale (HeartBuy, 1f, 0.1f);
	}
	void HeartBuy3()
	{	
		HeartBuyModeType = 3;
		HeartBuyMode = true;
		HeartBuyText.text = "20";
		TweenManager.instance.Scale (HeartSet, 0f, 0.1f);
		TweenManager.instance.Scale (HeartBuy, 1f, 0.1f);
	}

	public void HeartBuyMode_Off ()
	{	
		HeartBuyMode = false;
		HeartBuyModeType = 0;
		TweenManager.instance.Scale (HeartSet, 1f, 0.1f);
		TweenManager.instance.Scale (HeartBuy, 0f, 0.1f);
	}
	void HeartBuyOK()
	{
		// With HeartBuyModeType 0, as after HeartBuyMode_Off or a finished purchase, pressing OK
		// does nothing.
		if (HeartBuyModeType == 1) 
		{
			HeartBuy1OK ();
		}
		else if (HeartBuyModeType == 2) 
		{
			HeartBuy2OK ();
		}
		else if (HeartBuyModeType == 3) 
		{
			HeartBuy3OK ();
		}
	}

	void CoinX_Message()
	{
		TweenManager.instance.Scale (CoinX, 0f, 0.1f);
		CoinXScaleAni = false;
	}
	void HeartBuy1OK()
	{
		// With 400 gold, pack 1 leaves 250. That amount is saved under "Gold" and shown in GoldT,
		// 9 hearts are added, and the panel returns to the pack list.
		if (GM.Gold >= 150) {

			long Num = 150;
			GM.Gold = GM.Gold - Num;

			CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gold", (int)GM.Gold);
			GM.GoldT.text = GM.Gold.ToString ();

			TimeCheck.Play_Heart = TimeCheck.Play_Heart + 9;

			HeartBuyModeType = 0;
			TweenManager.instance.Scale (HeartSet, 1f, 0.1f);
			TweenManager.instance.Scale (HeartBuy, 0f, 0.1f);

			HeartBuyMode = false;

		} else 
		{
			// Without enough gold, the CoinX notice scales in and CoinX_Message hides it a second
			// later. CoinXScaleAni keeps repeated presses from restarting the notice in the
			// meantime.
			if (!CoinXScaleAni) 
			{
				TweenManager.instance.Scale (CoinX, 1f, 0.1f);
				Invoke ("CoinX_Message", 1f);
				CoinXScaleAni = true;
			}


		}
	}
	void HeartBuy2OK()
	{
		if (GM.Gold >= 250) {

			long Num = 250;
			GM.Gold = GM.Gold - Num;

			CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gold", (int)GM.Gold);
			GM.GoldT.text = GM.Gold.ToString ();

			TimeCheck.Play_Heart = TimeCheck.Play_Heart + 14;

			HeartBuyModeType = 0;
			TweenManager.instance.Scale (HeartSet, 1f, 0.1f);
			TweenManager.instance.Scale (HeartBuy, 0f, 0.1f);
			HeartBuyMode = false;
		} else 
		{
			if (!CoinXScaleAni) 
			{
				TweenManager.instance.Scale (CoinX, 1f, 0.1f);
				Invoke ("CoinX_Message", 1f);
				CoinXScaleAni = true;
			}
		}
	}
	void HeartBuy3OK()
	{
		if (GM.Gold >= 300) {

			long Num = 300;
			GM.Gold = GM.Gold - Num;

			CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gold", (int)GM.Gold);
			GM.GoldT.text = GM.Gold.ToString ();

			TimeCheck.Play_Heart = TimeCheck.Play_Heart + 20;

			HeartBuyModeType = 0;
			TweenManager.instance.Scale (HeartSet, 1f, 0.1f);
			TweenManager.instance.Scale (HeartBuy, 0f, 0.1f);
			HeartBuyMode = false;
		} else 
		{
			if (!CoinXScaleAni) 
			{
				TweenManager.instance.Scale (CoinX, 1f, 0.1f);
				Invoke ("CoinX_Message", 1f);
				CoinXScaleAni = true;
			}
		}
	}
}
