/*
 * Deactivates the whole Root object when this child trigger touches an Enemy-tagged collider.
 */
using UnityEngine;

public class Bullet2_GuidedMissile_false : MonoBehaviour {

	public GameObject Root;

	void OnTriggerEnter(Collider other) {
		if( other.gameObject.tag == "Enemy"){
			Root.gameObject.SetActive(false);
		}
	}
}
