/*
 * Flips this object's material texture between Normal and Hit once per second, starting one second
 * after Start.
 */
using UnityEngine;

public class Play_DeadLineColor : MonoBehaviour {

	public Texture Normal;
	public Texture Hit;
	public Material Base;
	
	private bool HitNext;

	void Start () {
		Base = GetComponent<Renderer>().material;
		InvokeRepeating ("HitEff", 1, 1);
	}

	public void HitEff(){
		// HitNext starts false, so the first call shows Normal and the second shows Hit.
		if (HitNext) {
			Base.mainTexture = Hit;
			HitNext = false;
		} else {
			Base.mainTexture = Normal;
			HitNext = true;
		}
	}
				
}
