/*
 * Follows the player and locks onto the first Enemy-tagged object entering its trigger. It turns
 * toward that target and fires pooled volleys while the shared ammo count in Play_Manager lasts. A
 * lock sets FireOn to 1, and Update then starts a repeating StartInvoke. Each StartInvoke spends
 * one ammo, optionally plays an effect and schedules Bullet_Rapid1to5 Fire calls, spaced by
 * Bullet_Rapid_IntervalTime. Fire places up to five pooled bullets at their fire positions. Losing
 * ammo, the target, range or the player cancels the schedules, and FireOn and Bullet_Ammo decide
 * when firing resumes.
 */
using UnityEngine;

public class Bullet3_LockOn : MonoBehaviour {
	public float FirstFireTime;
	public float fireRepeatingTime;
	public GameObject bullet;
	public Play_Manager GM;
	public int Bullet_Amount1to5;
	public int Bullet_Rapid1to5;
	public float Bullet_Rapid_IntervalTime;
	public int FireOn = 0;
	public GameObject Bullet_FirePosition1;
	public GameObject Bullet_FirePosition2;
	public GameObject Bullet_FirePosition3;
	public GameObject Bullet_FirePosition4;
	public GameObject Bullet_FirePosition5;
	public Bullet3_ObjectPool_LockOn Bullet3_ObjectPool_LockOn;
	private float Timer;
	public bool Bullet_Ammo=true;
	public GameObject PC;
	public bool FireEffect_On;
	public bool FireEffect_Single;
	public ParticleSystem PS;
	public float FireEffect_Time;
	float Distant_x,Distant_z,Distant_P;
	float Distant;
	public bool DistantCheckOn;
	public float DistantLimit;
	public AudioClip FireSound;

	void FireEffect(){
		PS.Play ();
		Invoke ("FireEffectStop", FireEffect_Time);
	}
	void FireEff_Single(){
		PS.Play ();
	}
	void FireEffectStop(){
		PS.Stop ();
	}

	/// <summary>
	/// Re-enabling clears the firing state and the lock, so firing restarts only after a new lock.
	/// </summary>
	void OnEnable(){
		Bullet_Ammo = true;
		FireOn = 0;
		LockOn = false;
	}
	void Awake(){
		// Play_Manager.Bullet is the shared ammo count that is read and decremented throughout
		// this class.
		GM = GameObject.Find("GameManager").GetComponent<Play_Manager>();
		Bullet3_ObjectPool_LockOn = GetComponent<Bullet3_ObjectPool_LockOn> ();
	}
	void StartInvoke(){
		// Charges one ammo per volley, not per bullet, and never drives the count below zero here.
		if(GM.Bullet>0){
			GM.Bullet = GM.Bullet - 1;
		}
		if (FireEffect_On == true) {
			FireEffect();
		}
		StartInvoke2 ();
	}
	void StartInvoke2(){
		for(int i=0;i<Bullet_Rapid1to5;i++){
			if (FireEffect_Single == true) {
				FireEff_Single ();
			}
			// Delays run 0, interval, 2×interval: three rapid shots with 0.1 fire at 0, 0.1 and
			// 0.2 s. The single effect plays at scheduling time, not at each shot.
			float delay = Bullet_Rapid_IntervalTime * i;
			Invoke ("Fire", delay);
		}
	}

	void OnDisable(){
		// Drops every pending Invoke and InvokeRepeating so nothing fires while inactive.
		CancelInvoke ();
	}
	public Transform Target;
	public bool LockOn;



	// Use this for initialization
	void Start () {
		PC = GameObject.FindGameObjectWithTag ("Now_Player");
	}

