using System.Reflection;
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
        Engine.LoadScene(Scenes.Logo);
        Engine.LoadScene(Scenes.Lobby);
        Engine.Frame();
        shop = GameObject.FindGameObjectWithTag("Shop").GetComponent<Purchaser>();
        gm = Find<Game_Manager>("GameManager");
        loading = GameObject.Find("ShopLoading").transform.Find("ShopLoading_Root").gameObject;
        loading.SetActive(true);
    }

    IStoreController Store() =>
        (IStoreController)typeof(Purchaser).GetField("m_StoreController", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(shop);

    [Fact]
    public void BuyButtonsGrantTheirContent()
    {
        OpenShop();
        gm.Gold = 1000;
        shop.Buy_Coin(2);
        Assert.Equal(6300, ObscuredPrefs.GetInt("Gold"));
        Assert.Equal("6300", gm.GoldT.text);

        gm.Selected_GachaNum = 5;
        shop.Gacha_Buy();
        Assert.Equal(1, ObscuredPrefs.GetInt("Gacha_5"));
        Assert.Equal(1, ObscuredPrefs.GetInt("BuySometing"));
        Assert.False(loading.activeSelf);

        shop.RemoveADS_Buy();
        Assert.Equal(1, ObscuredPrefs.GetInt("noads"));
        Assert.False(gm.NoADS.activeSelf);
        Assert.False(gm.ShopNoADS.activeSelf);
    }

    [Fact]
    public void TheStoreStartsWithTheShopAndAnUnpaidPurchaseFails()
    {
        OpenShop();
        Assert.True((bool)typeof(Purchaser).GetMethod("IsInitialized", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(shop, null));
        Store().InitiatePurchase("0aerosmash_unit5_nonconsumable");
        Assert.Contains("Log: OnPurchaseFailed: FAIL. Product: '0aerosmash_unit5_', s: PaymentDeclined", Log);
        Assert.False(loading.activeSelf);
    }

    [Fact]
    public void APaidPurchaseWithAnUncheckedReceiptUnlocksNothing()
    {
        OpenShop();
        UnityPurchasing.PayNext();
        Store().InitiatePurchase("0aerosmash_unit5_nonconsumable");
        Assert.Contains("Log: Invalid receipt, not unlocking content", Log);
        Assert.Equal(0, ObscuredPrefs.GetInt("Gacha_5"));
        Assert.False(loading.activeSelf);
    }
}
