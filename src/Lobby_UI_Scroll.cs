/*
 * Drags the object it sits on. A one-finger touch move slides it vertically, clamped to local y
 * -34 to 0. A held mouse button moving sideways nudges it horizontally, clamped to world x 0 to
 * X_Point.
 */
using UnityEngine;

public class Lobby_UI_Scroll : MonoBehaviour
{
    public float X_Point;

    public float speed = 3.0f;
    void Update()
    {
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                Vector2 Tdelta = Input.GetTouch(0).deltaPosition;
                // Scaled by speed and frame time: a 10-unit finger move at speed 3 and 0.016 s
                // moves 0.48 units, opposite to the finger.
                float P_y = Tdelta.y * speed * Time.deltaTime;

                transform.Translate(0, -P_y, 0);

                transform.localPosition = new Vector3(
                   transform.localPosition.x,
                   Mathf.Clamp(transform.localPosition.y, -34, 0),
                   transform.localPosition.z);
            }
        }
        if (Input.GetMouseButton(0) && Input.GetAxis("Mouse X") < 0)       //Transform 드래그 왼쪽
        {
            // A fixed 0.1 step per frame while the mouse moves, whatever the drag distance.
            transform.Translate(0.1f, 0, 0);

            transform.position = new Vector3(
            (Mathf.Clamp(transform.position.x, 0, X_Point)), transform.position.y, transform.position.z
          );
        }
        if (Input.GetMouseButton(0) && Input.GetAxis("Mouse X") > 0)
        {
            transform.Translate(-0.1f, 0, 0);

            transform.position = new Vector3(
               (Mathf.Clamp(transform.position.x, 0, X_Point)), transform.position.y, transform.position.z
             );
        }

    }



}
