/*
 * Escorts a defense unit once along a waypoint route while enemies damage it. It reports mission
 * clear at the last point or failure at zero life. Awake reads its life, attaches it to
 * Play_Manager's direction indicator and mission life bar, and records LifeReset. If SelfBoomOn is
 * set, Awake also schedules SelfBoom after SelfBoomTimer seconds. OnEnable moves the unit and the
 * waypoint root to the origin and aims at point 1, then Start places the unit on point 0, and
 * Update steers toward Target from there. OnTriggerEnter advances Target when the named point is
 * reached.
 */
using UnityEngine;
using System.Collections;

public class DefenseUnit_AI : MonoBehaviour 
{
	public UISprite LifeUI;
	public GameObject BossModeling;
	public Material Base;
	public Texture Normal;
	public Texture Hit;

	public float Start_Time;
	public float Life;
	public float ForwardMoveSpeed;
	public float RotationSpeed;
	public bool SmothRotation;
	private float LifeReset;
	public int Score;
	public Play_Manager GM;

	public GameObject Move_Point_Root;
	public GameObject[] Move_Point = new GameObject[15];
	public int Loop_MovePoint;
	public int Now_MovePoint;
	public int Last_MovePoint;
	public GameObject Target;

	public GoldObjectPool GoldObjectPool;

	private bool HitEffOn;

	public enum DestorySound_Type
	{
		Set1 = 0,
		Set2 = 1,
		Set3 = 2,
		Set4 = 3,
	}
	public DestorySound_Type DestorySoundType;

	private float DamagePoint;
	public float RotSpeed_Max;

	public bool ItemDrop;
	public int Coin_Chance;

	public bool SelfBoomOn;
	public int SelfBoomTimer;
	public GameObject SelfBoomEffect;
	
