namespace CompleteProject {
	using UnityEngine;
	using UnityEngine.Purchasing;

	public partial class Purchaser : MonoBehaviour, IStoreListener    {
		/// <summary>
		/// Asks the store for the product; the answer comes through ProcessPurchase, which unlocks
		/// the content, or OnPurchaseFailed.
		/// </summary>
		private void BuyProductID(string productId)
		{
			if (IsInitialized())
			{
				Product product = m_StoreController.products.WithID(productId);
				if (product != null)
				{
					Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
					m_StoreController.InitiatePurchase(product);
				}
				else
				{
					Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
				}
			}
			else
			{
				Debug.Log("BuyProductID FAIL. Not initialized.");
			}
		}
	}
}
