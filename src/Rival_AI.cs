/*
 * Controls a rival that chases the player, switching between homing and straight flight, and is
 * knocked out by bullets. Start links it to Play_Manager and the player, derives its base speed
 * from the player's move speed and sets life by game mode. Each frame, Move either steers toward
 * the player or flies straight, and DistantCheck measures the gap and switches homing off when
 * close. Update then tunes speed and turn rate from that gap. Bullet triggers feed Damage, which
 * flashes the model or, at zero life, plays effects and sound, deactivates the rival and asks
 * Play_Manager for the next one.
 */
using UnityEngine;
using System.Collections;

public class Rival_AI : MonoBehaviour {

	public enum DestorySound_Type
	{
		Set1,
		Set2,
		Set3,
		Set4,
	}

	public float Life;

	public float LifeBase;

	public bool ChallengeMode;

	public bool NoSpeedUp;

	public float Speed;
	public float SpeedUp;

	public float HomingTurnSpeed;
	public float HomingTurnSpeedMax;
	public float HomingTurnSpeedMin;

	public Transform Target;

	public bool HomingType_Straight;
	public bool HomingType_Turn;

	public float MinDis;
	bool Homing;

	public Vector3 disvec;

	float Distant_x;
	float Distant_z;
	float Distant_P;

	public float Distant;
	public float DistantLimit;

	public float Timer;
	float TurnTimer;

	public Play_Manager GM;
	public float baseSpeed;

	public int Coin_Chance;
	float DamagePoint;

	bool HitEffOn;
	public DestorySound_Type DestorySoundType;

	public GameObject BossModeling;
	public Material Base;
	public Texture Normal;
	public Texture Hit;

	float LifeReset;

	void OnDisable()
	{
		Life = LifeBase;
		Base.mainTexture = Normal;
		HitEffOn = false;
		// Only the mode-3 repeating direction call is cancelled here.
		CancelInvoke("Gamemode3Direction");
	}

	void OnEnable()
	{

		if(Data_Singleton.instance.GameMode == 3)
		{
			// In mode 3 the boss direction pointer is re-aimed at this rival every 3 s while play
			// is running.
			InvokeRepeating("Gamemode3Direction",3,3);
		}

		transform.parent = null;
		Homing = true;

		if(Data_Singleton.instance.GameMode == 4)
		{
			// OnEnable runs before Start on first activation, so Start's mode-4 value of 10
			// replaces this doubling once; on later enables life doubles from LifeBase, e.g. 10,
			// then 20, then 40.
			Life = Life + Life;
			LifeBase = Life;
		}

		
	}

	void Start () {
		GM = GameObject.FindWithTag("Play_Manager").GetComponent<Play_Manager>();
		GM.BossDirection.Target = this.gameObject;

		// The 0.2 is removed again unless NoSpeedUp is set; a player speed of 5 gives 5 normally
		// and 5.2 with NoSpeedUp.
		Speed = PC_Ctrl.pc_ctrl._MoveSpeed + 0.2f;
		Target = PC_Ctrl.pc_ctrl.transform;

		if(!NoSpeedUp)
		{
			Speed = Speed - (0.2f);
		}

		baseSpeed = Speed;

		Base = BossModeling.GetComponent<Renderer>().material;

		if(Data_Singleton.instance.GameMode == 3)
		{
			Life = Data_Singleton.instance.RivalLife;
			ChallengeMode = true;
		}

		else if(Data_Singleton.instance.GameMode == 4)
		{
			Life = 10;
		}

		LifeBase = Life;


	}

	void Gamemode3Direction()
	{
		if(GM.GamePlay)
		{
			GM.BossDirection.Target = this.gameObject;

			GM.BossDirection.gameObject.SetActive(true);
		}
	}

