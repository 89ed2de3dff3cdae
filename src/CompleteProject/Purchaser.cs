/*
 * Builds the in-app product catalog for Unity Purchasing and starts its asynchronous
 * initialization. InitializePurchasing first asks IsInitialized and stops if it reports true.
 * Otherwise it creates a ConfigurationBuilder over the standard purchasing module and registers
 * each product by its general identifier and its ProductType, adding a Google Play identifier
 * where one is given. At the end it hands the builder, with this MonoBehaviour as the
 * IStoreListener, to UnityPurchasing.Initialize. The outcome arrives later through the listener
 * callbacks, so this method returns before the store has accepted or rejected anything.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Extension;

namespace CompleteProject
{
    // Deriving the Purchaser class from IStoreListener enables it to receive messages from Unity Purchasing.
    public partial class Purchaser : MonoBehaviour, IStoreListener
    {
		/// <summary>
		/// Each call that gets past the guard builds a fresh catalog and sends a new initialization
		/// request. The guard is the only thing that stops a second call from doing that once
		/// IsInitialized is true. The method returns nothing and throws nothing of its own, so
		/// callers cannot tell from the call whether a request was sent. They learn the result only
		/// from the listener callbacks. Products can be bought only after the success callback,
		/// because until then the store has no catalog to work from.
		/// </summary>
		public void InitializePurchasing() 
		{
			// If Purchasing has already been set up, do not continue.
			if (IsInitialized())
			{
				// Returning before the builder is created means that none of the code below runs.
				// No product is recorded, and UnityPurchasing.Initialize is not called a second
				// time. If IsInitialized reports false, every step below runs again in full, from
				// creating a new builder to a new Initialize request.
				return;
			}

			// Create a builder, first passing in a suite of Unity provided stores.
			var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

			// Add a product to sell / restore by way of its identifier, associating the general identifier
			// with its store-specific identifiers.
			builder.AddProduct(kProductIDConsumable, ProductType.Consumable);
			// Continue adding the non-consumable product.
			builder.AddProduct(kProductIDNonConsumable, ProductType.NonConsumable);
			// Add the subscription product. Notice this uses store-specific IDs, illustrating
			// if the Product ID was configured differently between Apple and Google stores. Also note that
			// one uses the general kProductIDSubscription handle inside the game - the store-specific IDs 
			// must only be referenced here. 
			builder.AddProduct(kProductIDSubscription, ProductType.Subscription, new IDs(){
				{ kProductNameAppleSubscription, AppleAppStore.Name },
				{ kProductNameGooglePlaySubscription, GooglePlay.Name },
			});

			// From here on, each product is added with ProductType.Consumable and a single-entry
			// IDs table. The collection initializer passes each pair to IDs.Add, so the first
			// value is the identifier Google Play uses and GooglePlay.Name says which store that
			// override belongs to. Game code refers to the product by the general kProductID
			// constant, the first argument. As with the subscription above, the Google Play
			// identifier is used only here. The ProductType argument, not the identifier, decides
			// how the store handles the item. A consumable can be bought again once each purchase
			// is completed.
			builder.AddProduct(kProductID0aerosmash_unit1_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit1_NonConsumable, GooglePlay.Name }});
			// Units 2 to 10 repeat the same three-part pattern: general identifier, Consumable,
			// and a Google Play override. Changing one line affects only that unit's catalog
			// entry.
			builder.AddProduct(kProductID0aerosmash_unit2_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit2_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit3_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit3_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit4_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit4_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit5_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit5_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit6_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit6_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit7_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit7_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit8_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit8_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit9_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit9_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit10_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit10_NonConsumable, GooglePlay.Name }});



			// Units 11 to 20 follow. The blank lines only split the list into groups of ten and
			// have no effect on what the builder records.
			builder.AddProduct(kProductID0aerosmash_unit11_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit11_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit12_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit12_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit13_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit13_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit14_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit14_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit15_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit15_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit16_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit16_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit17_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit17_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit18_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit18_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit19_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit19_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit20_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit20_NonConsumable, GooglePlay.Name }});


			// Units 21 to 30. Products are found later by identifier, not by position, so the
			// order of these AddProduct calls carries no meaning beyond readability.
			builder.AddProduct(kProductID0aerosmash_unit21_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit21_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit22_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit22_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit23_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit23_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit24_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit24_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit25_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit25_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit26_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit26_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit27_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit27_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit28_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit28_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit29_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit29_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit30_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit30_NonConsumable, GooglePlay.Name }});


			// Units 31 to 40. A new unit needs a pair of constants, the general identifier and its
			// Google Play identifier, plus one AddProduct call that uses both. The general
			// identifier is the key the catalog uses, so it has to differ from every other entry
			// in this method.
			builder.AddProduct(kProductID0aerosmash_unit31_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit31_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit32_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit32_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit33_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit33_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit34_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit34_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit35_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit35_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit36_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit36_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit37_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit37_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit38_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit38_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit39_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit39_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit40_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit40_NonConsumable, GooglePlay.Name }});

			// Worked example for unit 41: the catalog entry is keyed by
			// kProductID0aerosmash_unit41_NonConsumable. When the Google Play store is active, the
			// builder looks up the Play item named by
			// kProductNameGooglePlay0aerosmash_unit41_NonConsumable instead.
			builder.AddProduct(kProductID0aerosmash_unit41_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit41_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit42_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit42_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit43_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit43_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit44_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit44_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit45_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit45_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit46_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit46_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit47_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit47_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit48_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit48_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit49_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit49_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit50_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit50_NonConsumable, GooglePlay.Name }});


			// Units 51 to 60. Each call builds its own IDs instance, so editing one unit's Google
			// Play mapping leaves every other entry as it was.
			builder.AddProduct(kProductID0aerosmash_unit51_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit51_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit52_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit52_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit53_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit53_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit54_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit54_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit55_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit55_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit56_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit56_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit57_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit57_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit58_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit58_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit59_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit59_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit60_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit60_NonConsumable, GooglePlay.Name }});


			// Units 61 to 70. Nothing reaches a store while these calls run, because AddProduct
			// only records a definition in the builder. The store sees the catalog only when
			// Initialize runs at the end.
			builder.AddProduct(kProductID0aerosmash_unit61_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit61_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit62_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit62_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit63_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit63_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit64_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit64_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit65_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit65_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit66_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit66_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit67_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit67_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit68_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit68_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit69_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit69_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit70_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit70_NonConsumable, GooglePlay.Name }});


			// Units 71 to 80. Unlike the subscription, none of these entries supplies an
			// AppleAppStore.Name identifier, so no Apple-specific override is given for any unit.
			builder.AddProduct(kProductID0aerosmash_unit71_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit71_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit72_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit72_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit73_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit73_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit74_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit74_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit75_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit75_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit76_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit76_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit77_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit77_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit78_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit78_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit79_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit79_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit80_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit80_NonConsumable, GooglePlay.Name }});



			// Units 81 to 90. Renaming a general kProductID constant changes the key that lookups
			// and purchase callbacks see. Renaming only the Google Play constant changes which
			// Play item is requested. The two can change independently.
			builder.AddProduct(kProductID0aerosmash_unit81_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit81_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit82_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit82_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit83_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit83_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit84_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit84_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit85_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit85_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit86_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit86_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit87_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit87_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit88_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit88_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit89_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit89_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit90_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit90_NonConsumable, GooglePlay.Name }});


			// Units 91 to 100, still with the same Consumable type and single Google Play mapping
			// as every unit above.
			builder.AddProduct(kProductID0aerosmash_unit91_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit91_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit92_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit92_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit93_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit93_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit94_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit94_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit95_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit95_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit96_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit96_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit97_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit97_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit98_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit98_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit99_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit99_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit100_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit100_NonConsumable, GooglePlay.Name }});


			// Units 101 to 105 close this run. The next block starts at a different number, so
			// these five are the last in the unbroken sequence from 1.
			builder.AddProduct(kProductID0aerosmash_unit101_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit101_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit102_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit102_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit103_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit103_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit104_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit104_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit105_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit105_NonConsumable, GooglePlay.Name }});

			// Numbering resumes at 109 and runs through 114. No entries for units 106, 107 or 108
			// are added by this method, so only identifiers listed here become part of the
			// catalog.
			builder.AddProduct(kProductID0aerosmash_unit109_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit109_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit110_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit110_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit111_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit111_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit112_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit112_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit113_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit113_NonConsumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_unit114_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_unit114_NonConsumable, GooglePlay.Name }});

			// Five coin packs follow, BuyCoin1 to BuyCoin5. Each is Consumable and carries one
			// Google Play override, in the same shape as the unit entries.
			builder.AddProduct(kProductID0aerosmash_BuyCoin1_Consumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_BuyCoin1_Consumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_BuyCoin2_Consumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_BuyCoin2_Consumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_BuyCoin3_Consumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_BuyCoin3_Consumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_BuyCoin4_Consumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_BuyCoin4_Consumable, GooglePlay.Name }});
			builder.AddProduct(kProductID0aerosmash_BuyCoin5_Consumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_BuyCoin5_Consumable, GooglePlay.Name }});
			// This is the last definition before the builder is handed over. Counting the three
			// opening products, units 1 to 105, units 109 to 114, the five coin packs and this
			// entry gives 120 definitions in the catalog. Any product has to be added before the
			// Initialize call that follows, because that call takes the builder's product list as
			// it stands at that moment.
			builder.AddProduct(kProductID0aerosmash_noads_NonConsumable, ProductType.Consumable, new IDs(){
				{ kProductNameGooglePlay0aerosmash_noads_NonConsumable, GooglePlay.Name }});
			// Kick off the remainder of the set-up with an asynchrounous call, passing the configuration 
			// and this class' instance. Expect a response either in OnInitialized or OnInitializeFailed.
			UnityPurchasing.Initialize(this, builder);
		}
	}
}
