/*
 * Handles each purchase that Unity IAP passes to this Purchaser: it checks the receipt with
 * CrossPlatformValidator and grants content only if that check does not throw
 * IAPSecurityException. The grant is chosen by comparing the product's definition id with the
 * kProductID0aerosmash_* constants held elsewhere in the partial class. Each unit product sets one
 * or more Gacha_ keys in ObscuredPrefs, calls GM.MoneyGachaBuy and sets BuySometing. The noads
 * product sets a noads key and updates ad objects in the current scene, and each BuyCoin product
 * adds a fixed amount to GM.Gold. State is shared through ObscuredPrefs keys, the GM reference,
 * the Data_Singleton restore flag and scene objects found by tag or name. After the grant, the
 * method hides the shop's loading overlay or the restore warning and reports the purchase as
 * complete.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security;
using UnityEngine.SceneManagement;

namespace CompleteProject
{
	public partial class Purchaser : MonoBehaviour, IStoreListener
	{
		/// <summary>
		/// Unity IAP calls this through IStoreListener for each purchase it delivers, and a product
		/// id can arrive more than once. The unit and noads branches only ever write 1 into their
		/// keys, so a repeat leaves those keys as they were. A BuyCoin branch adds its amount again
		/// on every call it receives. The method has a single return,
		/// PurchaseProcessingResult.Complete, which it reaches after a valid receipt, after a
		/// rejected receipt and after an unrecognized id alike.
		/// </summary>
		public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
		{
			// A consumable product has been purchased by this user.
			// or
			// A non-consumable product has been purchased by this user.
			// Or
			// A subscription product has been purchased by this user.
			var validPurchase = true;
			// A new validator is built on every call from the two tangle data sources and
			// Application.identifier. Validate can then compare the identifier recorded in the
			// receipt with the running app's identifier as part of its check. Nothing from this
			// validator is kept after the method returns.
			var validator = new CrossPlatformValidator(GooglePlayTangle.Data(), AppleTangle.Data(), Application.identifier);

			// validPurchase starts true and only the catch below clears it, so any receipt that
			// validates leads to a grant, even one whose result lists no products. Only
			// IAPSecurityException is caught. Any other exception thrown by Validate or by the
			// logging leaves ProcessPurchase at once, without granting, without hiding the overlay
			// and without returning a result.
			try {
				// On Google Play, result has a single product ID.
				// On Apple stores, receipts contain multiple products.
				var result = validator.Validate(args.purchasedProduct.receipt);
				// For informational purposes, we list the receipt(s)
				Debug.Log("Receipt is valid. Contents:");
				// Each validated entry produces three separate log lines: its product id, its
				// purchase date and its transaction id. None of these values is used afterwards.
				// The branch chain below picks the grant from args.purchasedProduct.definition.id,
				// not from the logged receipts.
				foreach (IPurchaseReceipt productReceipt in result) {
					Debug.Log(productReceipt.productID);
					// purchaseDate is a DateTime, so Debug.Log prints it in that type's default
					// string form for the current culture.
					Debug.Log(productReceipt.purchaseDate);
					Debug.Log(productReceipt.transactionID);
				}
			} catch (IAPSecurityException) {
				// A rejected receipt grants nothing. Clearing the flag skips the whole grant
				// block, and that block contains the other overlay hide, so the overlay has to be
				// hidden here as well.
				Debug.Log("Invalid receipt, not unlocking content");
				validPurchase = false;
				// This chain needs an active object tagged ShopLoading with a child named
				// ShopLoading_Root. If the tagged object is not found, or the child is not under
				// it, the chained access throws NullReferenceException and the method exits before
				// returning a result.
				GameObject.FindGameObjectWithTag("ShopLoading").transform.Find("ShopLoading_Root").gameObject.SetActive(false);
			}

			// The branches are tested top to bottom, and the first whose constant equals the
			// product id runs. If two constants held the same text, only the earlier branch would
			// ever run. An id that matches none of them falls through to the final else, which
			// only logs.
			if (validPurchase) {
				// Unlock the appropriate content here.
				if (String.Equals(args.purchasedProduct.definition.id, kProductID0aerosmash_unit1_NonConsumable, StringComparison.Ordinal)) {
					// StringComparison.Ordinal makes every test an exact, case-sensitive match on
					// the id's characters, so an id that differs only in letter case matches no
					// branch. The static String.Equals returns false rather than throwing when an
					// argument is null, so a null id also ends in the final else. Every
					// single-unit branch follows the same three steps as this one: write 1 under
					// Gacha_N, call GM.MoneyGachaBuy, then write 1 under BuySometing.
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_1", 1);				
					GM.MoneyGachaBuy ();
					// Every unit branch writes 1 under BuySometing, and neither the noads branch
					// nor any BuyCoin branch writes it. The key therefore reads 1 after any
					// validated unit purchase, whichever unit it was.
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit2_NonConsumable, StringComparison.Ordinal)) {
					// In the single-unit branches the key number matches the number in the
					// constant's name one to one. For example, the unit2 constant writes Gacha_2
					// and the unit58 constant writes Gacha_58.
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_2", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit3_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_3", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit4_NonConsumable, StringComparison.Ordinal)) {
					// Gacha_4 is also written by the unit111 branch, together with Gacha_5,
					// Gacha_6, Gacha_7 and Gacha_8. A 1 under any of these five keys may therefore
					// come either from its own product or from that bundle.
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_4", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit5_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_5", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit6_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_6", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit7_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_7", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit8_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_8", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit9_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_9", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit10_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_10", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit11_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_11", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit12_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_12", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit13_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_13", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit14_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_14", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit15_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_15", 1);
					GM.MoneyGachaBuy ();
					// Each branch that does not match costs one ordinal string comparison. A
					// product near the end of the chain, such as a coin pack, is reached only
					// after every unit constant above it has been compared and found different.
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit16_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_16", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit17_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_17", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit18_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_18", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit19_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_19", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit20_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_20", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit21_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_21", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit22_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_22", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit23_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_23", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit24_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_24", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit25_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_25", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit26_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_26", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit27_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_27", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit28_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_28", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit29_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_29", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit30_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_30", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit31_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_31", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit32_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_32", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit33_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_33", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit34_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_34", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit35_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_35", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit36_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_36", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit37_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_37", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit38_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_38", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit39_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_39", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit40_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_40", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit41_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_41", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit42_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_42", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit43_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_43", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit44_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_44", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit45_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_45", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit46_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_46", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit47_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_47", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit48_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_48", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit49_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_49", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit50_NonConsumable, StringComparison.Ordinal)) {
					// ObscuredPrefs.SetInt is given a literal string key and an int value in every
					// branch. A key name changed here must also be changed wherever that key is
					// read back, or the stored flag is no longer found under the expected name.
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_50", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit51_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_51", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit52_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_52", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit53_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_53", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit54_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_54", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit55_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_55", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit56_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_56", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit57_NonConsumable, StringComparison.Ordinal)) {
					// Gacha_57 is also written by the unit112 branch, along with Gacha_48 and
					// Gacha_25. Each of those three keys can therefore be set either by its own
					// product or by that bundle.
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_57", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit58_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_58", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit59_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_59", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit60_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_60", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit61_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_61", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit62_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_62", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit63_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_63", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit64_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_64", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit65_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_65", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit66_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_66", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit67_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_67", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit68_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_68", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit69_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_69", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit70_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_70", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit71_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_71", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit72_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_72", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit73_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_73", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit74_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_74", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit75_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_75", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit76_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_76", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit77_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_77", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit78_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_78", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit79_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_79", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit80_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_80", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit81_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_81", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit82_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_82", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit83_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_83", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit84_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_84", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit85_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_85", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit86_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_86", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit87_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_87", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit88_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_88", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit89_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_89", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit90_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_90", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit91_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_91", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit92_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_92", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit93_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_93", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit94_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_94", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit95_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_95", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit96_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_96", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit97_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_97", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit98_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_98", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit99_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_99", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit100_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_100", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit101_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_101", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit102_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_102", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit103_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_103", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit104_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_104", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit105_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_105", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit109_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_109", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit110_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_110", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit111_NonConsumable, StringComparison.Ordinal)) {
					// This bundle writes six keys: Gacha_111 itself plus Gacha_4, Gacha_5,
					// Gacha_6, Gacha_7 and Gacha_8. These are the same keys the unit4 through
					// unit8 branches write, so its stored effect on them equals buying those five
					// units one by one. GM.MoneyGachaBuy is still called only once, as in any
					// other unit branch.
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_111", 1);
					// Each of these writes stores 1 under its own key and none reads a value back.
					// Their order does not change the stored result.
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_5", 1);
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_6", 1);
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_7", 1);
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_4", 1);
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_8", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit112_NonConsumable, StringComparison.Ordinal)) {
					// This bundle writes four keys, Gacha_112, Gacha_48, Gacha_57 and Gacha_25. It
					// then makes the same single GM.MoneyGachaBuy call and BuySometing write as
					// the other unit branches.
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_112", 1);
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_48", 1);
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_57", 1);
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_25", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit113_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_113", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_unit114_NonConsumable, StringComparison.Ordinal)) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gacha_114", 1);
					GM.MoneyGachaBuy ();
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("BuySometing", 1);
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_noads_NonConsumable, StringComparison.Ordinal)) {
					// Only the noads key is stored for this product. Unlike the unit branches, it
					// neither calls GM.MoneyGachaBuy nor writes BuySometing.
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("noads", 1);
					// The stored key covers later scene loads, while the active scene's name
					// decides which objects in the current scene change now. In 2_Play,
					// Play_Manager.RemoveADS is called on the GameManager object. In 1_Lobby, the
					// NoADS and ShopNoADS objects are deactivated. Any other scene gets only the
					// stored key.
					string scene = Application.loadedLevelName;
					if (scene == "2_Play") {
						// GameObject.Find looks the object up by the name GameManager on each call
						// and only finds active objects. If no such object is found, or it lacks
						// the requested component, the chained call throws NullReferenceException.
						GameObject.Find ("GameManager").GetComponent<Play_Manager> ().RemoveADS ();
					} else if (scene == "1_Lobby") {
						// Game_Manager is looked up once for each of the two objects it exposes.
						// Both objects are only deactivated, not destroyed.
						GameObject.Find ("GameManager").GetComponent<Game_Manager> ().NoADS.gameObject.SetActive (false);
						GameObject.Find ("GameManager").GetComponent<Game_Manager> ().ShopNoADS.gameObject.SetActive (false);
					}
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_BuyCoin1_Consumable, StringComparison.Ordinal)) {
					// The pack's amount is held in a SecureInt64 and added to the current GM.Gold.
					// For example, with GM.Gold at 1000 this pack raises it to 3200. It then
					// stores 3200 under the Gold key and sets GM.GoldT.text to "3200".
					SecureInt64 gold = 2200;
					GM.Gold = GM.Gold + gold;
					// The total is cast to int because SetInt takes an int. The stored number
					// matches GM.Gold only while the total lies within the int range, up to
					// 2,147,483,647.
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gold", (int)GM.Gold);
					// The displayed text is refreshed from GM.Gold right after the store, so the
					// shown number and the saved number come from the same value.
					GM.GoldT.text = GM.Gold.ToString ();
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_BuyCoin2_Consumable, StringComparison.Ordinal)) {
					// This pack follows the same steps with 5300. Continuing the example, Gold
					// goes from 3200 to 8500, and 8500 is stored and displayed.
					SecureInt64 gold = 5300;
					GM.Gold = GM.Gold + gold;
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gold", (int)GM.Gold);
					GM.GoldT.text = GM.Gold.ToString ();
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_BuyCoin3_Consumable, StringComparison.Ordinal)) {
					// With 13500 the example goes from 8500 to 22000. The order of steps is the
					// same: add, store as int under Gold, then refresh the text.
					SecureInt64 gold = 13500;
					GM.Gold = GM.Gold + gold;
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gold", (int)GM.Gold);
					GM.GoldT.text = GM.Gold.ToString ();
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_BuyCoin4_Consumable, StringComparison.Ordinal)) {
					// The coin packs differ only in their amounts: 2200, 5300, 13500, 23000 and
					// 33500 for packs one to five. With these numbers the running example goes
					// from 22000 to 45000.
					SecureInt64 gold = 23000;
					GM.Gold = GM.Gold + gold;
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gold", (int)GM.Gold); 
					GM.GoldT.text = GM.Gold.ToString ();
				} else if (String.Equals(args.purchasedProduct.definition.id,kProductID0aerosmash_BuyCoin5_Consumable, StringComparison.Ordinal)) {
					SecureInt64 gold = 33500;
					GM.Gold = GM.Gold + gold;
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gold", (int)GM.Gold);
					GM.GoldT.text = GM.Gold.ToString ();
				} else {
					// An unrecognized id is only logged and no key is written. Control still
					// continues to the overlay hide below, and the method still returns Complete.
					Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
				}
				// This hide runs after whichever branch matched, the unrecognized case included.
				// The overlay is therefore hidden for every receipt that validated.
				GameObject.FindGameObjectWithTag("ShopLoading").transform.Find("ShopLoading_Root").gameObject.SetActive(false);
			}

			// Shop_Purchaser_Restore on Data_Singleton.instance decides the last UI step, for
			// valid and rejected receipts alike. When the flag is false, the ShopLoading root is
			// hidden once more; for an already inactive object, SetActive(false) changes nothing.
			// When it is true, GM.RestorePurchases_Warning is hidden instead, and the loading root
			// keeps the state set above.
			if (!Data_Singleton.instance.Shop_Purchaser_Restore) {
				GameObject.FindGameObjectWithTag("ShopLoading").transform.Find("ShopLoading_Root").gameObject.SetActive(false);
			} else {				
				// While the restore flag stays set, each delivered purchase reaches this call.
				// With several products arriving in one restore, the warning is set inactive once
				// per product.
				GM.RestorePurchases_Warning.SetActive (false);
			}

			// Return a flag indicating whether this product has completely been received, or if the application needs 
			// to be reminded of this purchase at next app launch. Use PurchaseProcessingResult.Pending when still 
			// saving purchased products to the cloud, and when that save is delayed. 
			return PurchaseProcessingResult.Complete;
		}
    }
}
