using UnityEngine;

/// <summary>
/// This component holds no data, and both Unity callbacks are empty.
/// </summary>
public class ItemData : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
