/*
 * Each time the object is enabled, pops Text from zero up to 1.1 scale over 0.8 seconds after a
 * 0.2 second delay. The curve's peak of 2 at the midpoint makes the text overshoot first.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
public class UI_Lobby_GameModeTextScale : MonoBehaviour {

	public GameObject Text;

	void OnEnable()
	{
		Text.transform.localScale = new Vector3 (0, 0, 0);

		Vector3 MaxScale = new Vector3 (1.1F, 1.1F, 1.1F);


		AnimationCurve curve2 = new AnimationCurve (
			new Keyframe (0, 0f, 1f, 1f),
			new Keyframe (0.5f, 2f, 1f, 1f),
			new Keyframe (1f, 1f, 1f, 0f)
		);
		TweenScale tweenScale2 = TweenScale.Begin (Text, 0.8f, MaxScale);
		tweenScale2.delay = 0.2f;
		tweenScale2.animationCurve = curve2;
	}
}