	void Update()
	{

		Move();
		DistantCheck();

		// When far away, turn rate climbs by 0.05 and speed by 0.02 per frame up to their caps.
		// When close, speed decays toward baseSpeed and turn rate drops below HomingTurnSpeedMin.
		// At exactly MinDis neither branch runs.
		if(Distant > MinDis)
		{
			if(HomingTurnSpeed < HomingTurnSpeedMax)
			{
				HomingTurnSpeed = HomingTurnSpeed + 0.05f;
			}

			if(Speed < (baseSpeed + SpeedUp))
			{
				Speed = Speed + 0.02f;
			}
		}

		else if(Distant < MinDis)
		{
			if(Speed > baseSpeed)
			{
				Speed = Speed - 0.02f;
			}

			HomingTurnSpeed = HomingTurnSpeedMin - 0.1f;
		}



	}
	void turnningMove()
	{
		transform.Translate (Vector3.forward * Speed * Time.deltaTime);
		
		TurnTimer = TurnTimer + Time.deltaTime;
		// After Timer seconds of straight flight homing resumes, though DistantCheck later in the
		// same Update switches it off again if the rival is still inside DistantLimit.
		if(TurnTimer > Timer)
		{
			Homing = true;
			TurnTimer = 0;
		}
		
	}
	void STmove()
	{
		transform.Translate (Vector3.forward * Speed * Time.deltaTime);

	}
	void DistantCheck()
	{
		// Distance is the sum of |dx| and |dz|, ignoring height; dx of -3 and dz of 4 give 7.
		Distant_x = Target.transform.position.x - transform.position.x;
		Distant_z = Target.transform.position.z - transform.position.z;
		
		if(Distant_x < 0)
		{
			Distant_x = Distant_x*-1;
		}
		if(Distant_z < 0)
		{
			Distant_z = Distant_z*-1;
		}
		Distant_P = Distant_x + Distant_z;
		
		if(Distant_P < 0)
		{
			Distant = Distant_P*-1;
		}
		else
		{
			Distant = Distant_P;
		}
		
		// Once within DistantLimit, Move stops homing: the rival flies straight on and homes again
		// after Timer (turnningMove).
		if(Distant < DistantLimit)
		{
			Homing = false;
		}
	}
	void Move()
	{
		if(Homing)
		{
		
			Vector3 dir = Target.position - transform.position;
			
			dir.Normalize ();
			
			Quaternion tr = Quaternion.LookRotation(dir);
			
			// Slerp by HomingTurnSpeed times deltaTime turns a share of the remaining angle each
			// frame, so a higher turn speed curves in more tightly.
			transform.rotation = Quaternion.Slerp(transform.rotation, tr, HomingTurnSpeed * Time.deltaTime);
			
			
			transform.Translate (Vector3.forward * Speed * Time.deltaTime);
		}
		else
		{
			turnningMove();
		}
		
	}

	public IEnumerator HitEff()
	{
		Base.mainTexture = Hit;
		HitEffOn = true;
		yield return new WaitForSeconds(0.1f);
		Base.mainTexture = Normal;
		HitEffOn = false;
	}

	void Damage_Effect()
	{
		GetComponent<Effect_Destroy>().Damage_Effect();
	}


	void Destroy_Effect() 
	{
		GetComponent<Effect_Destroy>().Destroy_Effect();
	}
	public void Damage()
	{
		Damage_Effect();

		// DamagePoint is set by OnTriggerEnter from the bullet's Bullet_Power just before this
		// call.
		Life = Life - DamagePoint;
		if(Life <= 0)
		{
			if(Data_Singleton.instance.GameMode == 5)
			{
				Life = Life * 1.4f;
			}

			Destroy_Effect();
			Destory_Sound();
			Reset();
			// Deactivation runs OnDisable, which restores Life to LifeBase before the manager is
			// asked for the next rival.
			this.gameObject.SetActive(false);

			if(Data_Singleton.instance.GameMode == 3)
			{
				GM.RivalNext();
			}
			else
			{
				GM.RivalModeNext();
			}
		}

		else
		{
			if(!HitEffOn)
			{
				StartCoroutine("HitEff");
			}
		}
	}

	void Destory_Sound()
	{
		// Int bounds give 0, 1 or 2, matching the three clips per set.
		int soundNum = Random.Range(0,3);

		if(DestorySoundType == DestorySound_Type.Set1)
		{
			if(soundNum == 0)
			{
				Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet1_1);
			}
			else if(soundNum == 1)
			{
				Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet1_2);
			}
			else if(soundNum == 2)
			{
				Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet1_3);
			}
		}
		
		if(DestorySoundType == DestorySound_Type.Set2)
		{
			if(soundNum == 0)
			{
				Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet2_1);
			}
			else if(soundNum == 1)
			{
				Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet2_2);
			}
			else if(soundNum == 2)
			{
				Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet3_3);
			}
		}

		if(DestorySoundType == DestorySound_Type.Set3)
		{
			if(soundNum == 0)
			{
				Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet3_1);
			}
			else if(soundNum == 1)
			{
				Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet3_2);
			}
			else if(soundNum == 2)
			{
				Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet3_3);
			}
		}
		
	}

	void Reset()
	{
		Life = LifeReset;
	}

	void OnTriggerEnter(Collider other) {

		GetComponent<Rigidbody>().WakeUp();
		if(other.gameObject.tag == "Bullet" )
		{
			// Only Bullet-tagged colliders hurt the rival, and each deals its own Power.
			DamagePoint = other.GetComponent<Bullet_Power>().Power;
			Damage();
		}
	}


}
