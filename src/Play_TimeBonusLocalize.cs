/*
 * Keeps the mesh visible when the language setting reads English; for any other value it hides the
 * mesh and activates the TCH object instead.
 */
using UnityEngine;

public class Play_TimeBonusLocalize : MonoBehaviour
{
    public MeshRenderer meshR;
    public GameObject TCH;
    
    // Use this for initialization
    void Start()
    {

        if (Data_Singleton.instance.lang == "English")
        {
           
        }
        else
        {
            meshR.enabled = false;
            TCH.SetActive(true);
        }

    }

}
