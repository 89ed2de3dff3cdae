/*
 * A click on this collider calls functionName by name on target.
 */
using UnityEngine;
public class ButtonMassage : MonoBehaviour  {
    public GameObject target;
    public string functionName;
    void OnMouseDown()
    {
        target.SendMessage(functionName);
    }
}
