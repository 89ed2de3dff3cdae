/*
 * Holds the most recently awakened TweenManager in a static field, so any script can start NGUI
 * scale tweens on UI objects.
 */
using UnityEngine;

/// <summary>Scales UI objects with the NGUI TweenScale.</summary>
public class TweenManager : MonoBehaviour
{
    public static TweenManager instance;

    void Awake()
    {
        instance = this;
    }

    public void Scale(GameObject target, float toScale, float duration)
    {
        // The same toScale goes on all three axes, so the target ends uniformly scaled after
        // duration seconds.
        TweenScale.Begin(target, duration, new Vector3(toScale, toScale, toScale));
    }
}
