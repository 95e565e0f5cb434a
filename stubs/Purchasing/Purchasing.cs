// Stand-in for Unity IAP (UnityEngine.Purchasing): headless store, initialisation succeeds, purchases are declined unless a test pays the next one.
using System;
using System.Collections.Generic;
using UnityEngine.Purchasing.Extension;

namespace UnityEngine.Purchasing
{
    public enum ProductType
    {
        Consumable,
        NonConsumable,
        Subscription,
    }

    public enum InitializationFailureReason
    {
        PurchasingUnavailable,
        NoProductsAvailable,
        AppNotKnown,
    }

    public enum PurchaseFailureReason
    {
        PurchasingUnavailable,
        ExistingPurchasePending,
        ProductUnavailable,
        SignatureInvalid,
        UserCancelled,
        PaymentDeclined,
        DuplicateTransaction,
        Unknown,
    }

    public enum PurchaseProcessingResult
    {
        Complete,
        Pending,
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

    public interface IStoreExtension
    {
    }

    public interface IAppleExtensions : IStoreExtension
    {
        void RestoreTransactions(Action<bool> callback);
    }

    public interface IExtensionProvider
    {
        T GetExtension<T>() where T : IStoreExtension;
    }

    public class ProductDefinition
    {
        public string id { get; private set; }

        internal ProductDefinition(string id)
        {
            this.id = id;
        }
    }

    public class Product
    {
        public ProductDefinition definition { get; private set; }
        public bool availableToPurchase { get; private set; }

        internal Product(ProductDefinition definition)
        {
            this.definition = definition;
            // Every product is purchasable here, while in Unity this follows the store's product
            // data.
            availableToPurchase = true;
        }
    }

    public class ProductCollection
    {
        private readonly List<Product> all = new List<Product>();

        internal ProductCollection(IEnumerable<ProductDefinition> definitions)
        {
            foreach (ProductDefinition d in definitions)
                all.Add(new Product(d));
        }

        public Product WithID(string id)
        {
            return all.Find(p => p.definition.id == id);
        }
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; private set; }

        internal PurchaseEventArgs(Product purchasedProduct)
        {
            this.purchasedProduct = purchasedProduct;
        }
    }

    public class StandardPurchasingModule : AbstractPurchasingModule
    {
        private static readonly StandardPurchasingModule instance = new StandardPurchasingModule();

        private StandardPurchasingModule() { }

        public static StandardPurchasingModule Instance()
        {
            return instance;
        }
    }

    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> definitions = new List<ProductDefinition>();

        private ConfigurationBuilder() { }

        /// <summary>
        /// The modules are ignored here, unlike Unity, whose builder takes its stores from them.
        /// </summary>
        public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest)
        {
            return new ConfigurationBuilder();
        }

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            // The product type is dropped here, while Unity's ProductDefinition keeps it.
            definitions.Add(new ProductDefinition(id));
            return this;
        }
    }

    public abstract class UnityPurchasing
    {
        // Stand-in only: a test sets this to make the next purchase paid; it resets after that purchase.
        public static bool NextPurchasePaid;

        /// <summary>
        /// Initialization always succeeds here, on the next frame, and OnInitializeFailed is never
        /// called, unlike Unity, which calls it when purchasing is unavailable or no products can
        /// be fetched.
        /// </summary>
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            var controller = new StoreController(listener, new ProductCollection(builder.definitions));
            Debug.Log("[iap] initializing " + builder.definitions.Count + " products");
            Engine.NextFrame(() =>
            {
                Debug.Log("[iap] initialized");
                listener.OnInitialized(controller, new ExtensionProvider());
            });
        }

        private class StoreController : IStoreController
        {
            private readonly IStoreListener listener;

            public StoreController(IStoreListener listener, ProductCollection products)
            {
                this.listener = listener;
                this.products = products;
            }

            public ProductCollection products { get; private set; }

            public void InitiatePurchase(Product product)
            {
                bool paid = NextPurchasePaid;
                NextPurchasePaid = false;
                Debug.Log("[iap] purchase " + product.definition.id);
                Engine.NextFrame(() =>
                {
                    if (paid)
                    {
                        Debug.Log("[iap] purchase " + product.definition.id + " paid");
                        // ProcessPurchase's result is ignored here, while in Unity, Pending keeps
                        // the purchase open until it is confirmed.
                        listener.ProcessPurchase(new PurchaseEventArgs(product));
                    }
                    else
                    {
                        Debug.Log("[iap] purchase " + product.definition.id + " failed: " + PurchaseFailureReason.PaymentDeclined);
                        listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
                    }
                });
            }
        }

        private class ExtensionProvider : IExtensionProvider, IAppleExtensions
        {
            public T GetExtension<T>() where T : IStoreExtension
            {
                return this is T ext ? ext : default(T);
            }

            public void RestoreTransactions(Action<bool> callback)
            {
                Debug.Log("[iap] restore transactions: nothing to restore");
                Engine.NextFrame(() => callback(false));
            }
        }
    }
}
