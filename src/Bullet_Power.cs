/*
 * At Start, adds a tenth of stored lvPow to Power: lvPow 5 adds 0.5.
 */
using UnityEngine;

public class Bullet_Power : MonoBehaviour {

    public float Power;

    void Start()
    {
       float LvPow = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetFloat("lvPow");
       
        Power += LvPow /10f;

    }
   
}
