// The Lobby scene's shop: the Purchaser on the object tagged "Shop" (the buy buttons' target) and
// the loading overlay the purchase callbacks hide.
using CompleteProject;
using UnityEngine;

public static partial class Scenes
{
    static partial void LobbyShop()
    {
        Make<Purchaser>("Shop", null, "Shop").GM = GameObject.Find("GameManager").GetComponent<Game_Manager>();

        var loading = Make("ShopLoading", null, "ShopLoading");
        Make("ShopLoading_Root", loading.transform).SetActive(false);
    }
}
