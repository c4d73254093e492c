// Stands in for Unity IAP (UnityEngine.Purchasing) and the app store behind it: it initialises
// with the products it is given and declines every purchase as unpaid; only a test's own call to
// UnityPurchasing.PayNextPurchaseForTest() makes the next purchase pay.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable, NonConsumable }
    public enum PurchaseProcessingResult { Complete }
    public enum PurchaseFailureReason { ProductUnavailable, PaymentDeclined }
    public enum InitializationFailureReason { PurchasingUnavailable }

    public interface IExtensionProvider { }

    public interface IStoreController
    {
        void InitiatePurchase(string productId);
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason);
    }

    public class ProductDefinition
    {
        public string id;
        public ProductType type;
    }

    public class Product
    {
        public ProductDefinition definition;
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct;
    }

    public class StandardPurchasingModule
    {
        public static StandardPurchasingModule Instance()
        {
            return new StandardPurchasingModule();
        }
    }

    public class ConfigurationBuilder
    {
        internal readonly List<Product> products = new List<Product>();

        public static ConfigurationBuilder Instance(StandardPurchasingModule module)
        {
            return new ConfigurationBuilder();
        }

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            products.Add(new Product { definition = new ProductDefinition { id = id, type = type } });
            return this;
        }
    }

    public static class UnityPurchasing
    {
        internal static bool payNext;

        /// <summary> Test only: the next purchase is paid instead of declined. </summary>
        public static void PayNextPurchaseForTest()
        {
            payNext = true;
        }

        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            Engine.Output.WriteLine("[Store] initialised with " + builder.products.Count + " products");
            // OnInitialized is called at once, before Initialize returns; Unity IAP reports
            // initialisation later and asynchronously, so listener code sees the controller
            // earlier here than on a device.
            listener.OnInitialized(new StoreController(listener, builder.products), new ExtensionProvider());
        }

        private class ExtensionProvider : IExtensionProvider { }

        private class StoreController : IStoreController
        {
            private readonly IStoreListener listener;
            private readonly List<Product> products;

            public StoreController(IStoreListener listener, List<Product> products)
            {
                this.listener = listener;
                this.products = products;
            }

            public void InitiatePurchase(string productId)
            {
                Product product = products.Find(p => p.definition.id == productId);
                if (product == null)
                {
                    Engine.Output.WriteLine("[Store] " + productId + ": no such product");
                    listener.OnPurchaseFailed(new Product { definition = new ProductDefinition { id = productId } }, PurchaseFailureReason.ProductUnavailable);
                }
                else if (payNext)
                {
                    payNext = false;
                    Engine.Output.WriteLine("[Store] " + productId + ": paid (test)");
                    // ProcessPurchase runs inside InitiatePurchase, before it returns, and its
                    // result is ignored; Unity IAP delivers the purchase later and asynchronously.
                    listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product });
                }
                else
                {
                    Engine.Output.WriteLine("[Store] " + productId + ": declined, unpaid");
                    listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
                }
            }
        }
    }
}
