using UnityEngine;

/// <summary>
/// The hit and destroy effects of an enemy or unit: each call puts a copy of its effect object at
/// the object's place, removed after EffectTime seconds.
/// </summary>
public class Effect_Destroy : MonoBehaviour
{
    public GameObject DamageEffect;
    public GameObject DestroyEffect;
    public float EffectTime = 1f;

    public void Damage_Effect()
    {
        Show(DamageEffect);
    }

    public void Destroy_Effect()
    {
        Show(DestroyEffect);
    }

    void Show(GameObject effect)
    {
        if (effect == null)
            return;
        GameObject copy = Instantiate(effect, transform.position, transform.rotation);
        Destroy(copy, EffectTime);
    }
}
