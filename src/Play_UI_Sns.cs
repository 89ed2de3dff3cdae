/*
 * Sns reveals three objects in turn, at 0.01, 0.1 and 0.2 seconds after the call, through Invoke
 * callbacks found by method name; nothing here hides them again.
 */
using UnityEngine;

public class Play_UI_Sns : MonoBehaviour
{
    public GameObject T;
    public GameObject F;
    public GameObject I;
    public void Sns()
    {
        Invoke("Sns1", 0.01f);
        Invoke("Sns2", 0.1f);
        Invoke("Sns3", 0.2f);

    }
    void Sns1()
    {
        T.gameObject.SetActive(true);
    }
    void Sns2()
    {
        F.gameObject.SetActive(true);

    }
    void Sns3()
    {
        I.gameObject.SetActive(true);

    }
}
