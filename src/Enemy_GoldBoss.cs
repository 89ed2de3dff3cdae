using UnityEngine;

/// <summary>
/// The boss's gold, on the object named "BossGold": a fallen boss moves it to its place and calls
/// BossGold_Make, which puts GoldCount coins from the gold pool around it.
/// </summary>
public class Enemy_GoldBoss : MonoBehaviour
{
    public int GoldCount = 10;
    public float Spread = 1f;

    public void BossGold_Make()
    {
        GoldObjectPool pool = GameObject.Find("GoldManager").GetComponent<GoldObjectPool>();
        for (int i = 0; i < GoldCount; i++)
        {
            GameObject Obj = pool.current.GetpooledObject();
            if (Obj == null)
            {
                return;
            }
            Obj.transform.position = transform.position + new Vector3(Random.Range(-Spread, Spread), 0, Random.Range(-Spread, Spread));
            Obj.SetActive(true);
        }
    }
}
