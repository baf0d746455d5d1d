// Stand-in for Unity IAP's Product (UnityEngine.Purchasing), part of the billing stand-in: a
// product the store knows; it holds a transaction and receipt only once a purchase completes.
namespace UnityEngine.Purchasing
{
    public class Product
    {
        internal Product(ProductDefinition definition) { this.definition = definition; availableToPurchase = true; }

        public ProductDefinition definition { get; private set; }
        public bool availableToPurchase { get; internal set; }
        public string transactionID { get; internal set; }
        public string receipt { get; internal set; }
        public bool hasReceipt { get { return !string.IsNullOrEmpty(receipt); } }
    }
}
