using UnityEngine;

/// <summary>
/// Attach this script to an object to make it able to be drag-rotated using the mouse.
/// </summary>

public class Obeject_Spin : MonoBehaviour
{
    public Transform target;
    public float speed = 1f;
    private Transform mTrans;

    void Start () { mTrans = transform; }

    void OnDrag (Vector2 delta)
    {
        // Clearing the click notification stops a drag from also firing a click on release.
        UICamera.currentTouch.clickNotification = UICamera.ClickNotification.None;

        if (target != null)
        {
            // Pre-multiplying rotates about the parent's Y axis: half a degree per pixel at speed
            // 1. Dragging right turns negatively.
            target.localRotation = Quaternion.Euler(0f, -0.5f * delta.x * speed, 0f) * target.localRotation;
        }
        else
        {
            mTrans.localRotation = Quaternion.Euler (0f, -0.5f * delta.x * speed, 0f) * mTrans.localRotation;
        }
    }
}
