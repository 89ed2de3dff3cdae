/*
 * Spins the object about its local z axis at SpinSpeed degrees per second.
 */
using UnityEngine;

public class Object_Spin : MonoBehaviour
{
    public float SpinSpeed;
    void Update()
    {
        transform.Rotate(Vector3.forward * SpinSpeed * Time.deltaTime);
    }
}
