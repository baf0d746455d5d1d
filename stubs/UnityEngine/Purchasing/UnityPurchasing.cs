// Stand-in for Unity IAP's UnityPurchasing (UnityEngine.Purchasing): the billing stand-in. It
// answers unpaid: the products exist, a purchase is started and never completes by itself; only a
// test's own call to StandInStore.CompletePurchase completes it.
namespace UnityEngine.Purchasing
{
    public static class UnityPurchasing
    {
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            StandInStore store = StandInStore.Open(listener, builder.products);
            listener.OnInitialized(store, store);
        }
    }
}
