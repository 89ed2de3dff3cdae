/*
 * Points this object's UIButtonMessage at the object tagged Shop when the scene starts, so button
 * messages go there.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Lobby_Button_Target : MonoBehaviour
{
    public Lobby_Button_Target()
    {

    }

    void Start()
    {
        GameObject Event = GameObject.FindGameObjectWithTag("Shop");
        this.gameObject.GetComponent<UIButtonMessage>().target = Event;
    }

    // Update is called once per frame
    void Update()
    {

    }



}
