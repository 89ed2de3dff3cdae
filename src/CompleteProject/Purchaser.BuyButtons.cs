/*
 * Maps shop button presses to store product identifiers and hands each one to BuyProductID, which
 * goes through Unity Purchasing. The no-ads, coin-pack and gacha entry points first clear
 * Shop_Purchaser_Restore on the shared Data_Singleton instance, then choose one constant. Coin
 * packs are chosen by the pack argument, and gacha units by the Selected_GachaNumber field, which
 * must already hold the wanted number when Gacha_Buy runs. Inputs with no matching branch start no
 * purchase. IsInitialized reports whether both store references are present, and three generic buy
 * methods pass fixed general identifiers without touching the restore flag.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;

namespace CompleteProject
{
    // Deriving the Purchaser class from IStoreListener enables it to receive messages from Unity Purchasing.
    public partial class Purchaser : MonoBehaviour, IStoreListener
    {
        /// <summary>
        /// Entry point for the remove-ads purchase. It takes no argument and always requests the
        /// same non-consumable no-ads identifier, so every press sends the same request to the
        /// store.
        /// </summary>
        public void RemoveADS_Buy() {
            // The restore flag is cleared before the request is made, so it holds false from the
            // moment this purchase starts, whatever value an earlier call left in it.
            Data_Singleton.instance.Shop_Purchaser_Restore = false;
            // This method returns void right after BuyProductID, so a caller cannot learn from it
            // whether the purchase went through or was refused.
            BuyProductID(kProductID0aerosmash_noads_NonConsumable);
        }

        /// <summary>
        /// Picks one of five consumable coin-pack identifiers from pack, which is expected in the
        /// range 1 to 5. For example, pack 3 logs "buy coin3" and requests the BuyCoin3 consumable.
        /// Any other value, including 0 or a negative number, falls through every branch: nothing
        /// is logged and no purchase starts.
        /// </summary>
        public void Buy_Coin(int pack) {
            // Cleared before pack is checked, so even an out-of-range pack that buys nothing still
            // leaves the flag false.
            Data_Singleton.instance.Shop_Purchaser_Restore = false;
            if (pack == 1) {
                // Each branch logs its own pack number first, so the log shows which branch ran
                // before any asynchronous purchase result comes back.
                Debug.Log("buy coin1");
                BuyProductID(kProductID0aerosmash_BuyCoin1_Consumable);
            } else if (pack == 2) {
                Debug.Log("buy coin2");
                BuyProductID(kProductID0aerosmash_BuyCoin2_Consumable);
            } else if (pack == 3) {
                Debug.Log("buy coin3");
                BuyProductID(kProductID0aerosmash_BuyCoin3_Consumable);
            } else if (pack == 4) {
                Debug.Log("buy coin4");
                BuyProductID(kProductID0aerosmash_BuyCoin4_Consumable);
            } else if (pack == 5) {
                Debug.Log("buy coin5");
                // Pack 5 is the last case and no else branch follows it, which is why an unmatched
                // pack returns silently.
                BuyProductID(kProductID0aerosmash_BuyCoin5_Consumable);
            }
        }

        /// <summary>
        /// Unlike Buy_Coin, this reads the unit from the Selected_GachaNumber field instead of a
        /// parameter, and never changes that field itself. Whatever sets the field must do so
        /// before this runs. Each branch maps number N to the unitN non-consumable constant; for
        /// example, 37 selects kProductID0aerosmash_unit37_NonConsumable.
        /// </summary>
        public void Gacha_Buy() {
            // Same flag reset as the other shop entry points, done before the selection is
            // examined.
            Data_Singleton.instance.Shop_Purchaser_Restore = false;
            // Branches are tested in ascending order and the chain stops at the first match, so
            // one press leads to at most one BuyProductID call.
            if (Selected_GachaNumber == 1) {
                BuyProductID(kProductID0aerosmash_unit1_NonConsumable);

            } else if (Selected_GachaNumber == 2) {

                BuyProductID(kProductID0aerosmash_unit2_NonConsumable);
            } else if (Selected_GachaNumber == 3) {

                BuyProductID(kProductID0aerosmash_unit3_NonConsumable);
            } else if (Selected_GachaNumber == 4) {

                BuyProductID(kProductID0aerosmash_unit4_NonConsumable);
            } else if (Selected_GachaNumber == 5) {

                BuyProductID(kProductID0aerosmash_unit5_NonConsumable);
            } else if (Selected_GachaNumber == 6) {

                BuyProductID(kProductID0aerosmash_unit6_NonConsumable);
            } else if (Selected_GachaNumber == 7) {

                BuyProductID(kProductID0aerosmash_unit7_NonConsumable);
            } else if (Selected_GachaNumber == 8) {

                BuyProductID(kProductID0aerosmash_unit8_NonConsumable);
            } else if (Selected_GachaNumber == 9) {

                BuyProductID(kProductID0aerosmash_unit9_NonConsumable);
            } else if (Selected_GachaNumber == 10) {

                BuyProductID(kProductID0aerosmash_unit10_NonConsumable);
            } else if (Selected_GachaNumber == 11) {

                BuyProductID(kProductID0aerosmash_unit11_NonConsumable);
            } else if (Selected_GachaNumber == 12) {

                BuyProductID(kProductID0aerosmash_unit12_NonConsumable);
            } else if (Selected_GachaNumber == 13) {

                BuyProductID(kProductID0aerosmash_unit13_NonConsumable);
            } else if (Selected_GachaNumber == 14) {

                BuyProductID(kProductID0aerosmash_unit14_NonConsumable);
            } else if (Selected_GachaNumber == 15) {

                BuyProductID(kProductID0aerosmash_unit15_NonConsumable);
            } else if (Selected_GachaNumber == 16) {

                BuyProductID(kProductID0aerosmash_unit16_NonConsumable);
            } else if (Selected_GachaNumber == 17) {

                BuyProductID(kProductID0aerosmash_unit17_NonConsumable);
            } else if (Selected_GachaNumber == 18) {

                BuyProductID(kProductID0aerosmash_unit18_NonConsumable);
            } else if (Selected_GachaNumber == 19) {

                BuyProductID(kProductID0aerosmash_unit19_NonConsumable);
            } else if (Selected_GachaNumber == 20) {

                BuyProductID(kProductID0aerosmash_unit20_NonConsumable);
            } else if (Selected_GachaNumber == 21) {

                BuyProductID(kProductID0aerosmash_unit21_NonConsumable);
            } else if (Selected_GachaNumber == 22) {

                BuyProductID(kProductID0aerosmash_unit22_NonConsumable);
            } else if (Selected_GachaNumber == 23) {

                BuyProductID(kProductID0aerosmash_unit23_NonConsumable);
            } else if (Selected_GachaNumber == 24) {

                BuyProductID(kProductID0aerosmash_unit24_NonConsumable);
            } else if (Selected_GachaNumber == 25) {

                BuyProductID(kProductID0aerosmash_unit25_NonConsumable);
            } else if (Selected_GachaNumber == 26) {

                BuyProductID(kProductID0aerosmash_unit26_NonConsumable);
            } else if (Selected_GachaNumber == 27) {

                BuyProductID(kProductID0aerosmash_unit27_NonConsumable);
            } else if (Selected_GachaNumber == 28) {

                BuyProductID(kProductID0aerosmash_unit28_NonConsumable);
            } else if (Selected_GachaNumber == 29) {

                BuyProductID(kProductID0aerosmash_unit29_NonConsumable);
            } else if (Selected_GachaNumber == 30) {

                BuyProductID(kProductID0aerosmash_unit30_NonConsumable);
            } else if (Selected_GachaNumber == 31) {

                BuyProductID(kProductID0aerosmash_unit31_NonConsumable);
            } else if (Selected_GachaNumber == 32) {

                BuyProductID(kProductID0aerosmash_unit32_NonConsumable);
            } else if (Selected_GachaNumber == 33) {

                BuyProductID(kProductID0aerosmash_unit33_NonConsumable);
            } else if (Selected_GachaNumber == 34) {

                BuyProductID(kProductID0aerosmash_unit34_NonConsumable);
            } else if (Selected_GachaNumber == 35) {

                BuyProductID(kProductID0aerosmash_unit35_NonConsumable);
            } else if (Selected_GachaNumber == 36) {

                BuyProductID(kProductID0aerosmash_unit36_NonConsumable);
            } else if (Selected_GachaNumber == 37) {

                BuyProductID(kProductID0aerosmash_unit37_NonConsumable);
            } else if (Selected_GachaNumber == 38) {

                BuyProductID(kProductID0aerosmash_unit38_NonConsumable);
            } else if (Selected_GachaNumber == 39) {

                BuyProductID(kProductID0aerosmash_unit39_NonConsumable);
            } else if (Selected_GachaNumber == 40) {

                BuyProductID(kProductID0aerosmash_unit40_NonConsumable);
            } else if (Selected_GachaNumber == 41) {

                BuyProductID(kProductID0aerosmash_unit41_NonConsumable);
            } else if (Selected_GachaNumber == 42) {

                BuyProductID(kProductID0aerosmash_unit42_NonConsumable);
            } else if (Selected_GachaNumber == 43) {

                BuyProductID(kProductID0aerosmash_unit43_NonConsumable);
            } else if (Selected_GachaNumber == 44) {

                BuyProductID(kProductID0aerosmash_unit44_NonConsumable);
            } else if (Selected_GachaNumber == 45) {

                BuyProductID(kProductID0aerosmash_unit45_NonConsumable);
            } else if (Selected_GachaNumber == 46) {

                BuyProductID(kProductID0aerosmash_unit46_NonConsumable);
            } else if (Selected_GachaNumber == 47) {

                BuyProductID(kProductID0aerosmash_unit47_NonConsumable);
            } else if (Selected_GachaNumber == 48) {

                BuyProductID(kProductID0aerosmash_unit48_NonConsumable);
            } else if (Selected_GachaNumber == 49) {

                BuyProductID(kProductID0aerosmash_unit49_NonConsumable);
            } else if (Selected_GachaNumber == 50) {

                BuyProductID(kProductID0aerosmash_unit50_NonConsumable);
            } else if (Selected_GachaNumber == 51) {

                BuyProductID(kProductID0aerosmash_unit51_NonConsumable);
            } else if (Selected_GachaNumber == 52) {

                BuyProductID(kProductID0aerosmash_unit52_NonConsumable);
            } else if (Selected_GachaNumber == 53) {

                BuyProductID(kProductID0aerosmash_unit53_NonConsumable);
            } else if (Selected_GachaNumber == 54) {

                // Every branch has the same shape, number N to the unitN constant. A new unit
                // number will not be bought until it has both its own constant and its own branch
                // in this chain.
                BuyProductID(kProductID0aerosmash_unit54_NonConsumable);
            } else if (Selected_GachaNumber == 55) {

                BuyProductID(kProductID0aerosmash_unit55_NonConsumable);
            } else if (Selected_GachaNumber == 56) {

                BuyProductID(kProductID0aerosmash_unit56_NonConsumable);
            } else if (Selected_GachaNumber == 57) {

                BuyProductID(kProductID0aerosmash_unit57_NonConsumable);
            } else if (Selected_GachaNumber == 58) {

                BuyProductID(kProductID0aerosmash_unit58_NonConsumable);
            } else if (Selected_GachaNumber == 59) {

                BuyProductID(kProductID0aerosmash_unit59_NonConsumable);
            } else if (Selected_GachaNumber == 60) {

                BuyProductID(kProductID0aerosmash_unit60_NonConsumable);
            } else if (Selected_GachaNumber == 61) {

                BuyProductID(kProductID0aerosmash_unit61_NonConsumable);
            } else if (Selected_GachaNumber == 62) {

                BuyProductID(kProductID0aerosmash_unit62_NonConsumable);
            } else if (Selected_GachaNumber == 63) {

                BuyProductID(kProductID0aerosmash_unit63_NonConsumable);
            } else if (Selected_GachaNumber == 64) {

                BuyProductID(kProductID0aerosmash_unit64_NonConsumable);
            } else if (Selected_GachaNumber == 65) {

                BuyProductID(kProductID0aerosmash_unit65_NonConsumable);
            } else if (Selected_GachaNumber == 66) {

                BuyProductID(kProductID0aerosmash_unit66_NonConsumable);
            } else if (Selected_GachaNumber == 67) {

                BuyProductID(kProductID0aerosmash_unit67_NonConsumable);
            } else if (Selected_GachaNumber == 68) {

                BuyProductID(kProductID0aerosmash_unit68_NonConsumable);
            } else if (Selected_GachaNumber == 69) {

                BuyProductID(kProductID0aerosmash_unit69_NonConsumable);
            } else if (Selected_GachaNumber == 70) {

                BuyProductID(kProductID0aerosmash_unit70_NonConsumable);
            } else if (Selected_GachaNumber == 71) {

                BuyProductID(kProductID0aerosmash_unit71_NonConsumable);
            } else if (Selected_GachaNumber == 72) {

                BuyProductID(kProductID0aerosmash_unit72_NonConsumable);
            } else if (Selected_GachaNumber == 73) {

                BuyProductID(kProductID0aerosmash_unit73_NonConsumable);
            } else if (Selected_GachaNumber == 74) {

                BuyProductID(kProductID0aerosmash_unit74_NonConsumable);
            } else if (Selected_GachaNumber == 75) {

                BuyProductID(kProductID0aerosmash_unit75_NonConsumable);
            } else if (Selected_GachaNumber == 76) {

                BuyProductID(kProductID0aerosmash_unit76_NonConsumable);
            } else if (Selected_GachaNumber == 77) {

                BuyProductID(kProductID0aerosmash_unit77_NonConsumable);
            } else if (Selected_GachaNumber == 78) {

                BuyProductID(kProductID0aerosmash_unit78_NonConsumable);
            } else if (Selected_GachaNumber == 79) {

                BuyProductID(kProductID0aerosmash_unit79_NonConsumable);
            } else if (Selected_GachaNumber == 80) {

                BuyProductID(kProductID0aerosmash_unit80_NonConsumable);
            } else if (Selected_GachaNumber == 81) {

                BuyProductID(kProductID0aerosmash_unit81_NonConsumable);
            } else if (Selected_GachaNumber == 82) {

                BuyProductID(kProductID0aerosmash_unit82_NonConsumable);
            } else if (Selected_GachaNumber == 83) {

                BuyProductID(kProductID0aerosmash_unit83_NonConsumable);
            } else if (Selected_GachaNumber == 84) {

                BuyProductID(kProductID0aerosmash_unit84_NonConsumable);
            } else if (Selected_GachaNumber == 85) {

                BuyProductID(kProductID0aerosmash_unit85_NonConsumable);
            } else if (Selected_GachaNumber == 86) {

                BuyProductID(kProductID0aerosmash_unit86_NonConsumable);
            } else if (Selected_GachaNumber == 87) {

                BuyProductID(kProductID0aerosmash_unit87_NonConsumable);
            } else if (Selected_GachaNumber == 88) {

                BuyProductID(kProductID0aerosmash_unit88_NonConsumable);
            } else if (Selected_GachaNumber == 89) {

                BuyProductID(kProductID0aerosmash_unit89_NonConsumable);
            } else if (Selected_GachaNumber == 90) {

                BuyProductID(kProductID0aerosmash_unit90_NonConsumable);
            } else if (Selected_GachaNumber == 91) {

                BuyProductID(kProductID0aerosmash_unit91_NonConsumable);
            } else if (Selected_GachaNumber == 92) {

                BuyProductID(kProductID0aerosmash_unit92_NonConsumable);
            } else if (Selected_GachaNumber == 93) {

                BuyProductID(kProductID0aerosmash_unit93_NonConsumable);
            } else if (Selected_GachaNumber == 94) {

                BuyProductID(kProductID0aerosmash_unit94_NonConsumable);
            } else if (Selected_GachaNumber == 95) {

                BuyProductID(kProductID0aerosmash_unit95_NonConsumable);
            } else if (Selected_GachaNumber == 96) {

                BuyProductID(kProductID0aerosmash_unit96_NonConsumable);
            } else if (Selected_GachaNumber == 97) {

                BuyProductID(kProductID0aerosmash_unit97_NonConsumable);
            } else if (Selected_GachaNumber == 98) {

                BuyProductID(kProductID0aerosmash_unit98_NonConsumable);
            } else if (Selected_GachaNumber == 99) {

                BuyProductID(kProductID0aerosmash_unit99_NonConsumable);
            } else if (Selected_GachaNumber == 100) {

                BuyProductID(kProductID0aerosmash_unit100_NonConsumable);
            } else if (Selected_GachaNumber == 101) {

                BuyProductID(kProductID0aerosmash_unit101_NonConsumable);
            } else if (Selected_GachaNumber == 102) {

                BuyProductID(kProductID0aerosmash_unit102_NonConsumable);
            } else if (Selected_GachaNumber == 103) {

                BuyProductID(kProductID0aerosmash_unit103_NonConsumable);
            } else if (Selected_GachaNumber == 104) {

                BuyProductID(kProductID0aerosmash_unit104_NonConsumable);
            } else if (Selected_GachaNumber == 105) {

                BuyProductID(kProductID0aerosmash_unit105_NonConsumable);
            }
            else if (Selected_GachaNumber == 109) {

                // As in the branches before it, the selected number alone picks the identifier. No
                // other state is consulted, and nothing is checked about whether the unit was
                // bought earlier.
                BuyProductID(kProductID0aerosmash_unit109_NonConsumable);
            } else if (Selected_GachaNumber == 110) {

                BuyProductID(kProductID0aerosmash_unit110_NonConsumable);
            } else if (Selected_GachaNumber == 111) {

                BuyProductID(kProductID0aerosmash_unit111_NonConsumable);
            } else if (Selected_GachaNumber == 112) {

                BuyProductID(kProductID0aerosmash_unit112_NonConsumable);
            } else if (Selected_GachaNumber == 113) {

                BuyProductID(kProductID0aerosmash_unit113_NonConsumable);
            } else if (Selected_GachaNumber == 114) {

                // Last branch. A Selected_GachaNumber of 0, a negative value, anything above 114,
                // or any other number without a branch of its own starts no purchase. Because
                // nothing is logged here, a caller gets no feedback from this method in those
                // cases.
                BuyProductID(kProductID0aerosmash_unit114_NonConsumable);
            }
        }

        /// <summary>
        /// Readiness is computed fresh from the two store references on every call, with no cached
        /// flag. It turns true only once both have been assigned, and false again if either is set
        /// back to null.
        /// </summary>
        private bool IsInitialized() {
            // Only say we are initialized if both the Purchasing references are set.
            return m_StoreController != null && m_StoreExtensionProvider != null;
        }

        /// <summary>
        /// Requests kProductIDConsumable directly. Unlike the shop entry points above, it does not
        /// touch Shop_Purchaser_Restore, so the flag keeps whatever value it had before.
        /// </summary>
        public void BuyConsumable() {
            // Buy the consumable product using its general identifier. Expect a response either 
            // through ProcessPurchase or OnPurchaseFailed asynchronously.
            BuyProductID(kProductIDConsumable);
        }


        /// <summary>
        /// Same pattern for the general non-consumable identifier, again with no flag reset and no
        /// argument to check.
        /// </summary>
        public void BuyNonConsumable() {
            // Buy the non-consumable product using its general identifier. Expect a response either 
            // through ProcessPurchase or OnPurchaseFailed asynchronously.
            BuyProductID(kProductIDNonConsumable);
        }


        /// <summary>
        /// Same pattern for the subscription identifier. All three general buy methods rely on
        /// BuyProductID for any readiness check or failure handling, since they do none of their
        /// own.
        /// </summary>
        public void BuySubscription() {
            // Buy the subscription product using its general identifier. Expect a response either 
            // through ProcessPurchase or OnPurchaseFailed asynchronously.
            BuyProductID(kProductIDSubscription);
        }


    }
}
