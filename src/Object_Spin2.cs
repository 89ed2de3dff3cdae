/*
 * Spins the object about its local negative y axis at SpinSpeed degrees per second.
 */
using UnityEngine;

public class Object_Spin2 : MonoBehaviour
{
    public float SpinSpeed;
    void Update()
    {
        transform.Rotate(Vector3.down * SpinSpeed * Time.deltaTime);
    }
}
