using UnityEngine;

/// <summary>The arrow that points at the boss or mission target (its Target object) on the ground plane.</summary>
public class BossDirection : MonoBehaviour
{
    public GameObject Target;

    void Update()
    {
        if (Target == null || !Target.activeInHierarchy)
            return;
        Vector3 direction = Target.transform.position - transform.position;
        direction.y = 0;
        if (direction.sqrMagnitude > 0.0001f)
            transform.rotation = Quaternion.LookRotation(direction);
    }
}
