// The billing stand-in's store (no Unity counterpart): the controller, extension provider and Apple
// extensions that UnityPurchasing.Initialize hands to the listener. A purchase it is asked for stays
// pending and unpaid; only a test's own call to CompletePurchase completes it.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public class StandInStore : IStoreController, IExtensionProvider, IAppleExtensions
    {
        static StandInStore s_Current;
        readonly IStoreListener m_Listener;
        readonly List<Product> m_Pending = new List<Product>();
        Action<Product> m_Deferred;

        StandInStore(IStoreListener listener, IEnumerable<ProductDefinition> definitions)
        {
            m_Listener = listener;
            products = new ProductCollection(definitions);
        }

        internal static StandInStore Open(IStoreListener listener, IEnumerable<ProductDefinition> definitions)
        {
            s_Current = new StandInStore(listener, definitions);
            return s_Current;
        }

        public ProductCollection products { get; private set; }
        public string applicationUsername { get; private set; }

        public void InitiatePurchase(Product product)
        {
            if (!m_Pending.Contains(product)) m_Pending.Add(product);
        }

        public T GetExtension<T>() where T : IStoreExtension { return (T)(object)this; }
        public void RegisterPurchaseDeferredListener(Action<Product> callback) { m_Deferred = callback; }
        public void SetApplicationUsername(string name) { applicationUsername = name; }
        public string GetTransactionReceiptForProduct(Product product) { return product.receipt ?? string.Empty; }

        /// <summary>
        /// For tests only: completes the pending purchase of productId as if the store had been
        /// paid, and hands it to the listener's ProcessPurchase. False if no such purchase is pending.
        /// </summary>
        public static bool CompletePurchase(string productId, string transactionID, string receipt)
        {
            StandInStore store = s_Current;
            Product product = store == null ? null : store.m_Pending.Find(p => p.definition.id == productId);
            if (product == null) return false;
            store.m_Pending.Remove(product);
            product.transactionID = transactionID;
            product.receipt = receipt;
            store.m_Listener.ProcessPurchase(new PurchaseEventArgs(product));
            return true;
        }
    }
}
