/*
 * Moves an escorted unit along a chain of waypoints, takes damage from enemy contacts and reports
 * a failed mission when its life runs out. Awake caches the material and the Play_Manager, and
 * points the boss direction marker, the mission life bar and the Hud_HP marker at this unit.
 * OnEnable restarts the route at the first point. Update eases the unit toward Target and destroys
 * it if the player object goes inactive. OnTriggerEnter advances the route and applies enemy
 * damage. OnDisable restores texture, life and position.
 */
using UnityEngine;
using System.Collections;

public class ProtectUnit_AI : MonoBehaviour {

	public enum DestorySound_Type
	{
		Set1,
		Set2,
		Set3,
		Set4,
	}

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
	
	float LifeReset;

	public int Score;

	public Play_Manager GM;

	public GameObject Move_Point_Root;
	/// <summary>
	/// Waypoints in route order; index Loop_MovePoint is where the route restarts after the last
	/// entry.
	/// </summary>
	public GameObject[] Move_Point = new GameObject[15];
	public int Loop_MovePoint;
	public int Now_MovePoint;	
	public int Last_MovePoint;

	public GameObject Target;

	public GoldObjectPool GoldObjectPool;

	bool HitEffOn ;

	public DestorySound_Type DestorySoundType;

	public Camera gameCamera;
	public UICamera uiCamera;

	float DamagePoint;

	public float RotSpeed_Max;

	void Awake()
	{
		if(Data_Singleton.instance.GameMode == 3)
		{
			Life = Data_Singleton.instance.protectUnitLife;
		}

		RotSpeed_Max = RotationSpeed;

		GoldObjectPool = GameObject.Find("GoldManager").GetComponent<GoldObjectPool>();

		// LifeReset is captured after the mode-3 override, so the life bar ratio and later
		// restores use the same full value.
		LifeReset = Life;


		Base = BossModeling.GetComponent<Renderer>().material;
		GM = GameObject.Find("GameManager").GetComponent<Play_Manager>();
		GM.BossDirection.gameObject.SetActive(true);
		GM.BossDirection.Target = this.gameObject;

		LifeUI = GM.MissionTarget_LifeUI;
		LifeUI.fillAmount = Life / LifeReset;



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

	void Destory_Sound()
	{
		// With int bounds Random.Range excludes the maximum, so soundNum is 0, 1 or 2, one clip
		// per branch.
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

	void OnEnable()
	{
		Life = Data_Singleton.instance.protectUnitLife;

		// Detaching the route root keeps the waypoints fixed in the world instead of travelling
		// with the unit.
		Move_Point_Root.transform.parent = null;
		Move_Point_Root.transform.rotation = Quaternion.Euler(0, 0, 0);
		Target =  Move_Point[0];
		Now_MovePoint = 0;
		// With a 15-entry array, Last_MovePoint is 14.
		Last_MovePoint = Move_Point.Length - 1;
	}

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Lerp by deltaTime times speed covers a fixed share of the remaining gap each frame, so
		// the unit slows near a point; speed 2 at 60 fps closes about 3.3% per frame.
		transform.position = Vector3.Lerp(transform.position, Target.transform.position, Time.deltaTime * ForwardMoveSpeed);	
	
		if(!PC_Ctrl.pc_ctrl.gameObject.activeSelf)
		{
			Player_Destory();
		}
	}

	void EnemySpawn()
	{
		GameObject Enemy = GameObject.Find("Enemy_Spawn");
		Enemy.transform.parent = transform;
		Enemy.transform.position = transform.position;
	}

	public void Damage()
	{
		// Every hit subtracts the global EnemyPower; with full life 100 and power 10, one hit
		// leaves the bar at 0.9.
		Life = Life - Data_Singleton.instance.EnemyPower;
		LifeUI.fillAmount = Life / LifeReset;
		
		if(Life <= 0)
		{
			GM.BossDirection.gameObject.SetActive(false);
			Destroy_Effect();
			this.gameObject.SetActive(false);

			// This is scheduled after SetActive(false), so the CancelInvoke in OnDisable, which
			// runs during that deactivation, does not cancel it.
			Invoke("ProtectFail",3f);
		}

		else
		{
			// HitEffOn blocks stacking of the flash coroutine while a 0.1 s hit flash is running.
			if(!HitEffOn)
			{
				StartCoroutine("HitEff");
			}
		}
	}

	void ProtectFail()
	{
		GM.ProtectFail();
	}

	void Destroy_Effect()
	{
		GetComponent<Effect_Destroy>().Destroy_Effect();
	}

	void ActiveFalse()
	{
		this.gameObject.SetActive(false);
	}

	void Reset()
	{
		Life = LifeReset;
	}

	void OnDisable()
	{
		Base.mainTexture = Normal;
		HitEffOn = false;
		Life = LifeReset;
		this.transform.position = new Vector3(0,0,0);

		CancelInvoke();
	}
	void OnTriggerEnter(Collider other) {
		// Waypoints are matched by GameObject name, so any collider with the current target's name
		// counts as reaching it.
		if(other.gameObject.name == this.Target.name )
		{
			if(SmothRotation)
			{
				RotationSpeed = RotSpeed_Max / 4;
			}

			// Past the last point the route jumps back to Loop_MovePoint rather than index 0; with
			// last 14 and loop 3 the sequence runs 13, 14, 3, 4.
			if(Now_MovePoint < Last_MovePoint)
			{
				Now_MovePoint = Now_MovePoint + 1;
				Target = Move_Point[Now_MovePoint];
			}
			else if(Now_MovePoint == Last_MovePoint)
			{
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

	void Player_Destory()
	{
		Destroy_Effect();
		this.gameObject.SetActive(false);
	}
}
