namespace CompleteProject {
	using System;
	using UnityEngine;
	using UnityEngine.Purchasing;
	using CodeStage.AntiCheat.ObscuredTypes;

	public partial class Purchaser : MonoBehaviour, IStoreListener    {
		private void BuyProductID(string productId)
		{
			//Hòm đồ
			if (String.Equals(productId, kProductID0aerosmash_unit1_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_1", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit2_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_2", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit3_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_3", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit4_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_4", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit5_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_5", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit6_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_6", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit7_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_7", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit8_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_8", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit9_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_9", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit10_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_10", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit11_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_11", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit12_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_12", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit13_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_13", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit14_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_14", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit15_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_15", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit16_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_16", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit17_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_17", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit18_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_18", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit19_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_19", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit20_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_20", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit21_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_21", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit22_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_22", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit23_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_23", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit24_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_24", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit25_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_25", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit26_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_26", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit27_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_27", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit28_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_28", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit29_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_29", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit30_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_30", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit31_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_31", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit32_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_32", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit33_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_33", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit34_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_34", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit35_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_35", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit36_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_36", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit37_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_37", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit38_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_38", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit39_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_39", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit40_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_40", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit41_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_41", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit42_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_42", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit43_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_43", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit44_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_44", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit45_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_45", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit46_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_46", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit47_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_47", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit48_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_48", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit49_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_49", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit50_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_50", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit51_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_51", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit52_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_52", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit53_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_53", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit54_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_54", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit55_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_55", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit56_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_56", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit57_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_57", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit58_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_58", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit59_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_59", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit60_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_60", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit61_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_61", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit62_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_62", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit63_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_63", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit64_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_64", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit65_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_65", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit66_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_66", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit67_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_67", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit68_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_68", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit69_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_69", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit70_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_70", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit71_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_71", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit72_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_72", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit73_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_73", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit74_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_74", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit75_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_75", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit76_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_76", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit77_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_77", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit78_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_78", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit79_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_79", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit80_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_80", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit81_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_81", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit82_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_82", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit83_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_83", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit84_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_84", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit85_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_85", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit86_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_86", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit87_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_87", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit88_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_88", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit89_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_89", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit90_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_90", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit91_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_91", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit92_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_92", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit93_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_93", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit94_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_94", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit95_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_95", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit96_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_96", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit97_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_97", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit98_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_98", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit99_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_99", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit100_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_100", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit101_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_101", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit102_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_102", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit103_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_103", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit104_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_104", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit105_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_105", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit109_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_109", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit110_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_110", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit111_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_111", 1);
				ObscuredPrefs.SetInt("Gacha_5", 1);
				ObscuredPrefs.SetInt("Gacha_6", 1);
				ObscuredPrefs.SetInt("Gacha_7", 1);
				ObscuredPrefs.SetInt("Gacha_4", 1);
				ObscuredPrefs.SetInt("Gacha_8", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit112_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_112", 1);
				ObscuredPrefs.SetInt("Gacha_48", 1);
				ObscuredPrefs.SetInt("Gacha_57", 1);
				ObscuredPrefs.SetInt("Gacha_25", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit113_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_113", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_unit114_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("Gacha_114", 1);
				GM.MoneyGachaBuy();
				ObscuredPrefs.SetInt("BuySometing", 1);
			}
			else if (String.Equals(productId, kProductID0aerosmash_noads_NonConsumable, StringComparison.Ordinal))
			{
				ObscuredPrefs.SetInt("noads", 1);
				string sceneName = Application.loadedLevelName;
				switch (sceneName)
				{
					case "2_Play":
						GameObject.Find("GameManager").GetComponent<Play_Manager>().RemoveADS();
						break;
					case "1_Lobby":
						GameObject.Find("GameManager").GetComponent<Game_Manager>().NoADS.gameObject.SetActive(false);
						GameObject.Find("GameManager").GetComponent<Game_Manager>().ShopNoADS.gameObject.SetActive(false);
						break;
				}
			}

			else if (String.Equals(productId, kProductID0aerosmash_BuyCoin1_Consumable, StringComparison.Ordinal))
			{
				long value = 2200;
				GM.Gold += value;
				ObscuredPrefs.SetInt("Gold", (int)GM.Gold);
				GM.GoldT.text = GM.Gold.ToString();
			}
			else if (String.Equals(productId, kProductID0aerosmash_BuyCoin2_Consumable, StringComparison.Ordinal))
			{
				long value = 5300;
				GM.Gold += value;
				ObscuredPrefs.SetInt("Gold", (int)GM.Gold);
				GM.GoldT.text = GM.Gold.ToString();
			}
			else if (String.Equals(productId, kProductID0aerosmash_BuyCoin3_Consumable, StringComparison.Ordinal))
			{
				long value = 13500;
				GM.Gold += value;
				ObscuredPrefs.SetInt("Gold", (int)GM.Gold);
				GM.GoldT.text = GM.Gold.ToString();
			}
			else if (String.Equals(productId, kProductID0aerosmash_BuyCoin4_Consumable, StringComparison.Ordinal))
			{
				long value = 23000;
				GM.Gold += value;
				ObscuredPrefs.SetInt("Gold", (int)GM.Gold);
				GM.GoldT.text = GM.Gold.ToString();
			}
			else if (String.Equals(productId, kProductID0aerosmash_BuyCoin5_Consumable, StringComparison.Ordinal))
			{
				long value = 33500;
				GM.Gold += value;
				ObscuredPrefs.SetInt("Gold", (int)GM.Gold);
				GM.GoldT.text = GM.Gold.ToString();
			}

			else
			{
				// An unknown product has been purchased by this user.
				Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", productId));
			}

			GameObject.FindGameObjectWithTag("ShopLoading").transform.Find("ShopLoading_Root").gameObject.SetActive(false);

			if (Data_Singleton.instance.Shop_Purchaser_Restore)
			{
				GM.RestorePurchases_Warning.SetActive(false);
			}

			else
			{
				GameObject.FindGameObjectWithTag("ShopLoading").transform.Find("ShopLoading_Root").gameObject.SetActive(false);
			}
		}
	}
}
