/*
 * Moves the Now_GachaGroup marker along x to one of five group anchors, chosen by the selected
 * entry number that is read from Game_Manager every frame. When PetListCheck is off it uses
 * Selected_GachaNum; otherwise it uses Selected_PetNum, and each list has its own number ranges.
 */
using UnityEngine;

public class Lobby_UI_NowGachaGroup : MonoBehaviour {



	public GameObject Now_GachaGroup;

	public Transform Group1;
	public Transform Group2;
	public Transform Group3;
	public Transform Group4;
	public Transform Group5;

	public int SeletedNum;

	private Game_Manager GM;

	void Start () 
	{
		GM = GameObject.FindGameObjectWithTag ("GameManager").GetComponent<Game_Manager>();
	}
	void Update () 
	{

		SeletedNum = GM.Selected_GachaNum;
		// Only x is taken from the anchor; the marker keeps its own y and z.
		Vector3 BasePos = Now_GachaGroup.transform.position;
		if (!GM.PetListCheck) 
		{


			// Gacha bands are up to 24, 25 to 51, 52 to 85, 86 to 110, and 111 and up, so 60 lands
			// on Group3. Zero and negative numbers fall into Group1.
			if (SeletedNum <= 24)
			{

				Now_GachaGroup.transform.position = new Vector3(Group1.position.x, BasePos.y, BasePos.z);
			}
			else if (SeletedNum >= 25 && SeletedNum <= 51)
			{
				Now_GachaGroup.transform.position = new Vector3(Group2.position.x, BasePos.y, BasePos.z);
			}
			else if (SeletedNum >= 52 && SeletedNum <= 85)
			{
				Now_GachaGroup.transform.position = new Vector3(Group3.position.x, BasePos.y, BasePos.z);
			}
			else if (SeletedNum >= 86 && SeletedNum <= 110)
			{
				Now_GachaGroup.transform.position = new Vector3(Group4.position.x, BasePos.y, BasePos.z);
			}
			else if (SeletedNum >= 111)
			{
				Now_GachaGroup.transform.position = new Vector3(Group5.position.x, BasePos.y, BasePos.z);
			}
		} 
		else 
		{
			SeletedNum = GM.Selected_PetNum;
			// Pet bands are up to 7, 8 to 17, 18 to 27, 28 to 43, and 44 and up, so 20 lands on
			// Group3.
			if (SeletedNum <= 7)
			{

				Now_GachaGroup.transform.position = new Vector3(Group1.position.x, BasePos.y, BasePos.z);
			}
			else if (SeletedNum >= 8 && SeletedNum <= 17)
			{
				Now_GachaGroup.transform.position = new Vector3(Group2.position.x, BasePos.y, BasePos.z);
			}
			else if (SeletedNum >= 18 && SeletedNum <= 27)
			{
				Now_GachaGroup.transform.position = new Vector3(Group3.position.x, BasePos.y, BasePos.z);
			}
			else if (SeletedNum >= 28 && SeletedNum <= 43)
			{
				Now_GachaGroup.transform.position = new Vector3(Group4.position.x, BasePos.y, BasePos.z);
			}
			else if (SeletedNum >= 44)
			{
				Now_GachaGroup.transform.position = new Vector3(Group5.position.x, BasePos.y, BasePos.z);
			}
		}
		}
	}
