/*
 * Handles the failure callback that Unity Purchasing sends to the Purchaser store listener, and
 * holds the product identifier strings the class keeps as static fields. When a purchase fails,
 * the shop's loading overlay is hidden and the product's store-specific ID and the failure reason
 * are written to the Unity log. The identifiers mostly come in pairs: a generic ID field and a
 * Google Play name field for each numbered unit, each coin pack and the no-ads product. There are
 * also generic consumable, non-consumable and subscription IDs, per-store subscription names and
 * test names. All of these are static, so every Purchaser instance reads the same values.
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
        /// Unity Purchasing calls this IStoreListener callback when a purchase does not succeed.
        /// product supplies the definition whose storeSpecificId is logged, and failureReason is
        /// the enum value the library reports. The method only touches the UI and the log. It
        /// records no failure state and changes no field, so a second failure simply repeats the
        /// same two steps.
        /// </summary>
        public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
        {
            // Hides the shop's loading overlay after a failed attempt. The lookup needs an active
            // GameObject tagged "ShopLoading", because FindGameObjectWithTag returns only active
            // objects and the tag must exist in the tag manager. That object needs a direct child
            // named "ShopLoading_Root", since Transform.Find with a name containing no slash looks
            // only one level down. This lookup runs before the log call, so the log line is
            // reached only when both objects are found. Calling SetActive(false) on an overlay
            // that is already hidden changes nothing.
            GameObject.FindGameObjectWithTag("ShopLoading").transform.Find("ShopLoading_Root").gameObject.SetActive (false);

            // A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
            // this reason with the user to guide their troubleshooting actions.
            Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', s: {1}",
                product.definition.storeSpecificId, failureReason));
        }

        /// <summary>
        /// Generic, store-independent product IDs. These are static and not readonly, so one value
        /// is shared by every Purchaser instance and can be reassigned at runtime. Comparison is
        /// exact, so "consumable" and "Consumable" would be different IDs.
        /// </summary>
        static string kProductIDConsumable = "consumable";
        /// <summary>
        /// The text "nonconsumable" is the same suffix that ends each numbered unit ID below. Those
        /// IDs are separate literals and are not built from this field, so changing this value
        /// leaves them unchanged.
        /// </summary>
        static string kProductIDNonConsumable = "nonconsumable";
        /// <summary>
        /// One generic subscription ID is paired with two store names that differ from each other.
        /// The Apple name ends in ".new" and the Google Play name in ".original".
        /// </summary>
        static string kProductIDSubscription = "subscription";

        // Apple App Store-specific product identifier for the subscription product.
        private static string kProductNameAppleSubscription = "com.unity3d.subscription.new";

        // Google Play Store-specific product identifier subscription product.
        private static string kProductNameGooglePlaySubscription = "com.unity3d.subscription.original";

        // test buy inapp
        private static string kProductNameGooglePlaytestbuy05Consumable = "testbuy05";
        /// <summary>
        /// Google Play test names. The field names carry the store, but the values are bare
        /// identifiers without the dotted prefix used by the subscription names. testbuy05 is
        /// declared before testbuy03. These initializers are independent constants, so their order
        /// has no effect.
        /// </summary>
        private static string kProductNameGooglePlaytestbuy03Consumable = "testbuy03";
        /// <summary>
        /// This value has an underscore between "aerosmash" and "test01", while the next value,
        /// "aerosmashtest02", has none. Anything that looks these up must use the exact text of
        /// each one.
        /// </summary>
        private static string kProductNameGooglePlayaerosmash_test01Consumable = "aerosmash_test01";
        private static string kProductNameGooglePlayaerosmashtest02Consumable = "aerosmashtest02";
        /// <summary>
        /// Start of the numbered unit IDs. Each value is "0aerosmash_unit", then the number, then
        /// "_nonconsumable", all in lowercase even though the field names end in "_NonConsumable".
        /// For example, unit1 gives "0aerosmash_unit1_nonconsumable", which is 30 characters. Each
        /// unit has a Google Play name field further down with the same number.
        /// </summary>
        static string kProductID0aerosmash_unit1_NonConsumable = "0aerosmash_unit1_nonconsumable";
        static string kProductID0aerosmash_unit2_NonConsumable = "0aerosmash_unit2_nonconsumable";
        static string kProductID0aerosmash_unit3_NonConsumable = "0aerosmash_unit3_nonconsumable";
        static string kProductID0aerosmash_unit4_NonConsumable = "0aerosmash_unit4_nonconsumable";
        static string kProductID0aerosmash_unit5_NonConsumable = "0aerosmash_unit5_nonconsumable";
        static string kProductID0aerosmash_unit6_NonConsumable = "0aerosmash_unit6_nonconsumable";
        static string kProductID0aerosmash_unit7_NonConsumable = "0aerosmash_unit7_nonconsumable";
        static string kProductID0aerosmash_unit8_NonConsumable = "0aerosmash_unit8_nonconsumable";
        static string kProductID0aerosmash_unit9_NonConsumable = "0aerosmash_unit9_nonconsumable";
        /// <summary>
        /// From unit10 on the number has two digits, so "0aerosmash_unit10_nonconsumable" is one
        /// character longer than unit9's. There is no zero padding, so an alphabetical sort puts
        /// unit10 before unit2, because '1' sorts before '2' at the 16th character.
        /// </summary>
        static string kProductID0aerosmash_unit10_NonConsumable = "0aerosmash_unit10_nonconsumable";
        static string kProductID0aerosmash_unit11_NonConsumable = "0aerosmash_unit11_nonconsumable";
        static string kProductID0aerosmash_unit12_NonConsumable = "0aerosmash_unit12_nonconsumable";
        static string kProductID0aerosmash_unit13_NonConsumable = "0aerosmash_unit13_nonconsumable";
        static string kProductID0aerosmash_unit14_NonConsumable = "0aerosmash_unit14_nonconsumable";
        static string kProductID0aerosmash_unit15_NonConsumable = "0aerosmash_unit15_nonconsumable";
        static string kProductID0aerosmash_unit16_NonConsumable = "0aerosmash_unit16_nonconsumable";
        static string kProductID0aerosmash_unit17_NonConsumable = "0aerosmash_unit17_nonconsumable";
        static string kProductID0aerosmash_unit18_NonConsumable = "0aerosmash_unit18_nonconsumable";
        static string kProductID0aerosmash_unit19_NonConsumable = "0aerosmash_unit19_nonconsumable";
        static string kProductID0aerosmash_unit20_NonConsumable = "0aerosmash_unit20_nonconsumable";
        static string kProductID0aerosmash_unit21_NonConsumable = "0aerosmash_unit21_nonconsumable";
        static string kProductID0aerosmash_unit22_NonConsumable = "0aerosmash_unit22_nonconsumable";
        static string kProductID0aerosmash_unit23_NonConsumable = "0aerosmash_unit23_nonconsumable";
        static string kProductID0aerosmash_unit24_NonConsumable = "0aerosmash_unit24_nonconsumable";
        static string kProductID0aerosmash_unit25_NonConsumable = "0aerosmash_unit25_nonconsumable";
        static string kProductID0aerosmash_unit26_NonConsumable = "0aerosmash_unit26_nonconsumable";
        static string kProductID0aerosmash_unit27_NonConsumable = "0aerosmash_unit27_nonconsumable";
        static string kProductID0aerosmash_unit28_NonConsumable = "0aerosmash_unit28_nonconsumable";
        static string kProductID0aerosmash_unit29_NonConsumable = "0aerosmash_unit29_nonconsumable";
        static string kProductID0aerosmash_unit30_NonConsumable = "0aerosmash_unit30_nonconsumable";
        static string kProductID0aerosmash_unit31_NonConsumable = "0aerosmash_unit31_nonconsumable";
        static string kProductID0aerosmash_unit32_NonConsumable = "0aerosmash_unit32_nonconsumable";
        static string kProductID0aerosmash_unit33_NonConsumable = "0aerosmash_unit33_nonconsumable";
        static string kProductID0aerosmash_unit34_NonConsumable = "0aerosmash_unit34_nonconsumable";
        static string kProductID0aerosmash_unit35_NonConsumable = "0aerosmash_unit35_nonconsumable";
        static string kProductID0aerosmash_unit36_NonConsumable = "0aerosmash_unit36_nonconsumable";
        static string kProductID0aerosmash_unit37_NonConsumable = "0aerosmash_unit37_nonconsumable";
        static string kProductID0aerosmash_unit38_NonConsumable = "0aerosmash_unit38_nonconsumable";
        static string kProductID0aerosmash_unit39_NonConsumable = "0aerosmash_unit39_nonconsumable";
        static string kProductID0aerosmash_unit40_NonConsumable = "0aerosmash_unit40_nonconsumable";
        static string kProductID0aerosmash_unit41_NonConsumable = "0aerosmash_unit41_nonconsumable";
        static string kProductID0aerosmash_unit42_NonConsumable = "0aerosmash_unit42_nonconsumable";
        static string kProductID0aerosmash_unit43_NonConsumable = "0aerosmash_unit43_nonconsumable";
        static string kProductID0aerosmash_unit44_NonConsumable = "0aerosmash_unit44_nonconsumable";
        static string kProductID0aerosmash_unit45_NonConsumable = "0aerosmash_unit45_nonconsumable";
        static string kProductID0aerosmash_unit46_NonConsumable = "0aerosmash_unit46_nonconsumable";
        static string kProductID0aerosmash_unit47_NonConsumable = "0aerosmash_unit47_nonconsumable";
        static string kProductID0aerosmash_unit48_NonConsumable = "0aerosmash_unit48_nonconsumable";
        static string kProductID0aerosmash_unit49_NonConsumable = "0aerosmash_unit49_nonconsumable";
        static string kProductID0aerosmash_unit50_NonConsumable = "0aerosmash_unit50_nonconsumable";
        static string kProductID0aerosmash_unit51_NonConsumable = "0aerosmash_unit51_nonconsumable";
        static string kProductID0aerosmash_unit52_NonConsumable = "0aerosmash_unit52_nonconsumable";
        static string kProductID0aerosmash_unit53_NonConsumable = "0aerosmash_unit53_nonconsumable";
        static string kProductID0aerosmash_unit54_NonConsumable = "0aerosmash_unit54_nonconsumable";
        static string kProductID0aerosmash_unit55_NonConsumable = "0aerosmash_unit55_nonconsumable";
        static string kProductID0aerosmash_unit56_NonConsumable = "0aerosmash_unit56_nonconsumable";
        static string kProductID0aerosmash_unit57_NonConsumable = "0aerosmash_unit57_nonconsumable";
        static string kProductID0aerosmash_unit58_NonConsumable = "0aerosmash_unit58_nonconsumable";
        static string kProductID0aerosmash_unit59_NonConsumable = "0aerosmash_unit59_nonconsumable";
        static string kProductID0aerosmash_unit60_NonConsumable = "0aerosmash_unit60_nonconsumable";
        static string kProductID0aerosmash_unit61_NonConsumable = "0aerosmash_unit61_nonconsumable";
        static string kProductID0aerosmash_unit62_NonConsumable = "0aerosmash_unit62_nonconsumable";
        static string kProductID0aerosmash_unit63_NonConsumable = "0aerosmash_unit63_nonconsumable";
        static string kProductID0aerosmash_unit64_NonConsumable = "0aerosmash_unit64_nonconsumable";
        /// <summary>
        /// Field names and values carry the same number throughout. For example, the field for
        /// unit65 holds "0aerosmash_unit65_nonconsumable", so the number in a field name always
        /// tells you the number inside its string.
        /// </summary>
        static string kProductID0aerosmash_unit65_NonConsumable = "0aerosmash_unit65_nonconsumable";
        static string kProductID0aerosmash_unit66_NonConsumable = "0aerosmash_unit66_nonconsumable";
        static string kProductID0aerosmash_unit67_NonConsumable = "0aerosmash_unit67_nonconsumable";
        static string kProductID0aerosmash_unit68_NonConsumable = "0aerosmash_unit68_nonconsumable";
        static string kProductID0aerosmash_unit69_NonConsumable = "0aerosmash_unit69_nonconsumable";
        static string kProductID0aerosmash_unit70_NonConsumable = "0aerosmash_unit70_nonconsumable";
        static string kProductID0aerosmash_unit71_NonConsumable = "0aerosmash_unit71_nonconsumable";
        static string kProductID0aerosmash_unit72_NonConsumable = "0aerosmash_unit72_nonconsumable";
        static string kProductID0aerosmash_unit73_NonConsumable = "0aerosmash_unit73_nonconsumable";
        static string kProductID0aerosmash_unit74_NonConsumable = "0aerosmash_unit74_nonconsumable";
        static string kProductID0aerosmash_unit75_NonConsumable = "0aerosmash_unit75_nonconsumable";
        static string kProductID0aerosmash_unit76_NonConsumable = "0aerosmash_unit76_nonconsumable";
        static string kProductID0aerosmash_unit77_NonConsumable = "0aerosmash_unit77_nonconsumable";
        static string kProductID0aerosmash_unit78_NonConsumable = "0aerosmash_unit78_nonconsumable";
        static string kProductID0aerosmash_unit79_NonConsumable = "0aerosmash_unit79_nonconsumable";
        static string kProductID0aerosmash_unit80_NonConsumable = "0aerosmash_unit80_nonconsumable";
        static string kProductID0aerosmash_unit81_NonConsumable = "0aerosmash_unit81_nonconsumable";
        static string kProductID0aerosmash_unit82_NonConsumable = "0aerosmash_unit82_nonconsumable";
        static string kProductID0aerosmash_unit83_NonConsumable = "0aerosmash_unit83_nonconsumable";
        static string kProductID0aerosmash_unit84_NonConsumable = "0aerosmash_unit84_nonconsumable";
        static string kProductID0aerosmash_unit85_NonConsumable = "0aerosmash_unit85_nonconsumable";
        static string kProductID0aerosmash_unit86_NonConsumable = "0aerosmash_unit86_nonconsumable";
        static string kProductID0aerosmash_unit87_NonConsumable = "0aerosmash_unit87_nonconsumable";
        static string kProductID0aerosmash_unit88_NonConsumable = "0aerosmash_unit88_nonconsumable";
        static string kProductID0aerosmash_unit89_NonConsumable = "0aerosmash_unit89_nonconsumable";
        static string kProductID0aerosmash_unit90_NonConsumable = "0aerosmash_unit90_nonconsumable";
        static string kProductID0aerosmash_unit91_NonConsumable = "0aerosmash_unit91_nonconsumable";
        static string kProductID0aerosmash_unit92_NonConsumable = "0aerosmash_unit92_nonconsumable";
        static string kProductID0aerosmash_unit93_NonConsumable = "0aerosmash_unit93_nonconsumable";
        static string kProductID0aerosmash_unit94_NonConsumable = "0aerosmash_unit94_nonconsumable";
        static string kProductID0aerosmash_unit95_NonConsumable = "0aerosmash_unit95_nonconsumable";
        static string kProductID0aerosmash_unit96_NonConsumable = "0aerosmash_unit96_nonconsumable";
        static string kProductID0aerosmash_unit97_NonConsumable = "0aerosmash_unit97_nonconsumable";
        static string kProductID0aerosmash_unit98_NonConsumable = "0aerosmash_unit98_nonconsumable";
        static string kProductID0aerosmash_unit99_NonConsumable = "0aerosmash_unit99_nonconsumable";
        /// <summary>
        /// Three-digit numbers start here. unit100 gives "0aerosmash_unit100_nonconsumable", which
        /// is 32 characters.
        /// </summary>
        static string kProductID0aerosmash_unit100_NonConsumable = "0aerosmash_unit100_nonconsumable";
        static string kProductID0aerosmash_unit101_NonConsumable = "0aerosmash_unit101_nonconsumable";
        static string kProductID0aerosmash_unit102_NonConsumable = "0aerosmash_unit102_nonconsumable";
        static string kProductID0aerosmash_unit103_NonConsumable = "0aerosmash_unit103_nonconsumable";
        static string kProductID0aerosmash_unit104_NonConsumable = "0aerosmash_unit104_nonconsumable";
        static string kProductID0aerosmash_unit105_NonConsumable = "0aerosmash_unit105_nonconsumable";
        /// <summary>
        /// After unit105 the sequence resumes at 109. The ID fields therefore cover 1 through 105
        /// and 109 through 114, which is 111 units. A number range of 1 to 114 yields three values,
        /// 106 to 108, that match no field in this list.
        /// </summary>
        static string kProductID0aerosmash_unit109_NonConsumable = "0aerosmash_unit109_nonconsumable";
        static string kProductID0aerosmash_unit110_NonConsumable = "0aerosmash_unit110_nonconsumable";
        static string kProductID0aerosmash_unit111_NonConsumable = "0aerosmash_unit111_nonconsumable";
        static string kProductID0aerosmash_unit112_NonConsumable = "0aerosmash_unit112_nonconsumable";
        static string kProductID0aerosmash_unit113_NonConsumable = "0aerosmash_unit113_nonconsumable";
        /// <summary>
        /// Last unit ID, "0aerosmash_unit114_nonconsumable". The Google Play list below ends at the
        /// same number and skips the same three numbers, so both lists hold 111 fields.
        /// </summary>
        static string kProductID0aerosmash_unit114_NonConsumable = "0aerosmash_unit114_nonconsumable";


        /// <summary>
        /// Google Play names for the units. Each one is the generic ID with "nonconsumable" cut off
        /// and the trailing underscore kept. For example, unit1's generic
        /// "0aerosmash_unit1_nonconsumable" becomes the 17-character "0aerosmash_unit1_". So each
        /// Google Play unit name is a prefix of its own generic ID.
        /// </summary>
        private static string kProductNameGooglePlay0aerosmash_unit1_NonConsumable = "0aerosmash_unit1_"; 
        private static string kProductNameGooglePlay0aerosmash_unit2_NonConsumable = "0aerosmash_unit2_"; 
        private static string kProductNameGooglePlay0aerosmash_unit3_NonConsumable = "0aerosmash_unit3_"; 
        private static string kProductNameGooglePlay0aerosmash_unit4_NonConsumable = "0aerosmash_unit4_"; 
        private static string kProductNameGooglePlay0aerosmash_unit5_NonConsumable = "0aerosmash_unit5_"; 
        private static string kProductNameGooglePlay0aerosmash_unit6_NonConsumable = "0aerosmash_unit6_"; 
        private static string kProductNameGooglePlay0aerosmash_unit7_NonConsumable = "0aerosmash_unit7_"; 
        private static string kProductNameGooglePlay0aerosmash_unit8_NonConsumable = "0aerosmash_unit8_"; 
        private static string kProductNameGooglePlay0aerosmash_unit9_NonConsumable = "0aerosmash_unit9_"; 
        /// <summary>
        /// The trailing underscore keeps these names apart under prefix comparison.
        /// "0aerosmash_unit1_" and "0aerosmash_unit10_" share their first 16 characters and differ
        /// at the 17th, '_' versus '0', so neither is a prefix of the other.
        /// </summary>
        private static string kProductNameGooglePlay0aerosmash_unit10_NonConsumable = "0aerosmash_unit10_"; 
        private static string kProductNameGooglePlay0aerosmash_unit11_NonConsumable = "0aerosmash_unit11_"; 
        private static string kProductNameGooglePlay0aerosmash_unit12_NonConsumable = "0aerosmash_unit12_"; 
        private static string kProductNameGooglePlay0aerosmash_unit13_NonConsumable = "0aerosmash_unit13_"; 
        private static string kProductNameGooglePlay0aerosmash_unit14_NonConsumable = "0aerosmash_unit14_"; 
        private static string kProductNameGooglePlay0aerosmash_unit15_NonConsumable = "0aerosmash_unit15_"; 
        private static string kProductNameGooglePlay0aerosmash_unit16_NonConsumable = "0aerosmash_unit16_"; 
        private static string kProductNameGooglePlay0aerosmash_unit17_NonConsumable = "0aerosmash_unit17_"; 
        private static string kProductNameGooglePlay0aerosmash_unit18_NonConsumable = "0aerosmash_unit18_"; 
        private static string kProductNameGooglePlay0aerosmash_unit19_NonConsumable = "0aerosmash_unit19_"; 
        private static string kProductNameGooglePlay0aerosmash_unit20_NonConsumable = "0aerosmash_unit20_"; 
        private static string kProductNameGooglePlay0aerosmash_unit21_NonConsumable = "0aerosmash_unit21_"; 
        private static string kProductNameGooglePlay0aerosmash_unit22_NonConsumable = "0aerosmash_unit22_"; 
        private static string kProductNameGooglePlay0aerosmash_unit23_NonConsumable = "0aerosmash_unit23_"; 
        private static string kProductNameGooglePlay0aerosmash_unit24_NonConsumable = "0aerosmash_unit24_"; 
        private static string kProductNameGooglePlay0aerosmash_unit25_NonConsumable = "0aerosmash_unit25_"; 
        private static string kProductNameGooglePlay0aerosmash_unit26_NonConsumable = "0aerosmash_unit26_"; 
        private static string kProductNameGooglePlay0aerosmash_unit27_NonConsumable = "0aerosmash_unit27_"; 
        private static string kProductNameGooglePlay0aerosmash_unit28_NonConsumable = "0aerosmash_unit28_"; 
        private static string kProductNameGooglePlay0aerosmash_unit29_NonConsumable = "0aerosmash_unit29_"; 
        private static string kProductNameGooglePlay0aerosmash_unit30_NonConsumable = "0aerosmash_unit30_"; 
        private static string kProductNameGooglePlay0aerosmash_unit31_NonConsumable = "0aerosmash_unit31_"; 
        private static string kProductNameGooglePlay0aerosmash_unit32_NonConsumable = "0aerosmash_unit32_"; 
        private static string kProductNameGooglePlay0aerosmash_unit33_NonConsumable = "0aerosmash_unit33_"; 
        private static string kProductNameGooglePlay0aerosmash_unit34_NonConsumable = "0aerosmash_unit34_"; 
        private static string kProductNameGooglePlay0aerosmash_unit35_NonConsumable = "0aerosmash_unit35_"; 
        private static string kProductNameGooglePlay0aerosmash_unit36_NonConsumable = "0aerosmash_unit36_"; 
        private static string kProductNameGooglePlay0aerosmash_unit37_NonConsumable = "0aerosmash_unit37_"; 
        private static string kProductNameGooglePlay0aerosmash_unit38_NonConsumable = "0aerosmash_unit38_"; 
        private static string kProductNameGooglePlay0aerosmash_unit39_NonConsumable = "0aerosmash_unit39_"; 
        private static string kProductNameGooglePlay0aerosmash_unit40_NonConsumable = "0aerosmash_unit40_"; 
        private static string kProductNameGooglePlay0aerosmash_unit41_NonConsumable = "0aerosmash_unit41_"; 
        private static string kProductNameGooglePlay0aerosmash_unit42_NonConsumable = "0aerosmash_unit42_"; 
        private static string kProductNameGooglePlay0aerosmash_unit43_NonConsumable = "0aerosmash_unit43_"; 
        private static string kProductNameGooglePlay0aerosmash_unit44_NonConsumable = "0aerosmash_unit44_"; 
        private static string kProductNameGooglePlay0aerosmash_unit45_NonConsumable = "0aerosmash_unit45_"; 
        private static string kProductNameGooglePlay0aerosmash_unit46_NonConsumable = "0aerosmash_unit46_"; 
        private static string kProductNameGooglePlay0aerosmash_unit47_NonConsumable = "0aerosmash_unit47_"; 
        private static string kProductNameGooglePlay0aerosmash_unit48_NonConsumable = "0aerosmash_unit48_"; 
        private static string kProductNameGooglePlay0aerosmash_unit49_NonConsumable = "0aerosmash_unit49_"; 
        private static string kProductNameGooglePlay0aerosmash_unit50_NonConsumable = "0aerosmash_unit50_"; 
        private static string kProductNameGooglePlay0aerosmash_unit51_NonConsumable = "0aerosmash_unit51_"; 
        private static string kProductNameGooglePlay0aerosmash_unit52_NonConsumable = "0aerosmash_unit52_"; 
        private static string kProductNameGooglePlay0aerosmash_unit53_NonConsumable = "0aerosmash_unit53_"; 
        private static string kProductNameGooglePlay0aerosmash_unit54_NonConsumable = "0aerosmash_unit54_"; 
        private static string kProductNameGooglePlay0aerosmash_unit55_NonConsumable = "0aerosmash_unit55_"; 
        private static string kProductNameGooglePlay0aerosmash_unit56_NonConsumable = "0aerosmash_unit56_"; 
        private static string kProductNameGooglePlay0aerosmash_unit57_NonConsumable = "0aerosmash_unit57_"; 
        private static string kProductNameGooglePlay0aerosmash_unit58_NonConsumable = "0aerosmash_unit58_"; 
        private static string kProductNameGooglePlay0aerosmash_unit59_NonConsumable = "0aerosmash_unit59_"; 
        private static string kProductNameGooglePlay0aerosmash_unit60_NonConsumable = "0aerosmash_unit60_"; 
        private static string kProductNameGooglePlay0aerosmash_unit61_NonConsumable = "0aerosmash_unit61_"; 
        private static string kProductNameGooglePlay0aerosmash_unit62_NonConsumable = "0aerosmash_unit62_"; 
        private static string kProductNameGooglePlay0aerosmash_unit63_NonConsumable = "0aerosmash_unit63_"; 
        private static string kProductNameGooglePlay0aerosmash_unit64_NonConsumable = "0aerosmash_unit64_"; 
        private static string kProductNameGooglePlay0aerosmash_unit65_NonConsumable = "0aerosmash_unit65_"; 
        private static string kProductNameGooglePlay0aerosmash_unit66_NonConsumable = "0aerosmash_unit66_"; 
        private static string kProductNameGooglePlay0aerosmash_unit67_NonConsumable = "0aerosmash_unit67_"; 
        private static string kProductNameGooglePlay0aerosmash_unit68_NonConsumable = "0aerosmash_unit68_"; 
        private static string kProductNameGooglePlay0aerosmash_unit69_NonConsumable = "0aerosmash_unit69_"; 
        private static string kProductNameGooglePlay0aerosmash_unit70_NonConsumable = "0aerosmash_unit70_"; 
        private static string kProductNameGooglePlay0aerosmash_unit71_NonConsumable = "0aerosmash_unit71_"; 
        private static string kProductNameGooglePlay0aerosmash_unit72_NonConsumable = "0aerosmash_unit72_"; 
        private static string kProductNameGooglePlay0aerosmash_unit73_NonConsumable = "0aerosmash_unit73_"; 
        private static string kProductNameGooglePlay0aerosmash_unit74_NonConsumable = "0aerosmash_unit74_"; 
        private static string kProductNameGooglePlay0aerosmash_unit75_NonConsumable = "0aerosmash_unit75_"; 
        private static string kProductNameGooglePlay0aerosmash_unit76_NonConsumable = "0aerosmash_unit76_"; 
        private static string kProductNameGooglePlay0aerosmash_unit77_NonConsumable = "0aerosmash_unit77_"; 
        private static string kProductNameGooglePlay0aerosmash_unit78_NonConsumable = "0aerosmash_unit78_"; 
        private static string kProductNameGooglePlay0aerosmash_unit79_NonConsumable = "0aerosmash_unit79_"; 
        private static string kProductNameGooglePlay0aerosmash_unit80_NonConsumable = "0aerosmash_unit80_"; 
        private static string kProductNameGooglePlay0aerosmash_unit81_NonConsumable = "0aerosmash_unit81_"; 
        private static string kProductNameGooglePlay0aerosmash_unit82_NonConsumable = "0aerosmash_unit82_"; 
        private static string kProductNameGooglePlay0aerosmash_unit83_NonConsumable = "0aerosmash_unit83_"; 
        private static string kProductNameGooglePlay0aerosmash_unit84_NonConsumable = "0aerosmash_unit84_"; 
        private static string kProductNameGooglePlay0aerosmash_unit85_NonConsumable = "0aerosmash_unit85_"; 
        private static string kProductNameGooglePlay0aerosmash_unit86_NonConsumable = "0aerosmash_unit86_"; 
        private static string kProductNameGooglePlay0aerosmash_unit87_NonConsumable = "0aerosmash_unit87_"; 
        private static string kProductNameGooglePlay0aerosmash_unit88_NonConsumable = "0aerosmash_unit88_"; 
        private static string kProductNameGooglePlay0aerosmash_unit89_NonConsumable = "0aerosmash_unit89_"; 
        private static string kProductNameGooglePlay0aerosmash_unit90_NonConsumable = "0aerosmash_unit90_"; 
        private static string kProductNameGooglePlay0aerosmash_unit91_NonConsumable = "0aerosmash_unit91_"; 
        private static string kProductNameGooglePlay0aerosmash_unit92_NonConsumable = "0aerosmash_unit92_"; 
        private static string kProductNameGooglePlay0aerosmash_unit93_NonConsumable = "0aerosmash_unit93_"; 
        private static string kProductNameGooglePlay0aerosmash_unit94_NonConsumable = "0aerosmash_unit94_"; 
        private static string kProductNameGooglePlay0aerosmash_unit95_NonConsumable = "0aerosmash_unit95_"; 
        private static string kProductNameGooglePlay0aerosmash_unit96_NonConsumable = "0aerosmash_unit96_"; 
        private static string kProductNameGooglePlay0aerosmash_unit97_NonConsumable = "0aerosmash_unit97_"; 
        private static string kProductNameGooglePlay0aerosmash_unit98_NonConsumable = "0aerosmash_unit98_"; 
        private static string kProductNameGooglePlay0aerosmash_unit99_NonConsumable = "0aerosmash_unit99_"; 
        /// <summary>
        /// Three digits again. unit100 gives "0aerosmash_unit100_", which is 19 characters and the
        /// start of "0aerosmash_unit100_nonconsumable".
        /// </summary>
        private static string kProductNameGooglePlay0aerosmash_unit100_NonConsumable = "0aerosmash_unit100_"; 
        private static string kProductNameGooglePlay0aerosmash_unit101_NonConsumable = "0aerosmash_unit101_"; 
        private static string kProductNameGooglePlay0aerosmash_unit102_NonConsumable = "0aerosmash_unit102_"; 
        private static string kProductNameGooglePlay0aerosmash_unit103_NonConsumable = "0aerosmash_unit103_"; 
        private static string kProductNameGooglePlay0aerosmash_unit104_NonConsumable = "0aerosmash_unit104_"; 
        private static string kProductNameGooglePlay0aerosmash_unit105_NonConsumable = "0aerosmash_unit105_"; 
        /// <summary>
        /// This list has the same gap as the ID list and resumes at unit109 after unit105. Every
        /// number that has a generic ID field also has a Google Play name field here, and no field
        /// in either list is left without a partner.
        /// </summary>
        private static string kProductNameGooglePlay0aerosmash_unit109_NonConsumable = "0aerosmash_unit109_"; 
        private static string kProductNameGooglePlay0aerosmash_unit110_NonConsumable = "0aerosmash_unit110_"; 
        private static string kProductNameGooglePlay0aerosmash_unit111_NonConsumable = "0aerosmash_unit111_"; 
        private static string kProductNameGooglePlay0aerosmash_unit112_NonConsumable = "0aerosmash_unit112_"; 
        private static string kProductNameGooglePlay0aerosmash_unit113_NonConsumable = "0aerosmash_unit113_"; 
        /// <summary>
        /// Last Google Play unit name, "0aerosmash_unit114_". Its partner is
        /// kProductID0aerosmash_unit114_NonConsumable above.
        /// </summary>
        private static string kProductNameGooglePlay0aerosmash_unit114_NonConsumable = "0aerosmash_unit114_"; 



        /// <summary>
        /// Coin pack IDs. Unlike the lowercase unit IDs, these keep mixed case and end in
        /// "_Consumable". Under exact, case-sensitive comparison, "0aerosmash_BuyCoin1_Consumable"
        /// does not equal an all-lowercase spelling of the same text.
        /// </summary>
        static string kProductID0aerosmash_BuyCoin1_Consumable = "0aerosmash_BuyCoin1_Consumable"; 
        static string kProductID0aerosmash_BuyCoin2_Consumable = "0aerosmash_BuyCoin2_Consumable"; 
        static string kProductID0aerosmash_BuyCoin3_Consumable = "0aerosmash_BuyCoin3_Consumable"; 
        static string kProductID0aerosmash_BuyCoin4_Consumable = "0aerosmash_BuyCoin4_Consumable"; 
        /// <summary>
        /// Five coin packs, numbered 1 through 5 with no gap. Each is paired with a Google Play
        /// name below that has the same number.
        /// </summary>
        static string kProductID0aerosmash_BuyCoin5_Consumable = "0aerosmash_BuyCoin5_Consumable"; 

        /// <summary>
        /// The Google Play coin names use a different stem from the generic IDs.
        /// "0aerosmash_BuyCoin1_Consumable" pairs with "0aerosmash_coin1_", which is not a prefix
        /// of it. Unlike the unit names, these cannot be produced by trimming the generic ID. The
        /// pairing rests only on the shared number in the field names.
        /// </summary>
        private static string kProductNameGooglePlay0aerosmash_BuyCoin1_Consumable = "0aerosmash_coin1_"; 
        private static string kProductNameGooglePlay0aerosmash_BuyCoin2_Consumable = "0aerosmash_coin2_"; 
        private static string kProductNameGooglePlay0aerosmash_BuyCoin3_Consumable = "0aerosmash_coin3_"; 
        private static string kProductNameGooglePlay0aerosmash_BuyCoin4_Consumable = "0aerosmash_coin4_"; 
        /// <summary>
        /// Last coin name, "0aerosmash_coin5_", the partner of
        /// kProductID0aerosmash_BuyCoin5_Consumable.
        /// </summary>
        private static string kProductNameGooglePlay0aerosmash_BuyCoin5_Consumable = "0aerosmash_coin5_"; 


        /// <summary>
        /// Generic ID for the no-ads product. Its value ends in "_nonconumalbe", which is not the
        /// "_nonconsumable" ending used by the unit IDs. Text built from the unit pattern will
        /// therefore not equal it, and only this exact string matches.
        /// </summary>
        static string kProductID0aerosmash_noads_NonConsumable = "0aerosmash_noads_nonconumalbe";
        /// <summary>
        /// Google Play name for the no-ads product, following the unit pattern. "0aerosmash_noads_"
        /// is the first 17 characters of the generic ID "0aerosmash_noads_nonconumalbe", so, as
        /// with the units, the Google Play name is a prefix of its generic ID.
        /// </summary>
        private static string kProductNameGooglePlay0aerosmash_noads_NonConsumable = "0aerosmash_noads_"; 

    }
}
