using UnityEngine;

/// <summary>Scales UI objects with the NGUI TweenScale.</summary>
public class TweenManager : MonoBehaviour
{
    public static TweenManager instance;

    public void Scale(GameObject target, float toScale, float duration)
    {
    }
}
