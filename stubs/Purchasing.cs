// Billing stand-in for Unity IAP (UnityEngine.Purchasing) and the UnityUtilities IAPManager that
// wraps it. No store is reached: no product is priced, and every purchase is declined as unpaid.
// Only a test's own call to ApproveNextPurchase lets one purchase through.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Purchasing;
using UnityUtilities.Models;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable, NonConsumable, Subscription }

    public enum PurchaseFailureReason { PurchasingUnavailable, ExistingPurchasePending, ProductUnavailable, SignatureInvalid, UserCancelled, PaymentDeclined, DuplicateTransaction, Unknown }

    public class ProductDefinition
    {
        public string id;
        public ProductType type;
    }

    public class ProductMetadata
    {
        public string localizedPriceString;
    }

    public class Product
    {
        public ProductDefinition definition;
        public ProductMetadata metadata;
        public string transactionID;
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct;
    }
}

namespace UnityUtilities.Models
{
    public class MarketProduct
    {
        public string Id;
        public string WindowsStoreProductId;
        public string GooglePlayProductId;
        public string IosStoreProductId;
        public string AmazonStoreProductId;
        public ProductType Type;
    }

    public class IAPSettings
    {
        public bool SandboxEnabled;
        public string GooglePublicKey;
        public MarketProduct[] Products;
    }
}

namespace UnityUtilities
{
    public class IAPManager
    {
        public static IAPManager Instance { get; private set; }

        public event Action<PurchaseEventArgs> OnProcessPurchase;
        public event Action<Product, PurchaseFailureReason> OnPurchaseFailed;
        /// <summary>Never raised: purchasing is not turned off on this device.</summary>
#pragma warning disable CS0067
        public event Action OnPurchasingDisabled;
#pragma warning restore CS0067

        public bool IAPReady { get; private set; }

        private MarketProduct[] products = new MarketProduct[0];
        /// <summary>Products with a store's price, by id: none, since no store answers here.</summary>
        private readonly Dictionary<string, Product> priced = new Dictionary<string, Product>();
        private bool approveNext;

        public static void Initialize(IAPSettings settings)
        {
            Instance = new IAPManager { products = settings.Products, IAPReady = true };
        }

        public Product[] GetProducts() { return priced.Values.ToArray(); }

        public Product GetProduct(string id)
        {
            Product product;
            if (!priced.TryGetValue(id, out product)) throw new ArgumentException("Unknown product: " + id);
            return product;
        }

        /// <summary>For a test alone: the next purchase is paid.</summary>
        public void ApproveNextPurchase() { approveNext = true; }

        public void Purchase(string productId, string payload)
        {
            MarketProduct known = products.FirstOrDefault(p => p.Id == productId);
            Product product = new Product { definition = new ProductDefinition { id = productId, type = known == null ? ProductType.Consumable : known.Type }, metadata = new ProductMetadata() };
            if (known == null || !approveNext)
            {
                if (OnPurchaseFailed != null) OnPurchaseFailed(product, known == null ? PurchaseFailureReason.ProductUnavailable : PurchaseFailureReason.PaymentDeclined);
                return;
            }
            approveNext = false;
            product.transactionID = Guid.NewGuid().ToString("N");
            if (OnProcessPurchase != null) OnProcessPurchase(new PurchaseEventArgs { purchasedProduct = product });
        }
    }
}
