/*
 * Makes this object trail the scene object named "Gacha_List_Scroll", closing a Speed times
 * deltaTime share of the gap each LateUpdate.
 */
using UnityEngine;

public class Lobby_UI_Gacha_List_Scroll : MonoBehaviour {
	private Vector3 Pos;
	public GameObject Target;
	public float f_x;
	public float f_z;
	public float Speed = 2;


	void Start () 
	{
		
		Target = GameObject.Find("Gacha_List_Scroll");
	}
	/// <summary>
	/// DistanceCheck stores the target's x and z as absolute values, so -3 becomes 3.
	/// </summary>
	void DistanceCheck()
	{
		f_x = Target.transform.position.x;
		f_z = Target.transform.position.z;
		if(f_x<0)
		f_x *= -1;
		if(f_z<0)
		f_z *= -1;
	}
	// Update is called once per frame

	void LateUpdate () 
	{

		Pos = new Vector3(Target.transform.position.x,Target.transform.position.y,Target.transform.position.z);
		gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, Pos, Speed*Time.deltaTime);
	}
}
