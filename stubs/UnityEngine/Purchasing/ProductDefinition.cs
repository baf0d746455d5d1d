// Stand-in for Unity IAP's ProductDefinition (UnityEngine.Purchasing), part of the billing stand-in.
namespace UnityEngine.Purchasing
{
    public class ProductDefinition
    {
        public ProductDefinition(string id, ProductType type) { this.id = id; this.type = type; }
        public string id { get; private set; }
        public ProductType type { get; private set; }
    }
}
