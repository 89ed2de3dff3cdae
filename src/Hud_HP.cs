/*
 * Each frame this projects the object's world position through the game camera into viewport
 * space. It then places UIobj at the same viewport point seen by the UI camera, snapped to whole
 * local units.
 */
using UnityEngine;

public class Hud_HP : MonoBehaviour {

    public Camera gameCamera;
    public Camera uiCamera;
    public Transform target;

    public GameObject UIobj;
    void Start()
    {
        target = this.transform;
        gameCamera = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();
        uiCamera = GameObject.Find("Camera_UI").GetComponent<Camera>();
    }

    void Update()
    {
        Vector3 uiPos = gameCamera.WorldToViewportPoint(target.position);
        UIobj.transform.position = uiCamera.ViewportToWorldPoint(uiPos);

        Vector3 _UI = UIobj.transform.localPosition;

        _UI.x = Mathf.RoundToInt(_UI.x);
        _UI.y = Mathf.RoundToInt(_UI.y);
        // Z is forced to 0 in the parent's local space, whatever depth the projection produced.
        _UI.z = 0;

        UIobj.transform.localPosition = _UI;
    }
}
