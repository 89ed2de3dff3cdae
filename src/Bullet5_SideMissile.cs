/*
 * Runs a reusable side missile launched from the player. Start detaches Root, and LateUpdate keeps
 * Root on the player while the player is active and ammo remains. Each cycle the missile eases
 * toward Phase2Pos for Phase1EndTime seconds, then detaches and flies forward at MssileSpeed.
 * Every MissleReFireTime seconds it is reactivated, reparented and reset to Phase1Pos. Without
 * player or ammo it is hidden.
 */
using UnityEngine;

public class Bullet5_SideMissile : MonoBehaviour {
	public bool FireSoundOn;
	public GameObject Root;
	public GameObject Missile;
	public GameObject Phase2Pos;
	public GameObject Phase1Pos;
	public float Phase1Speed;
	public bool PhaseChange;
	public GameObject PC;
	public float MssileSpeed;
	public Play_Manager GM;
	public float Phase1EndTime;
	float Phase1Time;
	public float MissleReFireTime;
	float MissleDestroyTime;

	// Use this for initialization
	void OnEnable () {
		Missile.transform.position = Phase1Pos.transform.position;
		Missile.transform.rotation = Phase1Pos.transform.rotation;
	}
	void Start(){
		GM = GameObject.Find("GameManager").GetComponent<Play_Manager>();

		Root.transform.parent = null;
		PC = GameObject.FindGameObjectWithTag ("Now_Player");
	}

	void LateUpdate (){
		if (PC.activeSelf == true && GM.Bullet > 0) {
			MissleDestroyTime += Time.deltaTime;
			
			Root.transform.position = PC.transform.position;
			Root.transform.rotation = PC.transform.rotation;


			if(Phase1Time > Phase1EndTime){
				PhaseChange = true;
				Phase1Time = 0;
			}
			if (PhaseChange == false) {
				// Each frame closes a fixed share of the gap: deltaTime 0.02 and Phase1Speed 5
				// cover a tenth of it.
				Missile.transform.position = Vector3.Lerp (Missile.transform.position, Phase2Pos.transform.position, Time.deltaTime * Phase1Speed);
				Phase1Time += Time.deltaTime;
			}else{
				if(Missile.transform.parent != null){
					Missile.transform.parent = null;
				}
				Missile.transform.Translate (Vector3.forward * MssileSpeed * Time.deltaTime);
			}
			if(MissleDestroyTime>MissleReFireTime){
				MissleDestroyTime = 0;
				// The timer was just zeroed, so only FireSoundOn decides whether the sound plays
				// and one ammo is charged.
				if(MissleDestroyTime == 0 && FireSoundOn == true){
					Sound_Manager.instance.Sound_Source.PlayOneShot (Sound_Manager.instance.SideMissileFireSound);
					GM.Bullet = GM.Bullet-1;
				}
				if(Missile.gameObject.activeSelf == false){
					Missile.gameObject.SetActive(true);
				}
				Missile.transform.parent = Root.transform;
				PhaseChange = false;
				Missile.transform.position = Phase1Pos.transform.position;
				Missile.transform.rotation = Phase1Pos.transform.rotation;
			}
			
		} else {
			Missile.SetActive(false);
		}
	}

}
