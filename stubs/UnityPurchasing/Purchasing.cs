// Stand-in for Unity IAP (UnityEngine.Purchasing), the billing service: a plain store that lets
// the code run. Initialize hands the listener a controller holding the products added to the
// builder. It answers unpaid: every purchase asked of it fails (PurchaseFailureReason
// PaymentDeclined), unless a test's own call to UnityPurchasing.PayNext() lets the next one be
// paid; a paid purchase reaches the listener's ProcessPurchase (with no receipt).
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Purchasing.Extension;

namespace UnityEngine.Purchasing
{
    /// <summary>
    /// Products added to the builder become a collection keyed by general ID, and the static flag
    /// set by PayNext decides the next purchase and is cleared by it.
    /// </summary>
    public enum ProductType { Consumable, NonConsumable, Subscription }
    public enum PurchaseProcessingResult { Complete, Pending }
    public enum PurchaseFailureReason { PurchasingUnavailable, ExistingPurchasePending, ProductUnavailable, SignatureInvalid, UserCancelled, PaymentDeclined, DuplicateTransaction, Unknown }
    public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }

    public static class AppleAppStore { public const string Name = "AppleAppStore"; }
    public static class GooglePlay { public const string Name = "GooglePlay"; }

    /// <summary>Store-specific product names: { name, store } pairs.</summary>
    public class IDs : IEnumerable<KeyValuePair<string, string>>
    {
        readonly Dictionary<string, string> byStore = new Dictionary<string, string>();
        public void Add(string id, params string[] stores) { foreach (var s in stores) byStore[s] = id; }
        public IEnumerator<KeyValuePair<string, string>> GetEnumerator() => byStore.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        internal string For(string store, string general) => byStore.TryGetValue(store, out var id) ? id : general;
    }

    public class ProductDefinition
    {
        public string id { get; }
        public string storeSpecificId { get; }
        internal ProductDefinition(string id, string storeSpecificId) { this.id = id; this.storeSpecificId = storeSpecificId; }
    }

    public class Product
    {
        public ProductDefinition definition { get; }
        public string receipt { get; }
        internal Product(ProductDefinition definition) { this.definition = definition; }
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; }
        internal PurchaseEventArgs(Product product) { purchasedProduct = product; }
    }

    public class ConfigurationBuilder
    {
        /// <summary>The store the stand-in pretends to be (store-specific names are taken for it).</summary>
        public const string Store = GooglePlay.Name;
        internal readonly List<ProductDefinition> Products = new List<ProductDefinition>();
        /// <summary>
        /// The module argument is ignored here and a new builder is returned each time.
        /// </summary>
        public static ConfigurationBuilder Instance(IPurchasingModule module) => new ConfigurationBuilder();
        public ConfigurationBuilder AddProduct(string id, ProductType type) => AddProduct(id, type, null);
        public ConfigurationBuilder AddProduct(string id, ProductType type, IDs storeIDs)
        {
            Products.Add(new ProductDefinition(id, storeIDs == null ? id : storeIDs.For(Store, id)));
            return this;
        }
    }

    public class StandardPurchasingModule : IPurchasingModule
    {
        public static StandardPurchasingModule Instance() => new StandardPurchasingModule();
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product i, PurchaseFailureReason p);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public class ProductCollection
    {
        readonly Dictionary<string, Product> byId = new Dictionary<string, Product>();
        internal ProductCollection(List<ProductDefinition> definitions) { foreach (var d in definitions) byId[d.id] = new Product(d); }
        /// <summary>The product of that general ID, or null.</summary>
        public Product WithID(string id) => byId.TryGetValue(id, out var product) ? product : null;
    }

    public interface IExtensionProvider { }

    public static class UnityPurchasing
    {
        static bool payNext;

        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            // The listener is called before Initialize returns and OnInitializeFailed is never
            // called, whereas Unity answers later, once the store has been reached.
            listener.OnInitialized(new Controller(listener, builder.Products), new Extensions());
        }

        /// <summary>For tests only: the next purchase asked of the store is paid.</summary>
        public static void PayNext() => payNext = true;

        class Extensions : IExtensionProvider { }

        class Controller : IStoreController
        {
            readonly IStoreListener listener;
            public ProductCollection products { get; }

            public Controller(IStoreListener listener, List<ProductDefinition> definitions)
            {
                this.listener = listener;
                products = new ProductCollection(definitions);
            }

            public void InitiatePurchase(Product product)
            {
                bool paid = payNext;
                payNext = false;
                // The value ProcessPurchase returns is dropped, so Pending holds nothing back
                // here, unlike Unity, which keeps such a purchase open until it is confirmed.
                if (!paid) listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
                else listener.ProcessPurchase(new PurchaseEventArgs(product));
            }
        }
    }
}

namespace UnityEngine.Purchasing.Extension
{
    public interface IPurchasingModule { }
}
