using UnityEngine;

/// <summary>
/// On the object tagged "BoosterBonus": plays its bullet-bonus effect when a booster hit gives bullets.
/// </summary>
public class Play_BoosterBullet_Manager : MonoBehaviour
{
    public void Play()
    {
        GetComponent<ParticleSystem>().Play();
    }
}
