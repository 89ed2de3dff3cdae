/*
 * Eases a coin toward the object named "UIGoldPlusTarget" and deactivates it HideTime seconds
 * after Hide is called.
 */
using UnityEngine;

public class Lobby_UI_GoldPlusMove : MonoBehaviour {
	public float Speed;
	public Transform Target;
	public float TurnSpeed;

	private Vector3 Tar;

	public float HideTime;

	void Start () {
		Target = GameObject.Find ("UIGoldPlusTarget").transform;
		// The target position is cached once in Start, so the coin heads for where the target
		// stood when the coin first started.
		Tar = new Vector3 (Target.transform.position.x, Target.transform.position.y, Target.transform.position.z);


	}
	
	// Update is called once per frame
	void Update () {
		gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, Tar, Speed*Time.deltaTime);
	}
	public void Hide()
	{
		Invoke ("HideStart", HideTime);

	}
	void HideStart()
	{
		gameObject.SetActive (false);

	}
}
