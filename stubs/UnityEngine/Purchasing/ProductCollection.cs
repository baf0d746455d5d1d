// Stand-in for Unity IAP's ProductCollection (UnityEngine.Purchasing), part of the billing stand-in.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public class ProductCollection
    {
        readonly List<Product> m_Products = new List<Product>();

        internal ProductCollection(IEnumerable<ProductDefinition> definitions)
        {
            foreach (ProductDefinition d in definitions) m_Products.Add(new Product(d));
        }

        public Product[] all { get { return m_Products.ToArray(); } }
        public Product WithID(string id) { return m_Products.Find(p => p.definition.id == id); }
    }
}
