using UnityEngine;

/// <summary>
/// On the craft's mesh: shakes it in place for a moment when the craft takes a hit.
/// </summary>
public class PC_turn : MonoBehaviour
{
    public float ShakeTime = 0.3f;
    public float ShakeAmount = 0.1f;
    float shake;
    Vector3 basePos;

    public void DamageShake()
    {
        if (shake <= 0)
        {
            basePos = transform.localPosition;
        }
        shake = ShakeTime;
    }

    void Update()
    {
        if (shake <= 0)
        {
            return;
        }
        shake = shake - Time.deltaTime;
        transform.localPosition = shake > 0 ? basePos + Random.insideUnitSphere * ShakeAmount : basePos;
    }
}
