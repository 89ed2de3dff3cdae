/*
 * Replays its assigned animation clip with a near-instant crossfade on every activation, using the
 * Animation component fetched in Awake.
 */
using UnityEngine;

public class Play_UI_BonusCoinText : MonoBehaviour
{
    Animation animation;
    public AnimationClip Ani;
    // Use this for initialization
    void Awake()
    {

        animation = GetComponent<Animation>();
    }

    void OnEnable()
    {
        animation.CrossFade(Ani.name, 0.01f);
       
    }

}
