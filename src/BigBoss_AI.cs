/*
 * Drives a pooled boss that flies straight ahead, loses life to bullets, and reports to
 * Play_Manager when it dies or touches the ground twice. Start points the boss direction indicator
 * at it, unless it is a child boss, which is detached from its parent instead. Start also records
 * LifeReset. OnTriggerEnter stores the bullet's power in DamagePoint and then calls Damage, which
 * flashes the hit texture or, at zero life, pays the score, refills Life and deactivates the
 * object. In game mode 5, OnEnable doubles life on every activation, so each respawn is tougher.
 */
using UnityEngine;
using System.Collections;

public class BigBoss_AI : MonoBehaviour 
{
	public bool BigBossChild;
	public float Start_Time;
	public float Life;
	public float ForwardMoveSpeed;
	public float RotationSpeed;
	public Game_Manager PC;
	private float LifeReset;
	public int Score;
	public Play_Manager GM;
	public GameObject BossModeling;
	public Material Base;
	public Texture Normal;
	public Texture Hit;

	public enum DestorySound_Type
	{
		Set1 = 0,
		Set2 = 1,
		Set3 = 2,
		Set4 = 3,
	}
	public DestorySound_Type DestorySoundType;

	private bool HitEffOn;
	public int CheckGround;
	private float DamagePoint;

	public bool ItemDrop;
	public int Coin_Chance;

	public bool SelfBoomOn;
	public int SelfBoomTimer;
	public GameObject SelfBoomEffect;

	void Start () 
	{
		GM = GameObject.FindGameObjectWithTag("Play_Manager").GetComponent<Play_Manager>();
		if(BigBossChild)
		{
			this.transform.parent=null;
		}
		else
		{
			GM.BossDirection.Target=this.gameObject;
		}

		// Renderer.material gives this renderer its own material instance, so swapping its texture
		// in HitEff flashes only this boss.
		Base = BossModeling.GetComponent<Renderer>().material;

		if(Data_Singleton.instance.GameMode == 3)
		{
			Life = Data_Singleton.instance.BigBossLife;
		}
		LifeReset = Life;
	}	
	public IEnumerator HitEff()
	{
		Base.mainTexture = Hit;
		HitEffOn = true;

		yield return new WaitForSeconds(0.1f);

		Base.mainTexture = Normal;
		HitEffOn = false;
	}

	void OnEnable () 
	{
		if(Data_Singleton.instance.GameMode == 5)
		{
			// OnEnable runs before Start, so the first activation uses the inspector Life, and a
			// zero value falls back to 10. Example: 10 becomes 20, and because a kill refills Life
			// to LifeReset, the next activation gives 40.
			if(Life==0)
			{
				Life=10;
			}
			Life = Life+Life;
			LifeReset=Life;
		}
	}	

	void OnTriggerEnter(Collider other)
	{
		GetComponent<Rigidbody>().WakeUp();
		
		if(other.gameObject.tag == "Bullet")
		{
			// Damage reads the power from DamagePoint, so it must be stored before the call.
			DamagePoint = other.GetComponent<Bullet_Power>().Power;
			Damage ();
		}
		else if(other.gameObject.tag == "Ground")
		{
			// Counts ground contacts. The second contact ends the game, and the count is then
			// cleared for the boss's next life.
			CheckGround += 1;
			if(CheckGround == 2)
			{
				PC.gameObject.SetActive(false);
				GM.GameOver();
				CheckGround = 0;
				Reset();
				gameObject.SetActive(false);
			}
		}
	}

	public void Damage()
	{
		Damage_Effect ();
		Life -= DamagePoint;
		
		if(Life <= 0)
		{
			if(ItemDrop)
			{
				DropItem();
			}
			Destroy_Effect();
			Destory_Sound();
			GM.Score = (int)GM.Score + Score;

			if(Data_Singleton.instance.GameMode == 5)
			{
				Life=Life*1.4f;
			}

			// Life is refilled before deactivation, so a re-enabled boss starts from LifeReset.
			Reset();
			// In mode 3 only the main boss clears the stage, and a child boss just dies. Every
			// other mode moves on to the next boss.
			if(Data_Singleton.instance.GameMode == 3)
			{
				if(!BigBossChild)
				{
					GM.BigBossClear();
				}
			}
			else
			{
				GM.BigBossModeNext();
			}
			
			gameObject.SetActive(false);
		}
		else if(HitEffOn==false)
		{
			// HitEffOn keeps a second hit from restarting the flash while one is still running.
			StartCoroutine("HitEff");
		}
	}

	private void Damage_Effect()
	{
		GetComponent<Effect_Destroy>().Damage_Effect();
	}
	private void Destroy_Effect()
	{
		GetComponent<Effect_Destroy>().Destroy_Effect();
	}
	private void Destory_Sound()
	{
		// Integer Random.Range excludes the upper bound, so the choice is 0, 1 or 2, one clip per
		// value.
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
	private void ActiveFalse()
	{
		gameObject.SetActive(false);
	}	

	void Update()
	{
		// Moves along the boss's own forward axis at ForwardMoveSpeed units per second, whatever
		// the frame rate.
		transform.Translate(Vector3.forward * ForwardMoveSpeed * Time.deltaTime ); 
	}

	private void DropItem()
	{
		GoldObjectPool Go_Pool = GameObject.Find("GoldManager").GetComponent<GoldObjectPool>();
		// The roll is 0 to 99, so Coin_Chance works as a percentage: 30 gives a 30% drop, 0 never
		// drops and 100 always does.
		int RandomChance = Random.Range(0,100);
		if(RandomChance < Coin_Chance)
		{
			GameObject Coin = Go_Pool.current.GetpooledObject();
			
			// An exhausted pool returns null, and the drop is then skipped.
			if (Coin == null)
			{
				return;
			}
			Coin.transform.position = gameObject.transform.position;
			Coin.SetActive(true);
		}
	}
	
	private void SelfBoom()
	{
		// Refills life before spawning the explosion and deactivating, like a kill but without
		// score or sound.
		Reset();
		GameObject Effect = Instantiate(SelfBoomEffect, transform.localPosition, Quaternion.identity);
		gameObject.SetActive(false);
	}
	
	private void Reset()
	{
		Life = LifeReset;
	}
	
	void OnDisable () 
	{
		// Deactivation stops HitEff mid-wait, so the normal texture and the flag are restored
		// here, and pending Invoke calls are cancelled.
		Base.mainTexture = Normal;
		HitEffOn = false;
		transform.position = new Vector3(0f, 0f, 0f);
		CancelInvoke();
	}
}
