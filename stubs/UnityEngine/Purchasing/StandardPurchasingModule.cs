// Stand-in for Unity IAP's StandardPurchasingModule (UnityEngine.Purchasing), part of the billing
// stand-in: it selects no real store.
namespace UnityEngine.Purchasing
{
    public class StandardPurchasingModule : IPurchasingModule
    {
        static readonly StandardPurchasingModule s_Instance = new StandardPurchasingModule();
        public static StandardPurchasingModule Instance() { return s_Instance; }
    }
}
