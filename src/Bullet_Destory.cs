/*
 * Deactivates its object DestoryTime seconds after each enable; disabling sooner cancels that
 * pending timer.
 */
using UnityEngine;

public class Bullet_Destory : MonoBehaviour {
    public int DestoryTime;

    public void OnEnable()
    {
        Invoke("Destory_Bullet", DestoryTime);

    }
    void Destory_Bullet()
    {
        gameObject.SetActive(false);
    }
    public void OnDisable()
    {
        CancelInvoke();
    }

}
