using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The lobby's manager, on the object named and tagged "GameManager": gold, the open windows and
/// the play buttons of each mode.
/// </summary>
public class Game_Manager : MonoBehaviour
{
    public static bool HardReset;

    public long Gold;
    public UILabel GoldT;
    public AudioSource Sound_Source;

    public bool OptionON;
    public bool Gacha_List_On_Check;
    public bool StoreON;
    public bool GameModeButtonShow;
    public bool ChallengeModeCloseMenu;
    public bool PetListCheck;
    public bool DayGiftOn;
    public int Selected_GachaNum;
    public int Selected_PetNum;

    public GameObject NoADS;
    public GameObject ShopNoADS;
    public GameObject RestorePurchases_Warning;

    [Header("Windows")]
    public GameObject Option;
    public GameObject Gacha_List;
    public GameObject Store;
    public GameObject GameModeSelect;
    public GameObject ChallengeMode;

    void Awake()
    {
        Gold = ObscuredPrefs.GetInt("Gold");
        GoldT.text = Gold.ToString();
        // The lobby has loaded, so the back key's quit menu may open again.
        Data_Singleton.instance.Loading_Mode = false;
    }

    public void Option_ButtonOn()
    {
        Option.SetActive(OptionON = true);
    }

    public void Option_ButtonOff()
    {
        Option.SetActive(OptionON = false);
    }

    /// <summary>The option window's hard-reset button: the next quit erases the saved data (Lobby_TimeCheck).</summary>
    public void HardReset_Button()
    {
        HardReset = true;
    }

    public void Gacha_List_On()
    {
        Gacha_List.SetActive(Gacha_List_On_Check = true);
    }

    public void Gacha_List_Off()
    {
        Gacha_List.SetActive(Gacha_List_On_Check = false);
    }

    public void Store_On()
    {
        Store.SetActive(StoreON = true);
    }

    public void Store_Off()
    {
        Store.SetActive(StoreON = false);
    }

    public void GameMode_Off()
    {
        GameModeSelect.SetActive(GameModeButtonShow = false);
    }

    public void ChallengeModeOn()
    {
        ChallengeMode.SetActive(ChallengeModeCloseMenu = true);
    }

    public void ChallengeModeOff()
    {
        ChallengeMode.SetActive(ChallengeModeCloseMenu = false);
    }

    const int GachaUnits = 114;

    public void MoneyGachaBuy()
    {
        // Counts the owned units ("Gacha_<n>" = 1) and marks them in the unit list's "Chr_<n>".
        int amount = 0;
        for (int n = 1; n <= GachaUnits; n++)
        {
            if (ObscuredPrefs.GetInt("Gacha_" + n) == 1)
            {
                amount++;
                PlayerPrefs.SetInt("Chr_" + n, 1);
            }
        }
        ObscuredPrefs.SetInt("Gacha_Amount", amount);
    }

    public void GamePlay_Button()
    {
        Play(ObscuredPrefs.GetInt("GameMode"));
    }

    public void TagPlay()
    {
        Play(1);
    }

    public void BossPlay()
    {
        Play(2);
    }

    public void Challenge_Play()
    {
        Play(3);
    }

    public void RivalPlay()
    {
        Play(4);
    }

    public void BigBossPlay()
    {
        Play(5);
    }

    /// <summary>The played mode goes to the play scene in Data_Singleton; ObscuredPrefs "GameMode"
    /// keeps the choice of Lobby_UI_GameMode's toggle, which PlayButton plays.</summary>
    void Play(int mode)
    {
        Data_Singleton.instance.GameMode = mode;
        Data_Singleton.instance.Selected_GachaNum = Selected_GachaNum;
        SceneManager.LoadScene("0_Scene/2_Play");
    }
}