	void Awake () 
	{
		if(Data_Singleton.instance.GameMode == 3)
		{
			Life = Data_Singleton.instance.DefenseUnitLife;
		}

		// The inspector RotationSpeed becomes the ceiling that Update ramps back up to after each
		// waypoint.
		RotSpeed_Max = RotationSpeed;
		GoldObjectPool = GameObject.Find("GoldManager").GetComponent<GoldObjectPool>();
		LifeReset = Life;
		Base = BossModeling.GetComponent<Renderer>().material;
		GM = GameObject.Find("GameManager").GetComponent<Play_Manager>();
		GM.BossDirection.gameObject.SetActive(true);
		GM.BossDirection.Target = gameObject;

		LifeUI = GM.MissionTarget_LifeUI;
		LifeUI.fillAmount = Life/LifeReset;
		GM.MissionTarget_OBJ.SetActive(true);
		GetComponent<Hud_HP>().UIobj = GM.MissionTarget_OBJ;

		if(SelfBoomOn)
		{
			// Scheduled once from Awake. OnDisable cancels it if the unit is deactivated first.
			Invoke("SelfBoom",SelfBoomTimer);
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
	private void Destory_Sound()
	{
		int SoundTypeChoice = Random.Range(0,3);
		if(DestorySoundType == DestorySound_Type.Set1)
		{
			if(SoundTypeChoice == 0)
			{
				Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet1_1);
			}
			else if(SoundTypeChoice == 1)
			{
				Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet1_2);
			}
			else if(SoundTypeChoice == 2)
			{
				Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet1_3);
			}
		}
		else if(DestorySoundType == DestorySound_Type.Set2)
		{
			if(SoundTypeChoice == 0)
			{
				Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet2_1);
			}
			else if(SoundTypeChoice == 1)
			{
				Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet2_2);
			}
			else if(SoundTypeChoice == 2)
			{
				Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet3_3);
			}
		}
		else if(DestorySoundType == DestorySound_Type.Set3)
		{
			if(SoundTypeChoice == 0)
			{
				Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet3_1);
			}
			else if(SoundTypeChoice == 1)
			{
				Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet3_2);
			}
			else if(SoundTypeChoice == 2)
			{
				Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.DestroySoundSet3_3);
			}
		}
	}
	
	void OnEnable () 
	{
		transform.position = new Vector3(0f, 0f, 0f);
		transform.rotation = Quaternion.Euler(0,0,0);
		
		// Overrides the Awake value in every game mode, while LifeReset keeps the value from
		// Awake.
		Life = Data_Singleton.instance.DefenseUnitLife;

		Move_Point_Root.transform.parent = null;
		// Unparenting and resetting the root fixes the route in world space, wherever the unit was
		// before.
		Move_Point_Root.transform.position = new Vector3(0f, 0f, 0f);
		Move_Point_Root.transform.rotation = Quaternion.Euler(0,0,0);

		// Start puts the unit on point 0, so the route starts at point 1.
		Target = Move_Point[1];
		Now_MovePoint = 1;
		Last_MovePoint = Move_Point.Length-1;

	}	
	void Start () 
	{
		// Start runs after the first OnEnable, which has already put the unit at the origin.
		transform.position = Move_Point[0].transform.position;
	}	
	
	private void EnemySpawn()
	{
		GameObject Enemy = GameObject.Find("Enemy_Spawn");
		Enemy.transform.parent = transform;
		Enemy.transform.position = transform.position;
	}

	void OnTriggerEnter(Collider other)
	{
		GetComponent<Rigidbody>().WakeUp();

		// Waypoints are matched by name, not by reference.
		if(other.gameObject.name==Target.name)
		{	
			if(SmothRotation==true)
			{
				// Each waypoint reached drops the turning speed to a quarter, and Update ramps it
				// back up.
				RotationSpeed = RotSpeed_Max/4;
			}
			if(Now_MovePoint < Last_MovePoint)
			{
				Now_MovePoint += 1;
				Target = Move_Point[Now_MovePoint];
			}
			else if(Now_MovePoint == Last_MovePoint&&GM.GamePlay==true)
			{
				GM.DefenceClear();
			}
		}

		if(other.gameObject.tag == "Enemy")
		{
			Damage();
		}
	}

	public void Damage() 
	{
		Life -= Data_Singleton.instance.EnemyPower;
		// Example: 30 life left of 100 fills the bar to 0.3.
		LifeUI.fillAmount = Life/LifeReset;
		
		if(Life <= 0)
		{
			GM.BossDirection.gameObject.SetActive(false);
			Destroy_Effect ();
			
			// OnDisable runs here, cancelling pending invokes such as SelfBoom and refilling Life,
			// before Defensefail is scheduled three seconds later.
			gameObject.SetActive(false);
			Invoke("Defensefail",3f);
		}
		else if(HitEffOn==false)
		{
			StartCoroutine("HitEff");
		}
	}

	private void Defensefail()
	{
		GM.DefenseFail();
	}
	
	private void Destroy_Effect()
	{
		GetComponent<Effect_Destroy>().Destroy_Effect();
	}
	
	private void ActiveFalse()
	{
		gameObject.SetActive(false);
	}	

	void Update()
	{
		if(SmothRotation==true)
		{
			if (RotationSpeed < RotSpeed_Max)
			{
				// Turning speed grows by 0.07 per second until it reaches RotSpeed_Max.
				RotationSpeed += 0.07f * Time.deltaTime;
			}
		}
		Vector3 diff = Target.transform.position - transform.position;
		diff.Normalize();	

		Quaternion rot = Quaternion.LookRotation(diff);
		transform.rotation = Quaternion.Slerp(transform.rotation, rot, RotationSpeed * Time.deltaTime);

		transform.Translate(Vector3.forward * ForwardMoveSpeed * Time.deltaTime ); 

		// If the player is gone, the unit explodes and deactivates without calling Defensefail.
		if(PC_Ctrl.pc_ctrl.gameObject.activeSelf==false)
		{
			Player_Destory();
		}


	}

	private void DropItem()
	{
		GoldObjectPool Go_Pool = GameObject.Find("GoldManager").GetComponent<GoldObjectPool>();
		int RandomChance = Random.Range(0,100);
		// The roll is 0 to 99, so Coin_Chance works as a percentage: 0 never drops and 100 always
		// does.
		if(RandomChance < Coin_Chance)
		{
			GameObject Coin = Go_Pool.current.GetpooledObject();
			
			if (Coin == null)
			{
				return;
			}
			// The int overload gives 1, 2 or 3. The same offset is added to x and z, so the coin
			// lands diagonally 1 to 3 units away.
			float RPos = Random.Range(1,4);
			float PosX = transform.position.x+RPos;
			float PosY = transform.position.y;
			float PosZ = transform.position.z+RPos;
			Coin.transform.position = new Vector3(PosX,PosY,PosZ);
			Coin.SetActive(true);
		}
	}

	private void Gold()
	{
		GameObject Gold = GoldObjectPool.current.GetpooledObject();

		if (Gold == null)
		{
			return;
		}
		// The float overload gives a jitter between -0.3 and 0.3, added equally to x and z.
		float RPos = Random.Range(-0.3f,0.3f);
		float PosX = transform.position.x+RPos;
		float PosY = transform.position.y;
		float PosZ = transform.position.z+RPos;
		Gold.transform.position = new Vector3(PosX,PosY,PosZ);
		Gold.SetActive(true);
	}

	private void SelfBoom()
	{
		Reset();
		// Refills life, spawns the explosion and deactivates without calling Defensefail.
		GameObject Effect = Instantiate(SelfBoomEffect, transform.localPosition, Quaternion.identity);
		gameObject.SetActive(false);
	}
	
	private void Reset()
	{
		Life = LifeReset;
	}
	
	void OnDisable () 
	{
		// Deactivation stops HitEff mid-wait, so the texture and the flag are restored here.
		Base.mainTexture=Normal;
		HitEffOn = false;

		Life = LifeReset;
		transform.position = new Vector3(0f, 0f, 0f);
		CancelInvoke();
	}

	private void Player_Destory()
	{
		Destroy_Effect ();
		gameObject.SetActive(false);
	}
}
