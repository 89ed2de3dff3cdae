/*
 * Places a series of support shots beside this object on a timer. Calling SupportAmmo schedules
 * seven timed callbacks two seconds apart. Each callback first checks that the support unit is
 * still active, then switches on one preassigned shot object and moves it to this object's
 * position with a small random offset along z. The shot objects are reused rather than created, so
 * a callback only re-enables and repositions its slot.
 */
using UnityEngine;

public class Play_SupportAmmo : MonoBehaviour
{
    public GameObject SupportUnit;
    /// <summary>
    /// Slots are filled in the Inspector, and each AmmoN callback uses the slot with its own index.
    /// </summary>
    public GameObject[] SupportAmmo_Arry = new GameObject[6];
    /// <summary>
    /// Invoke finds the callbacks by method name, so renaming an AmmoN method stops it firing with
    /// no error. Delays run 1, 3, 5 and so on up to 13 seconds from this call. Calling again before
    /// they run adds a second set of timers rather than restarting the first.
    /// </summary>
    public void SupportAmmo()
    {
        Invoke("Ammo0", 1f);
        Invoke("Ammo1", 3f);
        Invoke("Ammo2", 5f);
        Invoke("Ammo3", 7f);
        Invoke("Ammo4", 9f);
        Invoke("Ammo5", 11f);
        Invoke("Ammo6", 13f);
    }
    public void Ammo0()
    {
        // If the support unit has been switched off before the delay ends, this shot is skipped
        // and its slot keeps whatever state it had.
        if (SupportUnit.activeSelf)
        {
            if (!SupportAmmo_Arry[0].activeSelf)
            {
                SupportAmmo_Arry[0].SetActive(true);
            }
            // With float bounds RandomRange returns a value from -0.5 to 0.5, so for this object
            // at z 10 the shot lands between z 9.5 and 10.5, with x and y matching exactly.
            float Pos = Random.RandomRange(-0.5f, 0.5f);
            SupportAmmo_Arry[0].transform.position = new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z + Pos);
        }

    }
    public void Ammo1()
    {
        if (SupportUnit.activeSelf)
        {
            if (!SupportAmmo_Arry[1].activeSelf)
            {
                SupportAmmo_Arry[1].SetActive(true);
            }
            float Pos = Random.RandomRange(-0.5f, 0.5f);
            SupportAmmo_Arry[1].transform.position = new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z + Pos);
        }

    }
    public void Ammo2()
    {
        if (SupportUnit.activeSelf)
        {
            if (!SupportAmmo_Arry[2].activeSelf)
            {
                SupportAmmo_Arry[2].SetActive(true);
            }
            float Pos = Random.RandomRange(-0.5f, 0.5f);
            SupportAmmo_Arry[2].transform.position = new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z + Pos);
        }

    }
    public void Ammo3()
    {
        if (SupportUnit.activeSelf)
        {
            if (!SupportAmmo_Arry[3].activeSelf)
            {
                SupportAmmo_Arry[3].SetActive(true);
            }
            float Pos = Random.RandomRange(-0.5f, 0.5f);
            SupportAmmo_Arry[3].transform.position = new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z + Pos);
        }

    }
    public void Ammo4()
    {
        if (SupportUnit.activeSelf)
        {

            if (!SupportAmmo_Arry[4].activeSelf)
            {
                SupportAmmo_Arry[4].SetActive(true);
            }
            float Pos = Random.RandomRange(-0.5f, 0.5f);
            SupportAmmo_Arry[4].transform.position = new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z + Pos);
        }

    }
    public void Ammo5()
    {
        if (SupportUnit.activeSelf)
        {

            if (!SupportAmmo_Arry[5].activeSelf)
            {
                SupportAmmo_Arry[5].SetActive(true);
            }
            float Pos = Random.RandomRange(-0.5f, 0.5f);
            SupportAmmo_Arry[5].transform.position = new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z + Pos);
        }

    }
    public void Ammo6()
    {
        if (SupportUnit.activeSelf)
        {

            if (!SupportAmmo_Arry[6].activeSelf)
            {
                SupportAmmo_Arry[6].SetActive(true);
            }
            float Pos = Random.RandomRange(-0.5f, 0.5f);
            SupportAmmo_Arry[6].transform.position = new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z + Pos);
        }

    }
}
