using UnityEngine;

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

    public void Option_ButtonOff()
    {
    }

    public void Gacha_List_Off()
    {
    }

    public void Store_On()
    {
    }

    public void Store_Off()
    {
    }

    public void GameMode_Off()
    {
    }

    public void ChallengeModeOff()
    {
    }

    public void MoneyGachaBuy()
    {
    }

    public void GamePlay_Button()
    {
    }

    public void TagPlay()
    {
    }

    public void BossPlay()
    {
    }

    public void Challenge_Play()
    {
    }

    public void RivalPlay()
    {
    }

    public void BigBossPlay()
    {
    }
}
