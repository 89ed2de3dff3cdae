/*
 * Each time this object is enabled, it schedules the three pig objects to switch on after their
 * own delays, given in seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class Play_BulletPig_Manager: MonoBehaviour {

	public GameObject Pig1;
	public GameObject Pig2;
	public GameObject Pig3;

	public int Time1;
	public int Time2;
	public int Time3;

	void OnEnable(){
		Invoke ("Start1", Time1);
		Invoke ("Start2", Time2);
		Invoke ("Start3", Time3);
	}
		
	void Start1(){
		Pig1.SetActive (true);
	}

	void Start2(){
		Pig2.SetActive (true);
	}

	void Start3(){
		Pig3.SetActive (true);
	}


}
