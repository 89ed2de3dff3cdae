/*
 * Pulsed laser whose beam always reaches LaserEndPos instead of stopping at hits. Start schedules
 * FireO every FireRate and DamageO every DamageRate after 1 s. Each pulse turns the beam on, grows
 * Root, and ends after FireStopRate, with a shrink starting 0.2 s earlier. While firing, Update
 * puts the damage spot at the beam end, charges one ammo per accumulated second and follows the
 * player. Running out of ammo cancels the schedules until ammo returns.
 */
using UnityEngine;

public class Bullet4_PenetrateLaser : MonoBehaviour {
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
	public Play_Manager GM;
	public GameObject PC;
	public GameObject Root;
	public float Ta;
	public GameObject Root_Pos;
	bool ReFire;
	// Use this for initialization
	void Start () {
		PC = GameObject.FindGameObjectWithTag ("Now_Player");
		iTween.ScaleBy(Laser, iTween.Hash("x",.1f,"time",0.01f,"easetype", "linear"));
		InvokeRepeating ("FireO", FireStartTime, FireRate);
		InvokeRepeating ("DamageO", 1, DamageRate);
		GM = GameObject.Find("GameManager").GetComponent<Play_Manager>();

	}

	void FireO(){
		// Each pulse also flips the damage spot once, besides the repeating toggle.
		DamageO ();
		FireOn = true;
		iTween.ScaleTo(Root, iTween.Hash("x", 1f,"time", .3,"easetype", "linear"));
		Laser.gameObject.SetActive (true);
		Invoke ("FireX", FireStopRate);
		Invoke ("LazerFade", FireStopRate-0.2f);
	}
	void LazerFade(){
		iTween.ScaleBy(Root, iTween.Hash("x",.01f,"time",.2,"easetype", "linear"));
	}
	void FireX(){
		FireOn = false;
		Laser.gameObject.SetActive (false);
	}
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

	void Update () {
		// Stops every schedule and ends the pulse when ammo runs out; ReFire restarts both the
		// pulse and the damage toggle.
		if (GM.Bullet <= 0) {
			CancelInvoke (); 
			ReFire = true;
			FireX ();
		} else if (GM.Bullet > 0 && ReFire == true) {
			InvokeRepeating ("FireO", FireStartTime, FireRate);
			InvokeRepeating ("DamageO", 1, DamageRate);
			ReFire = false;
		}

		Root_Pos.transform.position = PC.transform.position;
		Root_Pos.transform.rotation = PC.transform.rotation;

		if(FireOn == true){
			BulletCheck();
			if(Ta>=1){
				GM.Bullet = GM.Bullet-1;
				Ta = 0;
			}
			// Takes the end point before it is updated below, so the spot uses last frame's end
			// position.
			DamageSpot.transform.position = LaserEndPoint.transform.position;
			RaycastHit hit;
			Physics.Raycast(FirePosition.transform.position, FirePosition.transform.forward, out hit);
			Debug.DrawRay(transform.position,FirePosition.transform.forward, Color.blue, 100);
			LaserEndPoint.transform.position = LaserEndPos.transform.position;
		}else if (FireOn == false) {
			// Parks the spot at a fixed far point while the beam is off.
			DamageSpot.transform.position = new Vector3(0,-100,-100);
		}
	}
}
