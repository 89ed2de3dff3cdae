using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class Lobby_UI_ADBuy_Check : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Only a stored 1 hides this object; a missing key reads as 0 and leaves it shown.
        int buy = ObscuredPrefs.GetInt("noads");
        if (buy == 1)
        {
            gameObject.SetActive(false);
        }
    }
}
