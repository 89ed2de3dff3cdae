/*
 * A trigger pad steers the player's craft through PC_Ctrl's static references. Any collider
 * entering it clears MoveObjOff. When the "Now_Player" object enters, the pad calls MoveObjEnd and
 * sets the move speed to 3 after 0.15 s, then resets LineTouch to 0 after 2 s.
 */
using UnityEngine;

public class Moving_Obj : MonoBehaviour
{

    public float Move_Force;
    Rigidbody rb;
    public float t;
    public bool TurnModeOn;
    public float speed = 25f;
    float MoveSpeedBase;

    void Awake()
    {
        rb = GetComponent<Rigidbody>();
        speed = 25f;
    }

    void OnTriggerEnter(Collider col)
    {
        PC_Ctrl.pc_ctrl.MoveObjOff = false;
        rb.WakeUp();
        if (col.gameObject.tag == "Now_Player")
        {
            Turn();
            Invoke("move", 0.15f);
            Invoke("Line",2f);
        }
    }

    void OnTriggerStay(Collider col)
    {
        rb.WakeUp();
        if (col.gameObject.tag == "Now_Player")
        {
            // While the craft stays inside, its rotation is pulled a fraction of the way toward
            // the pad's rotation on each call, and the fraction grows with deltaTime * speed.
            PC_Ctrl.PC_Transfrom.rotation = Quaternion.Lerp(PC_Ctrl.PC_Transfrom.rotation, transform.rotation, Time.deltaTime * speed);
        }
    }

    void Turn() {
        TurnModeOn = true;
    }

    // Update is called once per frame
    void Update()
    {

    }

    void Start()
    {
        MoveSpeedBase = PC_Ctrl.pc_ctrl._MoveSpeed;
    }

    void move()
    {
        Sound_Manager.instance.Sound_Source.PlayOneShot(Sound_Manager.instance.MovingObj);
        PC_Ctrl.pc_ctrl._MoveSpeed = 3;
        PC_Ctrl.pc_ctrl.MoveObjEnd();
    }
    void Line()
    {
        TurnModeOn = false;
        PC_Ctrl.pc_ctrl.LineTouch = 0;
    }

}
