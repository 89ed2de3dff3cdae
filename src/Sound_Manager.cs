/*
 * Keeps the game's sound clips and the AudioSource they play through, and puts the instance that
 * woke last in a static field so other scripts can reach it.
 */
using UnityEngine;

/// <summary>
/// The game's sounds: one persistent instance with its AudioSource and a clip for each sound the
/// scripts play.
/// </summary>
public class Sound_Manager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake and nowhere else in this class, so it is null until the first Sound_Manager
    /// wakes; if a second one wakes, it replaces the first.
    /// </summary>
    public static Sound_Manager instance;
    /// <summary>
    /// The Logo scene builder fills this with an AudioSource added to the same object.
    /// </summary>
    public AudioSource Sound_Source;

    /// <summary>
    /// The headers only group the clips in the inspector; the Logo scene fills every AudioClip
    /// field by reflection, so a clip field added here needs no other change to get a clip.
    /// </summary>
    [Header("BGM")]
    public AudioClip BGM_BluesRock;
    public AudioClip BGM_BonusStage;
    public AudioClip BGM_Chess;
    public AudioClip BGM_City;
    public AudioClip BGM_FastTaker;
    public AudioClip BGM_Forest;
    public AudioClip BGM_GrandCanyon;
    public AudioClip BGM_Ocean;
    public AudioClip BGM_Pixel;
    public AudioClip BGM_SurfRock;

    [Header("Destroy")]
    public AudioClip DestroySoundSet1_1;
    public AudioClip DestroySoundSet1_2;
    public AudioClip DestroySoundSet1_3;
    public AudioClip DestroySoundSet2_1;
    public AudioClip DestroySoundSet2_2;
    public AudioClip DestroySoundSet3_1;
    public AudioClip DestroySoundSet3_2;
    public AudioClip DestroySoundSet3_3;
    public AudioClip DestroySoundSet4_3;

    [Header("Play")]
    public AudioClip Bound_Sound;
    public AudioClip GameOver;
    public AudioClip ItemBulletSound;
    public AudioClip ItemCoinSound;
    public AudioClip LaserFireSound;
    public AudioClip MovingObj;
    public AudioClip PC_Damage;
    public AudioClip SideMissileFireSound;
    public AudioClip SurppotUnit_Coming;
    public AudioClip UI_Button;

    void Awake()
    {
        instance = this;
    }
}
