/*
 * In game mode 3, waits two seconds after Start and then spawns the rival or big boss stored for
 * the current challenge. Other challenge types spawn nothing here.
 */
using UnityEngine;

public class Challenge_Play : MonoBehaviour {


	void TypeCheck ()
    {
     if(Data_Singleton.instance.CT == Data_Singleton.Challenge_Type.rival)
        {
            Make_Rival();
        }
     else if (Data_Singleton.instance.CT == Data_Singleton.Challenge_Type.bigboss)
        {
            Make_BigBoss();
        }

    }

    void Make_Rival()
    {
        Debug.Log("makerival");
        // Both spawns use the same point and a half turn about Y. Only Rival[0] is used even when
        // several rivals are stored.
        GameObject Rival = Instantiate(Data_Singleton.instance.Rival[0], new Vector3(0, 3.77f, 20), Quaternion.Euler(0, -180, 0));

    }

    void Make_BigBoss()
    {
        GameObject BigBoss = Instantiate(Data_Singleton.instance.BigBoss, new Vector3(0, 3.77f, 20), Quaternion.Euler(0, -180, 0));
    }


    void Start ()
    {
      
        if(Data_Singleton.instance.GameMode ==3)
        {
            Invoke("TypeCheck", 2f);
        }
	}
	
}
