/*
 * Moves a projectile forward each frame at a speed that ramps from SpeedMin toward SpeedMax. While
 * Homing is set and the target is active, it turns toward the target with a turn rate that also
 * ramps up, and it counts that homing time, deactivating itself once the count passes TimerForDel.
 * HomingX switches Homing off after HomingTime, and OnEnable resets the state for pooled reuse.
 */
using UnityEngine;

public class Bullet2_GuidedMissile : MonoBehaviour {
	public float SpeedMin;
	public float SpeedMax;
	public float Change_Speed;
	public GameObject DontTouchSpeed;
	public float Speed;
	public Transform Target;
	public float HomingSpeedMin;
	public float HomingSpeedMax;
	public float HomingChange_Speed;
	public GameObject DontTouchHomingturnSpeed;
	public float HomingTurnSpeed;
	public float HomingTime;
	public bool Homing;
	public Vector3 disvec;
	public float TimerForDel;
	float Timer=0;
	public float DistantLimit;
	public float Distant;
	float Distant_x,Distant_z;
	public bool HomingT=false;

	void HomingTurnSpeedUp(){
		// Can overshoot the cap by one frame's step: for example, HomingTurnSpeed 9.9, max 10,
		// change 20 and deltaTime 0.02 give 10.3.
		if(HomingTurnSpeed<HomingSpeedMax){
			HomingTurnSpeed=HomingTurnSpeed+HomingChange_Speed * Time.deltaTime;
		}
	}
	void SpeedUp(){
		if(Speed<SpeedMax){
			Speed=Speed+Change_Speed * Time.deltaTime;
		}
	}

	public void HomingX(){
		Invoke ("HomingXrun", HomingTime);
	}
	void HomingXrun(){
		Homing = false;
	}

	// Update is called once per frame
	void Update () {
		SpeedUp ();

		// Timer only advances in the homing branch, so a missile that never homes is not removed
		// by this check.
		if (Timer > TimerForDel) {
			this.gameObject.SetActive(false);
		}else if(Homing == true && Target.gameObject.activeSelf == true){   
			Timer += Time.deltaTime;
			if(Homing == true){
				HomingTurnSpeedUp();
				HomingT = true;
				Vector3 relativePos = Target.position - transform.position;
				relativePos.Normalize ();
				
				Quaternion rotation = Quaternion.LookRotation (relativePos);
				// With HomingTurnSpeed 5 and deltaTime 0.02 the factor is 0.1, closing a tenth of
				// the remaining angle per frame; Slerp clamps factors above 1 to a snap.
				transform.rotation = Quaternion.Slerp (transform.rotation, rotation, HomingTurnSpeed * Time.deltaTime);
				transform.Translate (Vector3.forward * Speed * Time.deltaTime);
				
			}
		}else{
			transform.Translate (Vector3.forward * Speed * Time.deltaTime);
		}
	}
	/// <summary>
	/// Uses the x plus z ground distance: dx -3 and dz 4 give 7, and anything below DistantLimit
	/// deactivates the missile.
	/// </summary>
	void DistantCheck(){
		if (Homing == true) {
			Distant_x = Target.transform.position.x - this.transform.position.x;
			Distant_z = Target.transform.position.z - this.transform.position.z;
			if(Distant_x<0){
				Distant_x = Distant_x *-1;
			}
			if(Distant_z<0){
				Distant_z = Distant_z *-1;
			}
			float temp = Distant_x + Distant_z;
			if(temp<0){
				Distant = temp *-1;
			}else{
				Distant = temp;
			}
			if(Distant<DistantLimit){
				this.gameObject.SetActive(false);
			}
		}
	}

	void OnTriggerEnter(Collider other){
		if( other.gameObject.tag == "Enemy"){
			this.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Pooled reuse: clears the previous target and resets both speeds to their minimums and the
	/// homing timer, so each launch starts slow and flies its full time.
	/// </summary>
	void OnEnable(){
		if(Target != null){
			Target = null;
			Homing = false;
		}
		Speed = SpeedMin;
		HomingTurnSpeed = HomingSpeedMin;
		HomingT = false;
		Timer = 0;

	}
}
