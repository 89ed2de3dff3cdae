/*
 * Switches the lobby between two game modes, saved under "GameMode" in ObscuredPrefs, and relabels
 * the mode button. Start reloads the saved mode and shows the tag-mode button once "Gacha_Amount"
 * is at least 8. Each ChangeMode call plays the button sound, pops the mode text in, flips the
 * value between 0 and 1 and saves it at once.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class Lobby_UI_GameMode : MonoBehaviour {


	public AudioSource Sound_Source;

	public GameObject GameMode_Lock;
	public GameObject GameMode_Button;

	public UILabel GameMode_Lable;

	public int GameMode;


	public GameObject Text;
	public GameObject TagModeButton;

	void Start () {
		GameMode = ObscuredPrefs.GetInt ("GameMode");
		Sound_Source = GetComponent<AudioSource> ();

		int Num = ObscuredPrefs.GetInt ("Gacha_Amount");
		if (Num >= 8) {
			TagModeButton.SetActive (true);
		}
	}
	public void ChangeMode()
	{
		Sound_Source.PlayOneShot (Sound_Manager.instance.UI_Button);
		// A saved value other than 0 or 1 matches neither branch, so the press only plays the
		// sound.
		if (GameMode == 0) {
			Text.transform.localScale = new Vector3 (0, 0, 0);

			Vector3 MaxScale = new Vector3 (1.1F, 1.1F, 1.1F);


			// The middle key at 1.3 makes the text overshoot before it settles at MaxScale when
			// the 0.4 second tween ends.
			AnimationCurve curve2 = new AnimationCurve (
				                       new Keyframe (0, 0f, 1f, 1f),
				                       new Keyframe (0.5f, 1.3f, 1f, 1f),
				                       new Keyframe (1f, 1f, 1f, 0f)
			                       );
			TweenScale tweenScale2 = TweenScale.Begin (Text, 0.4f, MaxScale);
			tweenScale2.delay = 0.2f;
			tweenScale2.animationCurve = curve2;

			GameMode = 1;
			ObscuredPrefs.SetInt ("GameMode", 1);

			GameMode_Lable.text = "Tag Mode";
		} else if (GameMode == 1) {
			Text.transform.localScale = new Vector3 (0, 0, 0);

			Vector3 MaxScale = new Vector3 (1.1F, 1.1F, 1.1F);


			AnimationCurve curve2 = new AnimationCurve (
				                       new Keyframe (0, 0f, 1f, 1f),
				                       new Keyframe (0.5f, 1.3f, 1f, 1f),
				                       new Keyframe (1f, 1f, 1f, 0f)
			                       );
			TweenScale tweenScale2 = TweenScale.Begin (Text, 0.4f, MaxScale);
			tweenScale2.delay = 0.2f;
			tweenScale2.animationCurve = curve2;

			GameMode = 0;
			ObscuredPrefs.SetInt ("GameMode", 0);

			GameMode_Lable.text = "Acade Mode";
		
		}

	}




}
