/*
 * Marks the goal of the protect mission. Start points the boss direction indicator here, and a
 * Now_Player-tagged collider entering it calls protectClear.
 */
using UnityEngine;

public class Goal : MonoBehaviour {

	public Play_Manager GM;

	// Use this for initialization
	void Start () 
	{
		GM = GameObject.FindWithTag("Play_Manager").GetComponent<Play_Manager>();
		GM.BossDirection.gameObject.SetActive(true);
		GM.BossDirection.Target = gameObject;	
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Now_Player")
		{
			GM.protectClear();
		}
	}
}
