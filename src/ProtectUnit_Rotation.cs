/*
 * Spins the object about the vertical axis in randomly timed phases. Start schedules Change, which
 * picks a direction and lets speed ramp. Change then schedules Change1, which starts a coasting
 * phase and schedules Change again, so the two alternate indefinitely.
 */
using UnityEngine;

public class ProtectUnit_Rotation : MonoBehaviour {

	public float SpinSpeed;
	public float Changetime1;
	public float Changetime2;
	public float Changetime3;

	public float SpeedChange;

	[Header("--------------------------")]
	public float Base_SpinSpeed;
	public float Base_SpinSpeed1;
	public bool left;
	
	public bool stop;
	public float SpinSpeedNow;

	public float nexttime;

	public float a;
	float t;
	// Use this for initialization
	void Start () {
		Base_SpinSpeed = SpinSpeed;
		Base_SpinSpeed1 = SpinSpeed;
		nexttime = Random.Range(Changetime1,Changetime2);

		Invoke("Change",nexttime);
	}
	
	void Change()
	{
		stop = false;
		// Random.Range(0,2) with int bounds yields 0 or 1, so the direction is a coin toss.
		a = Random.Range(0,2);
		
		if(a > 0)
		{
			left = true;
		}
		else
		{
			left = false;
		
		}
		
		nexttime = Random.Range(0,Changetime3);
		
		Invoke("Change1",nexttime);
		
	}
	
	void Change1()
	{
		Base_SpinSpeed1 = SpinSpeed;
		stop = true;
		nexttime = Random.Range(Changetime1,Changetime2);
		
		Invoke("Change",nexttime);
		
		
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate (Vector3.down * SpinSpeedNow * Time.deltaTime);

		t = t + Time.deltaTime;
		
		// Speed changes in steps of SpeedChange once per 0.1 s, not once per frame; with
		// SpeedChange 5 and SpinSpeed 50 full speed is reached in about 1 s.
		if(t > 0.1)
		{
			if(!stop)
			{
				if(left)
				{
					if(SpinSpeedNow < SpinSpeed)
					{
						SpinSpeedNow = SpinSpeedNow + SpeedChange;
					}
					
				}
				else
				{
					if(SpinSpeedNow > -SpinSpeed)
					{
						SpinSpeedNow = SpinSpeedNow - SpeedChange;
					}
				}
			}
			else
			{
			
				if(SpinSpeedNow == 0 || (SpinSpeedNow < 0.1 && SpinSpeedNow > -0.1))
				{
					if(SpinSpeedNow < 0)
					{
						SpinSpeedNow = SpinSpeedNow + SpeedChange;
					}
					else
					{
						SpinSpeedNow = SpinSpeedNow - SpeedChange;
					}
				}
			}
			
			t = 0;
		}		
	}
}
