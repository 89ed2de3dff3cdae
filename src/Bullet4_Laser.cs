/*
 * Drives a pulsed laser that sits on the player. OnEnable schedules FireO every FireRate to turn
 * the beam and damage spot on, and FireX plus a shrink tween end each pulse after FireStopRate.
 * DamageO toggles the damage spot every DamageRate. Each frame Update casts a ray from
 * FirePosition and stretches the beam to the ground distance of an Enemy hit, or to LaserEndPos
 * otherwise, placing the damage spot to match. Firing time costs shared ammo. Losing ammo or the
 * player stops the schedules, which restart when they come back.
 */
using UnityEngine;

public class Bullet4_Laser : MonoBehaviour {
	public GameObject Laser;
	public GameObject FirePosition;
	public GameObject LaserEndPoint;
	public GameObject LaserEndPos;
	public bool FireOn = false;
	public float FireStartTime;
	public float FireRate;
	public float FireStopRate;
	public GameObject DamageSpot;
	public float DamageRate;
	public GameObject Root;
	public Play_Manager GM;
	public GameObject LaserHit_Effect;
	public AudioClip FireSound;

	bool a=false;
	RaycastHit hit;
	public float Ta;
	bool ReFire;
	bool PC_Die=false;
	public GameObject StartBone;
	public float hitdistance;
	public float LazerSpeed;
	float Distant_x,Distant_z,Distant_P;
	public float Distant;
	float Distant_x2,Distant_z2,Distant_P2;
	public float Distant2;
	public float DistantLimit;
	public GameObject PC;
	public GameObject Root_Pos;

	void OnEnable(){
		PC_Die = false;
		PC = GameObject.FindGameObjectWithTag ("Now_Player");
		GM = GameObject.Find("GameManager").GetComponent<Play_Manager>();
		// Multiplies the beam's x scale by 0.1 almost at once, on every OnEnable call.
		iTween.ScaleBy(Laser, iTween.Hash("x",.1f,"time",0.01f,"easetype", "linear"));
		InvokeRepeating ("FireO", FireStartTime, FireRate);
		InvokeRepeating ("DamageO", DamageRate, DamageRate);
	}
	void OnDisable(){
		CancelInvoke ();
	}
	void FireO(){
		Sound_Manager.instance.Sound_Source.PlayOneShot (Sound_Manager.instance.LaserFireSound);
		FireOn = true;
		iTween.ScaleTo(Root, iTween.Hash("x", 1f,"time", .3,"easetype", "linear"));
		Invoke ("FireX", FireStopRate);
		// The 0.2 s shrink starts 0.2 s before FireX, so it ends as the beam switches off:
		// FireStopRate 1 fades at 0.8 and turns off at 1.0.
		Invoke ("LaserFade", FireStopRate-0.2f);
		Laser.gameObject.SetActive (true);
		if(!DamageSpot.activeSelf){
			DamageSpot.gameObject.SetActive(true);
		}
	}
	void FireX(){
		FireOn = false;
		Laser.gameObject.SetActive (false);
		DamageSpot.gameObject.SetActive(false);
	}
	void LaserFade(){
		iTween.ScaleBy(Root, iTween.Hash("x",.01f,"time",.2,"easetype", "linear"));
	}
	/// <summary>
	/// Flips the spot's active state each DamageRate, so it is on in alternate periods.
	/// </summary>
	void DamageO(){
		if(DamageSpot.activeSelf){
			DamageSpot.gameObject.SetActive(false);
		}else{
			DamageSpot.gameObject.SetActive(true);
		}
	}
	void BulletCheck(){
		Ta = Ta + Time.deltaTime;
	}

