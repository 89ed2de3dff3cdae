/*
 * Scrolls two background objects along their local forward axis at Speed units per second and
 * snaps each back to Scroll_Pos2 once its world z passes Scroll_Pos1, so the pair loops.
 */
using UnityEngine;

public class Lobby_BG_Scroll : MonoBehaviour
{
    public float Speed;
    public GameObject BG;
    public GameObject BG2;
    public GameObject Scroll_Pos1;
    public GameObject Scroll_Pos2;


    // Start is called before the first frame update
    void Start()
    {
        GameObject bg = GameObject.Find("BG");
        // Reparents this object under the scene object found by the name BG.
        transform.parent = bg.transform;

    }

    // Update is called once per frame
    void Update()
    {
        BG.transform.Translate(Vector3.forward*Speed*Time.deltaTime);
        if (BG.transform.position.z > Scroll_Pos1.transform.position.z)
        {
            BG.transform.position = Scroll_Pos2.transform.position;
        }
        BG2.transform.Translate(Vector3.forward * Speed * Time.deltaTime);
        if (BG2.transform.position.z > Scroll_Pos1.transform.position.z)
        {
            BG2.transform.position = Scroll_Pos2.transform.position;
        }
    }
}
