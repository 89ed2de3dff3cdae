/*
 * Detaches from its parent and follows Target each frame, so touching a DeadLine-tagged trigger
 * starts the target's timed spin.
 */
using UnityEngine;

public class Enemy_AI_Runner_GroundChecker : MonoBehaviour {
    public GameObject Target;
    Enemy_AI_Runner EM;
    void Start() {
        transform.parent = null;
        EM = Target.GetComponent<Enemy_AI_Runner>();
    }

    void Update() {
        transform.position = Target.transform.position;
    }
    void OnTriggerEnter(Collider other) {
        GetComponent<Rigidbody>().WakeUp();
        if(other.transform.tag == "DeadLine") {
            EM.Turn();
            Debug.Log("qq");
        }
    }
}
