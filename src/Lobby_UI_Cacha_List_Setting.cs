/*
 * Chooses this object's material by unlock state: material[1] when PlayerPrefs key "Chr_" +
 * This_GachaNum is 1, material[0] otherwise.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class Lobby_UI_Cacha_List_Setting : MonoBehaviour
{
    public string This_GachaNum;
    public Material[] material;

    // Start is called before the first frame update
    void Start()
    {
        Get_Gacha();
    }

    public void Get_Gacha()
    {
        // An absent key reads as 0, so the character shows as locked.
        int unlocked = PlayerPrefs.GetInt("Chr_" + This_GachaNum);

        Renderer here = gameObject.GetComponent<Renderer>();

        if (unlocked == 1)
        {
            here.material = material[1];
        }
        else
        {
            here.material = material[0];
        }
    }

    void OnDisable()
    {
    }
}
