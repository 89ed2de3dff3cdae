/*
 * Lays out 102 copies of Pattern in a row under Challange_Root, 280 local units apart. It then
 * scrolls that row smoothly toward a dummy marker, which Left and Right step by one slot.
 */
using UnityEngine;

public class Challenge_Manager : MonoBehaviour {
    public GameObject Pattern;
    public GameObject Challange_Root;
    public GameObject Challange_PosDummy;
    public float Speed;
    // Use this for initialization
    void Start () {
        Pattern_Make();

	}
    void Pattern_Make()
    {
        int i = 0;
        // k runs from 0 to 101, giving 102 copies at local x 0, 280, …, 28280, all at y 50.
        for(int k=0;k<=101;k++)
        {
            transform.position = Challange_Root.transform.position;
            GameObject Object = Instantiate(Pattern,Challange_Root.transform.position,Challange_Root.transform.rotation);
            Object.transform.parent = Challange_Root.transform;
            Object.transform.localPosition = new Vector3(i, 50, 0);
            Object.transform.localScale = new Vector3(1, 1, 1);
            i += 280;
           

        }

    }

	// Update is called once per frame
	void Update () {
        Vector3 dummyPos = Challange_PosDummy.transform.position;


        // Speed * deltaTime is the fraction of the remaining gap covered each frame. Speed 5 at
        // 0.02 s covers 10%, which eases the row to a stop; Lerp clamps the fraction at 1.
        Challange_Root.transform.position = Vector3.Lerp(Challange_Root.transform.position, dummyPos ,Speed * Time.deltaTime  );


    }
    void Left()
    {

        if (Challange_PosDummy.transform.localPosition.x < 0)
        {
            Challange_PosDummy.transform.localPosition = new Vector3(Challange_PosDummy.transform.localPosition.x + 280,Challange_PosDummy.transform.localPosition.y,Challange_PosDummy.transform.localPosition.z);
        }
    }
    void Right()
    {


        // Keeps the dummy between x 0 and -28000, 101 positions in steps of 280. Right does
        // nothing at -28000, and Left does nothing at 0.
        if (Challange_PosDummy.transform.localPosition.x > -28000)
        {
            Challange_PosDummy.transform.localPosition = new Vector3(Challange_PosDummy.transform.localPosition.x - 280, Challange_PosDummy.transform.localPosition.y, Challange_PosDummy.transform.localPosition.z);
        }
    }

}
