/*
 * Drives the lobby shop's buy calls and checks what each store answer leaves behind. A declined
 * payment, and a paid one whose receipt fails the check, must both leave the saved gold, gacha
 * ownership and the no-ads key untouched, and must hide the loading overlay. Each test calls
 * OpenShop first, because it is what sets the shop, gm and loading fields.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using CompleteProject;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class ShopTests : GameTest
{
    Purchaser shop;
    Game_Manager gm;
    GameObject loading;

    /// <summary>The lobby from the Logo scene, its first frame, and the loading overlay shown.</summary>
    void OpenShop()
    {
        // Logo loads before Lobby, and one frame lets the lobby's components start before the
        // lookups below find them.
        Engine.LoadScene(Scenes.Logo);
        Engine.LoadScene(Scenes.Lobby);
        Engine.Frame();
        shop = GameObject.FindGameObjectWithTag("Shop").GetComponent<Purchaser>();
        gm = Find<Game_Manager>("GameManager");
        loading = GameObject.Find("ShopLoading").transform.Find("ShopLoading_Root").gameObject;
        // The overlay is switched on here so that each test can see a declined or rejected buy
        // switch it off again.
        loading.SetActive(true);
    }

    [Fact]
    public void BuyButtonsAskTheStoreAndAnUnpaidBuyGrantsNothing()
    {
        OpenShop();
        // Gold is read before the buy so that both the saved value and the manager's own copy can
        // be compared with it afterwards.
        int gold = ObscuredPrefs.GetInt("Gold");
        shop.Buy_Coin(2);
        Assert.Contains("Log: OnPurchaseFailed: FAIL. Product: '0aerosmash_coin2_', s: PaymentDeclined", Log);
        Assert.Equal(gold, ObscuredPrefs.GetInt("Gold"));
        Assert.Equal(gold, gm.Gold);
        Assert.False(loading.activeSelf);

        // With unit 5 selected, the gacha buy asks for the product id ending in unit5_, as the
        // next log line shows.
        gm.Selected_GachaNum = 5;
        shop.Gacha_Buy();
        Assert.Contains("Log: OnPurchaseFailed: FAIL. Product: '0aerosmash_unit5_', s: PaymentDeclined", Log);
        shop.RemoveADS_Buy();
        Assert.Contains("Log: OnPurchaseFailed: FAIL. Product: '0aerosmash_noads_', s: PaymentDeclined", Log);
        Assert.False(PlayerPrefs.HasKey("Gacha_5"));
        Assert.False(PlayerPrefs.HasKey("noads"));
        Assert.True(gm.NoADS.activeSelf);
    }

    [Fact]
    public void APaidPurchaseWithAnUncheckedReceiptUnlocksNothing()
    {
        OpenShop();
        gm.Selected_GachaNum = 5;
        // PayNext makes the next purchase come back paid, so the buy goes on to the receipt check,
        // which rejects it and unlocks nothing.
        UnityPurchasing.PayNext();
        shop.Gacha_Buy();
        Assert.Contains("Log: Invalid receipt, not unlocking content", Log);
        Assert.False(PlayerPrefs.HasKey("Gacha_5"));
        Assert.False(loading.activeSelf);
    }
}
