/*
 * Moves itself to the world origin on Awake and spawns one lock-on prefab there with its rotation.
 */
using UnityEngine;

public class Bullet3_LockOn_Make : MonoBehaviour {
	public GameObject Bullet3_LockOnPref;

	// Use this for initialization
	void Awake(){
		Vector3 vec = new Vector3 (0,0,0);
		this.transform.position = vec;
		GameObject Bullet_LockOn;
		Bullet_LockOn = Instantiate(Bullet3_LockOnPref, vec,this.transform.rotation);
	}
}
