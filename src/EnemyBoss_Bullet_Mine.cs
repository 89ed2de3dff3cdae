/*
 * A pooled boss projectile that moves forward at Bullet_Speed until MineTimer seconds after
 * enabling, then stays still as a mine; it deactivates on a Now_Player trigger or after
 * DestroyTime seconds.
 */
using UnityEngine;

public class EnemyBoss_Bullet_Mine : MonoBehaviour
{
    public float Bullet_Speed;
    public float MineTimer;
    bool MineOn;

    public float DestroyTime;
    private void OnEnable()
    {
        Invoke(nameof(Mine), MineTimer);
        Invoke(nameof(MineDestroyTime), DestroyTime);
    }
    void MineDestroyTime()
    {
        gameObject.SetActive(false);

    }
    void Mine()
    {
        MineOn = true;
    }
    private void OnDisable()
    {
        // Clearing the flag and pending timers lets a re-enabled mine start moving again with
        // fresh timers.
        MineOn = false;
        CancelInvoke();
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Now_Player")
            gameObject.SetActive(false);

    }

    // Update is called once per frame
    void Update()
    {
        if (!MineOn)
            this.transform.Translate(Vector3.forward * Bullet_Speed * Time.deltaTime);
    }
}
