/*
 * Moves an escort unit along a looping chain of waypoints while enemies damage it, and fails the
 * protect mission when it dies. Awake reads its life, links it to Play_Manager's direction
 * indicator and mission life bar, and records LifeReset. OnEnable detaches the waypoint root and
 * aims at the first point. Update steers toward Target each frame, and OnTriggerEnter advances
 * Target when the named point is reached. Damage keeps the life bar in step and, at zero life,
 * deactivates the unit and schedules ProtectFail.
 */
using UnityEngine;
using System.Collections;

public class CannonUnit_AI : MonoBehaviour 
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
	
	public Camera gameCamera;
	public UICamera uiCamera;

	private float DamagePoint;
	public float RotSpeed_Max;

	
	void Awake () 
	{
		if(Data_Singleton.instance.GameMode == 3)
		{
			Life = Data_Singleton.instance.cannonUnitLife;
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
		// The bar starts full, since Life equals LifeReset here.
		LifeUI.fillAmount = Life/LifeReset;
		GM.MissionTarget_OBJ.SetActive(true);
		GetComponent<Hud_HP>().UIobj = GM.MissionTarget_OBJ;
		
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
		// Runs after Awake on every activation and takes cannonUnitLife in any game mode, while
		// LifeReset keeps the value from Awake.
		Life = Data_Singleton.instance.cannonUnitLife;
		
		// Unparenting keeps the waypoints fixed in the world instead of moving them with the unit.
		Move_Point_Root.transform.parent = null;
		Move_Point_Root.transform.rotation = Quaternion.Euler(0,0,0);
		
		Target = Move_Point[0];
		Now_MovePoint = 0;
		Last_MovePoint = Move_Point.Length-1;
		
	}	
	void Start () 
	{
		
	}
	
	void Update()
	{
		if(SmothRotation==true)
		{
			if (RotationSpeed < RotSpeed_Max)
			{
				// Turning speed grows by 0.07 per second. It can pass RotSpeed_Max by one step,
				// because the check comes before the add.
				RotationSpeed += 0.07f * Time.deltaTime;
			}
		}
		Vector3 diff = Target.transform.position - transform.position;
		diff.Normalize();	
		
		Quaternion rot = Quaternion.LookRotation(diff);
		// Slerp by RotationSpeed * deltaTime turns only part of the way each frame, so a low speed
		// gives a wide arc.
		transform.rotation = Quaternion.Slerp(transform.rotation, rot, RotationSpeed * Time.deltaTime);
		
		transform.Translate(Vector3.forward * ForwardMoveSpeed * Time.deltaTime ); 
		
		// If the player is gone, the unit explodes and deactivates without any fail call.
		if(PC_Ctrl.pc_ctrl.gameObject.activeSelf==false)
		{
			Player_Destory();
		}
	}

	private void EnemySpawn()
	{
		GameObject Enemy = GameObject.Find("Enemy_Spawn");
		// Parents the spawner to this unit so that the spawner follows it.
		Enemy.transform.parent = transform;
		Enemy.transform.position = transform.position;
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
			
			// SetActive(false) runs OnDisable, which cancels invokes and refills Life, before
			// ProtectFail is scheduled half a second later.
			gameObject.SetActive(false);
			Invoke("ProtectFail",0.5f);
		}
		else if(HitEffOn==false)
		{
			StartCoroutine("HitEff");
		}
	}
	private void ProtectFail()
	{
		GM.ProtectFail();
	}
	
	private void Destroy_Effect()
	{
		GetComponent<Effect_Destroy>().Destroy_Effect();
	}
	
	private void ActiveFalse()
	{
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
	
	void OnTriggerEnter(Collider other)
	{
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
			else if(Now_MovePoint == Last_MovePoint)
			{
				// Example: with 15 points and Loop_MovePoint 3, reaching point 14 sends the unit
				// back to point 3, so points 3 to 14 repeat.
				Now_MovePoint = Loop_MovePoint;
				Target = Move_Point[Loop_MovePoint];
			}
		}
		
		GetComponent<Rigidbody>().WakeUp();
		
		if(other.gameObject.tag == "Enemy")
		{
			Damage();
		}
	}
	
	private void Player_Destory()
	{
		Destroy_Effect ();
		gameObject.SetActive(false);
	}
}
