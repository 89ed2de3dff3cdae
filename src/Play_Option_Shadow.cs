/*
 * Sets the assigned light's shadows on wake from the saved "Shadow" preference: 0, which GetInt
 * also returns when the key is unset, gives hard shadows, and any other value turns shadows off.
 */
using UnityEngine;

public class Play_Option_Shadow : MonoBehaviour
{
    public Light light;
    void Awake()
    {
        int shadow = PlayerPrefs.GetInt("Shadow");
        
        if (shadow == 0)
        {
            light.shadows = LightShadows.Hard;
        }
        else
        {
            light.shadows = LightShadows.None;

        }

    }
}