	void Update () {
		transform.position = PC.transform.position;
		// Running out of ammo stops all scheduled firing; the next block asks for it again once
		// ammo returns, if a target is locked.
		if(GM.Bullet <= 0){
			CancelInvoke();
			Bullet_Ammo = false;
		}
		if (Bullet_Ammo == false && GM.Bullet>0) {
			if (LockOn == true) FireOn = 1;
			Bullet_Ammo = true;
		}

		// FireOn works as a one-shot latch: the trigger (or a lock waiting for ammo or the player)
		// sets it to 1, and 2 stops InvokeRepeating from being stacked every frame.
		if (FireOn == 1) {
			InvokeRepeating("StartInvoke", FirstFireTime, fireRepeatingTime);
			FireOn = 2;
		}
	
		
		if (LockOn == true && Target != null && Target.gameObject.activeSelf == true) {
			Timer += Time.deltaTime;
			if (LockOn == true) {
				
				Vector3 relativePos = Target.position - transform.position;
				relativePos.Normalize ();
				
				Quaternion rotation = Quaternion.LookRotation (relativePos);
				// The factor 100×deltaTime is 2 at 0.02 s and is clamped to 1, so at typical frame
				// rates the turn snaps onto the target.
				transform.rotation = Quaternion.Slerp (transform.rotation, rotation, 100 * Time.deltaTime);
				
			}
		}		

		// A deactivated target, such as a pooled enemy that was removed, frees the lock so the
		// trigger can take a new one.
		if (Target != null && Target.gameObject.activeSelf ==false) {
			Target = null;
			LockOn = false;
			CancelInvoke();
		}

		if (DistantCheckOn == true && Target != null) {
			DistantCheck();
			// Out of range releases the lock and cancels firing, as a deactivated target does.
			if(Distant_P>DistantLimit){
				Target = null;
				LockOn = false;
				CancelInvoke();
			}
		}
		
		// A held lock asks for firing again, which starts once the player is back.
		if (PC.activeSelf ==false) {
			// While the player stays inactive, the repeating call started above is cancelled again
			// each frame; only after the player returns does it survive.
			CancelInvoke();
			if (LockOn == true) FireOn = 1;
		}
	}

	/// <summary>
	/// Compares the x plus z ground distance with DistantLimit: dx 3 and dz -4 give Distant_P 7.
	/// </summary>
	void DistantCheck(){
		Distant_x = transform.position.x - Target.transform.position.x;
		Distant_z = transform.position.z - Target.transform.position.z;
		if(Distant_x<0){
			Distant_x = Distant_x *-1;
		}
		if(Distant_z<0){
			Distant_z = Distant_z *-1;
		}
		Distant_P = Distant_x + Distant_z;
		if(Distant_P<0){
			Distant = Distant_P *-1;
		}else{
			Distant = Distant_P;
		}
	}
	
	void Fire()
	{
		// The sound plays once per Fire call, whatever the bullet count.
		Sound_Manager.instance.Sound_Source.PlayOneShot (FireSound);
		// Bullets are drawn one per position up to Bullet_Amount1to5; a null from the pool returns
		// early and skips the remaining positions for that shot.
		if(Bullet_Amount1to5>=1){
			GameObject bulletObj1 = this.Bullet3_ObjectPool_LockOn.current.GetpooledObject();
			if (bulletObj1 == null)
				return;
			
			bulletObj1.transform.position = Bullet_FirePosition1.transform.position;
			bulletObj1.transform.rotation = Bullet_FirePosition1.transform.rotation;
			bulletObj1.SetActive(true);
		}
		
		if(Bullet_Amount1to5>=2){
			GameObject bulletObj2 = this.Bullet3_ObjectPool_LockOn.current.GetpooledObject();
			if (bulletObj2 == null)
				return;
			
			bulletObj2.transform.position = Bullet_FirePosition2.transform.position;
			bulletObj2.transform.rotation = Bullet_FirePosition2.transform.rotation;
			bulletObj2.SetActive(true);
		}
		
		if(Bullet_Amount1to5>=3){
			GameObject bulletObj3 = this.Bullet3_ObjectPool_LockOn.current.GetpooledObject();
			if (bulletObj3 == null)
				return;
			
			bulletObj3.transform.position = Bullet_FirePosition3.transform.position;
			bulletObj3.transform.rotation = Bullet_FirePosition3.transform.rotation;
			bulletObj3.SetActive(true);
		}
		if(Bullet_Amount1to5>=4){
			GameObject bulletObj4 = this.Bullet3_ObjectPool_LockOn.current.GetpooledObject();
			if (bulletObj4 == null)
				return;
			
			bulletObj4.transform.position = Bullet_FirePosition4.transform.position;
			bulletObj4.transform.rotation = Bullet_FirePosition4.transform.rotation;
			bulletObj4.SetActive(true);
		}
		
		if(Bullet_Amount1to5>=5){
			GameObject bulletObj5 = this.Bullet3_ObjectPool_LockOn.current.GetpooledObject();
			if (bulletObj5 == null)
				return;
			
			bulletObj5.transform.position = Bullet_FirePosition5.transform.position;
			bulletObj5.transform.rotation = Bullet_FirePosition5.transform.rotation;
			bulletObj5.SetActive(true);
		}
	}

	void OnTriggerEnter(Collider other){
		// The LockOn guard keeps the first target, so later enemies are ignored until the lock is
		// released.
		if(LockOn == false && other.gameObject.tag == "Enemy"){
			Target = other.transform;
			LockOn = true;
			FireOn = 1;
		}
	}
}
