/*
 * Flies forward until it explodes. OnEnable schedules Boom after BoomTimer; Boom swaps the bullet
 * for the explosion object and stops movement. BoomOff later deactivates everything, and OnDisable
 * restores the bullet, life and flags for reuse. Enemy or Now_Player triggers explode it early,
 * but only when Bullet_Life is at or below zero.
 */
using UnityEngine;

public class Bullet6_Boom : MonoBehaviour {
	public bool Player_Fire;
	public bool Enemy_Fire;
	public float Bullet_Speed;
	public int Bullet_Life;
	private int bullet_LifeMax;
	private int Collider_Check;
	public GameObject Bullet_Obj;
	public GameObject Boom_Obj;
	public float BoomTimer;
	public float BoomOffTimer;
	bool BoomOn;
	public GameObject Eff;

	public void Eff_play(){
		ParticleSystem PS = Eff.GetComponent<ParticleSystem> ();
		PS.Play ();

	}

	void OnEnable(){
		if(Boom_Obj.activeSelf){
			Boom_Obj.gameObject.SetActive (false);
		}
		Invoke ("Boom", BoomTimer);
		Collider_Check = 1;
		Invoke ("Boom", BoomTimer);
	}
	// Use this for initialization
	void Start () {
		// Captures the inspector life once, so OnDisable and hits can restore it.
		bullet_LifeMax = Bullet_Life;
	}
	
	void Boom(){
		Boom_Obj.gameObject.SetActive (true);
		Bullet_Obj.gameObject.SetActive (false);
		BoomOn = true;
		Invoke ("BoomOff", BoomOffTimer);
	}
	void BoomOff(){
		Boom_Obj.gameObject.SetActive (false);
		this.gameObject.SetActive (false);
	}
	void OnDisable(){
		Bullet_Obj.SetActive (true);
		BoomOn = false;
		CancelInvoke ();
		Bullet_Life = bullet_LifeMax;
	}

	void OnTriggerEnter(Collider other) {
		if( other.gameObject.tag == "Enemy" && Player_Fire == true && Bullet_Life <= 0 ){
			Bullet_Life = Bullet_Life -1;
			Collider_Check = 2;
			Bullet_Life = bullet_LifeMax;
			CancelInvoke ();
			BoomOn = true;
			Boom ();
		}
		if( other.gameObject.tag == "Now_Player" && Enemy_Fire == true && Bullet_Life <= 0 ){
			Bullet_Life = Bullet_Life -1;
			Collider_Check = 2;
			Bullet_Life = bullet_LifeMax;
			CancelInvoke ();
			Boom ();
		}
	}
	void OnTriggerExit(Collider other) {
		Collider_Check = 1;
	}
	void Update () {
		// After Boom sets BoomOn, the object stays in place while the explosion shows.
		if (BoomOn == false) {
			transform.Translate(Vector3.forward * Bullet_Speed * Time.deltaTime);
		}
	}
}
