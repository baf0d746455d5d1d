// Stand-in for Unity IAP's PurchaseEventArgs (UnityEngine.Purchasing), part of the billing stand-in.
namespace UnityEngine.Purchasing
{
    public class PurchaseEventArgs
    {
        internal PurchaseEventArgs(Product purchasedProduct) { this.purchasedProduct = purchasedProduct; }
        public Product purchasedProduct { get; private set; }
    }
}
