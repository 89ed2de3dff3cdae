using UnityEngine;

/// <summary>
/// Start and Update have no body, so attaching this component has no effect at runtime.
/// </summary>
public class Obj_Warning : MonoBehaviour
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
