/*
 * Sprays coins drawn from a pool at random spawn points when the object starts.
 */
using UnityEngine;




public class Lobby_UI_GoldPlus : MonoBehaviour {

	public GoldObjectPool GoldObjectPool;


	public int GoldAmount;

	public float GoldMakeSpeed;

	public GameObject[] Gold_Array = new GameObject[15];

	public GameObject parent;

	void Awake()
	{
		GoldObjectPool = GetComponent<GoldObjectPool> ();

	}
	void Start () 
	{

		GoldPlus ();

	}
	void GoldPlus()
	{
		for (int i = 1; i < GoldAmount; i++) {

			// Each pass queues one GoldMake with a delay 0.08 longer than the last. With
			// GoldAmount 4 and GoldMakeSpeed 0.5, three coins appear at 0.5, 0.58 and 0.66.
			Invoke ("GoldMake", GoldMakeSpeed);

			GoldMakeSpeed = GoldMakeSpeed + 0.08f;

		}
	}
	void GoldMake()
	{
		int r_Num =  Random.Range(0,15);


		GameObject spawnPoint = Gold_Array [r_Num];
		GameObject Gold = GoldObjectPool.current.GetpooledObject ();

		if (Gold == null) 
			return;

		Gold.transform.parent = parent.transform;
		Gold.transform.position = spawnPoint.transform.position;
		Gold.transform.rotation = spawnPoint.transform.rotation;

		Gold.SetActive (true);

		Gold.GetComponent<Lobby_UI_GoldPlusMove> ().Hide ();


	}}