 	void Update(){
		// These distances use the hit stored by the previous frame's raycast, because the ray is
		// cast later in Update.
		if (hit.transform != null) {
			DistantCheck();
			DistantCheck2();
		}
		

		// ReFire remembers that firing stopped for lack of ammo (ending the pulse), so FireO and
		// DamageO are rescheduled once ammo returns.
		if (GM.Bullet <= 0) {
			CancelInvoke (); 
			ReFire = true;
			FireX ();
		} else if(GM.Bullet>0 && ReFire){
			InvokeRepeating ("FireO", FireStartTime, FireRate);
			InvokeRepeating ("DamageO", DamageRate, DamageRate);
			ReFire = false;
		}

		Root_Pos.transform.position = PC.transform.position;
		Root_Pos.transform.rotation = PC.transform.rotation;

		// PC_Die latches so the stop runs once per death; on return, OnEnable reschedules firing
		// and clears the latch.
		if (PC.activeSelf == false && PC_Die == false) {
			FireX();
			CancelInvoke();
			PC_Die = true;
		}
		if(PC.activeSelf == true && PC_Die == true){
			OnEnable();
		}

		if (FireOn == false) {
			// While the beam is off, the damage spot waits at a fixed far point.
			DamageSpot.transform.position = new Vector3(-100,-100,-100);
		} else {
			BulletCheck();
			// Ta adds up firing time over the pulses; every full second costs one ammo and then
			// resets.
			if (Ta >= 1) {
				GM.Bullet = GM.Bullet - 1;
				Ta = 0;
			}
			
		
		}
		// Runs every frame, firing or not, so the hit is ready for the next frame's distance
		// checks.
		Physics.Raycast(FirePosition.transform.position, FirePosition.transform.forward, out hit); //Raycast 쏘는 부분
		Debug.DrawRay(transform.position,FirePosition.transform.forward*hit.distance, Color.red, 14);

		if (FireOn == true && Physics.Raycast(FirePosition.transform.position, FirePosition.transform.forward, out hit)) {
			if(hit.transform.tag == "Enemy"){
				Transform hitenemy = hit.transform;
				Debug.Log (hitenemy.gameObject.name);
				if(hitenemy.gameObject.activeSelf == false){
					LaserEndPoint.transform.position = LaserEndPos.transform.position;
					DamageSpot.transform.position = LaserEndPos.transform.position;
				}else{
					hitdistance = hit.distance;
					float result = Distant - Distant_P2;  
					// Beam length is set from the ground distance to the hit, less 0.5 so it ends
					// short of the enemy.
					LaserEndPoint.transform.localPosition = new Vector3(Distant_P-0.5f,0,0);
					DamageSpot.transform.position = hit.transform.position;
				}	
			}else{
				LaserEndPoint.transform.position = LaserEndPos.transform.position;
				DamageSpot.transform.position = LaserEndPos.transform.position;
			}
		}
	}
	void DistantCheck(){
		Distant_x = hit.transform.position.x - FirePosition.transform.position.x;
		Distant_z = hit.transform.position.z - FirePosition.transform.position.z;
		if(Distant_x<0){
			Distant_x = Distant_x *-1;
		}
		if(Distant_z<0){
			Distant_z = Distant_z *-1;
		}
		// Straight-line ground distance that ignores y: dx 3 and dz -4 give 5.
		Distant_P = new Vector3(Distant_x, 0, Distant_z).magnitude;
		if(Distant_P<0){
			Distant = Distant_P *-1;
		}else{
			Distant = Distant_P;
		}
	}
	void DistantCheck2(){
		// Measures the x plus z ground distance from the player to the beam end.
		Distant_x2 = PC.transform.position.x - LaserEndPoint.transform.position.x;
		Distant_z2 = PC.transform.position.z - LaserEndPoint.transform.position.z;
		if(Distant_x2<0){
			Distant_x2 = Distant_x2 *-1;
		}
		if(Distant_z2<0){
			Distant_z2 = Distant_z2 *-1;
		}
		Distant_P2 = Distant_x2 + Distant_z2;
		if(Distant_P2<0){
			Distant2 = Distant_P2 *-1;
		}else{
			Distant2 = Distant_P2;
		}
	}
}
