using UnityEngine;

/// <summary>
/// On "Screenshot": keeps a picture of the screen at game over for sharing (blank: nothing is drawn).
/// </summary>
public class RenderCamera : MonoBehaviour
{
    public Texture2D Capture;

    public void CaptureScreen()
    {
        Capture = new Texture2D(Screen.width, Screen.height);
    }
}
