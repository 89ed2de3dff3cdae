/*
 * Spawns the opponent for the rival and big boss modes. Start reads Data_Singleton's GameMode and,
 * for mode 4 or 5, instantiates a random prefab from Rival or BigBoss at a fixed point, turned 180
 * degrees about Y.
 */
using UnityEngine;

public class GameMode_Manager : MonoBehaviour {

	public GameObject[] Rival;
	public GameObject[] BigBoss;


	void Start () 
	{
		if(Data_Singleton.instance.GameMode==4)
		{
			Make_RivalMode();
		}
		else if(Data_Singleton.instance.GameMode==5)
		{
			Make_BigBossMode();
		}
	}

	public void GameMode_Rival () 
	{
		GameObject PC;
		PC = Data_Singleton.instance.Rival[0];
		GameObject PCObj;

		Vector3 PCPos = new Vector3(0f,3.77f,20);
		transform.position = PCPos;

		Quaternion r;
		r = Quaternion.Euler(0,-180, 0);
		transform.rotation = r;
		PCObj = Instantiate(PC, PCPos,  r);
	}

	public void Make_RivalMode () 
	{	
		// Integer Random.Range excludes the upper bound, so the index falls inside the array.
		int Rival_Num = Random.Range(0, Rival.Length);
		GameObject Boss = Instantiate (Rival[Rival_Num], new Vector3(0f,3.77f,20), Quaternion.Euler(0,-180,0));
	}

	public void Make_BigBossMode () 
	{	
		Debug.Log("???");
		int BigBoss_Num = Random.Range(0, BigBoss.Length);
		GameObject Boss = Instantiate (BigBoss[BigBoss_Num], new Vector3(0f,3.77f,20), Quaternion.Euler(0,-180,0));
	}
}
