/*
 * Moves one gacha list entry between a base slot and an enlarged slot, depending on whether it
 * sits in the trigger named "Check_Box_SizeCheck". CheckNum holds the state. Entering the trigger
 * sets it to 1 and records the entry's number in Game_Manager, and leaving resets it to 0. Update
 * eases toward the slot that matches the state.
 */
using UnityEngine;

public class Lobby_UI_Gacha_Size : MonoBehaviour {
	public int CheckNum;
	public GameObject Gacha;

	public Transform PosBase;
	public Transform PosSizeUp;
	public Vector3 PosSizeUp_Vecter3;
	private Vector3 PosBase_Vecter3;

	public float Speed;

	// Use this for initialization
	void Start () {
		// The size-up target is captured once, with x forced to 0. The base target is re-read
		// every frame in Update, so it follows PosBase.
		PosSizeUp_Vecter3 = new Vector3 (0, PosSizeUp.transform.position.y, PosSizeUp.transform.position.z);
		PosBase_Vecter3 = new Vector3 (PosBase.transform.position.x, PosBase.transform.position.y, PosBase.transform.position.z);
	}

	// Update is called once per frame
	void Update () {
		if (CheckNum == 1) {
			Gacha.gameObject.transform.position = Vector3.Lerp (Gacha.gameObject.transform.position, PosSizeUp_Vecter3, Speed * Time.deltaTime);
		} else if (CheckNum == 0) {
			PosBase_Vecter3 = new Vector3 (PosBase.transform.position.x, PosBase.transform.position.y, PosBase.transform.position.z);
			Gacha.gameObject.transform.position = Vector3.Lerp (Gacha.gameObject.transform.position, PosBase_Vecter3, Speed * Time.deltaTime);
		}
	}
	void OnTriggerEnter(Collider other) {
		if (CheckNum == 0) {
			if (other.gameObject.name == "Check_Box_SizeCheck") {
				CheckNum = CheckNum + 1;
				// The centred entry is the lobby's chosen unit.
				GameObject.FindGameObjectWithTag ("GameManager").GetComponent<Game_Manager> ().Selected_GachaNum = int.Parse (Gacha.GetComponent<Lobby_UI_Cacha_List_Setting> ().This_GachaNum);
			}
		}


	}

	void OnTriggerExit(Collider other) {
		if (CheckNum != 0) {

				if (other.gameObject.name == "Check_Box_SizeCheck") {
					CheckNum = 0;
				}
		}

	}
}
