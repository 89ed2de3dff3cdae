using UnityEngine;

/// <summary>
/// The turn pose of an enemy's body (Body_OBJ): level when flying straight, banked into the turn
/// when turning left or right.
/// </summary>
public class Enemy_Turn : MonoBehaviour
{
    public float TurnAngle = 30f;

    public void Forward()
    {
        transform.localRotation = Quaternion.identity;
    }

    public void Left()
    {
        transform.localRotation = Quaternion.Euler(0, 0, TurnAngle);
    }

    public void Right()
    {
        transform.localRotation = Quaternion.Euler(0, 0, -TurnAngle);
    }
}
