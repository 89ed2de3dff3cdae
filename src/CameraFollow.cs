using UnityEngine;

/// <summary>
/// On "Main Camera": follows the player at the offset it starts with, closing Speed of the gap per
/// second. PC_Ctrl slows it during a bounce and SpeedUp brings back the starting speed.
/// </summary>
public class CameraFollow : MonoBehaviour
{
    public float Speed = 5f;
    float baseSpeed;
    Vector3 offset;

    void Start()
    {
        baseSpeed = Speed;
        offset = transform.position - PC_Ctrl.PC_Transfrom.position;
    }

    void LateUpdate()
    {
        transform.position = Vector3.Lerp(transform.position, PC_Ctrl.PC_Transfrom.position + offset, Speed * Time.deltaTime);
    }

    public void SpeedUp()
    {
        Speed = baseSpeed;
    }
}
