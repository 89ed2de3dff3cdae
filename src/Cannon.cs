/*
 * Turns the player into a cannon. Start hides every renderer under the player and stops its
 * movement. Update then holds the player at the cannon's position and turns CannonBody to match
 * the player's rotation.
 */
using UnityEngine;

public class Cannon : MonoBehaviour {

	public GameObject Gacha_OBJ;
	public GameObject CannonBody;

	void Start()
	{
		Gacha_OBJ = PC_Ctrl.pc_ctrl.gameObject;
		
		CannonMode();

		Invoke("speed", 0.01f);
		PC_Ctrl.pc_ctrl.SpeedChange_Mode = false;
	}
	void speed()
	{
		PC_Ctrl.pc_ctrl._MoveSpeed=0f;
	}
	void Update()
	{
		PC_Ctrl.pc_ctrl.transform.position = transform.position;
		CannonBody.transform.rotation = PC_Ctrl.pc_ctrl.transform.rotation;
	}

	void CannonMode()
	{
		Renderer[] renderers = Gacha_OBJ.GetComponentsInChildren<Renderer>(true);
		if(renderers != null)
		{	
			for(int i=0;i< renderers.Length;i++)
			{
				if(renderers[i] != transform)
				{
					renderers[i].gameObject.GetComponent<Renderer>().enabled=false;
				}
			}	
		}
	}
}
