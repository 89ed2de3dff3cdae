using UnityEngine;

/// <summary>
/// Spawns the laser prefab at the origin when this object wakes.
/// </summary>
public class Bullet4_Laser_Make : MonoBehaviour {
	public GameObject Bullet4_LaserOnPref;

	void Awake(){
		Vector3 vec = new Vector3 (0,0,0);
		this.transform.position = vec;
		GameObject Bullet_Laser;
		Bullet_Laser = Instantiate(Bullet4_LaserOnPref, vec,this.transform.rotation);
	}
}
