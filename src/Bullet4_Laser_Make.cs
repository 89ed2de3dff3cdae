using UnityEngine;

/// <summary>
/// Spawns the laser prefab at the origin when this object wakes.
/// </summary>
public class Bullet4_Laser_Make : MonoBehaviour {
	public GameObject Bullet4_LaserOnPref;

	void Awake(){
		GameObject obj = Bullet4_LaserOnPref;
		Vector3 vec = new Vector3 (0,0,0);
		this.transform.position = vec;
		GameObject Bullet_LockOn;
		Bullet_LockOn = Instantiate(obj, vec,this.transform.rotation) as GameObject;
	}
}
