/*
 * Eases its object toward Target in LateUpdate, which runs after Update has moved the target. Each
 * frame closes Speed × deltaTime of the gap, about 3% at Speed 2 and 60 fps.
 */
using UnityEngine;

public class Lobby_UI_Scroll_Dummy : MonoBehaviour {

    Vector3 Pos;
    public GameObject Target;
    public float f_x;
    public float f_z;
   
    public float Speed = 2.0f;

	void Start () {
	}

    void DistanceCheck()
    {
        f_x = Target.transform.position.x;
        f_z = Target.transform.position.z;
       



        if (f_x < 0 )
        {
            f_x = f_x * -1.0f;
        }

        if (f_z < 0 )
        {
            f_z = f_z * -1.0f;
        }
    }
	
	// Update is called once per frame
	void LateUpdate () {


        Pos = new Vector3(Target.transform.position.x ,Target.transform.position.y , Target.transform.position.z);
        gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, Pos, Speed * Time.deltaTime);
    }
}
